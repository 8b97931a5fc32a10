/*
 * After conversion, marks the month-close rows of fiscal 2016 (April 2016 to March 2017) as closed
 * in the destination database. Update28ClosedData opens destinationSqlConnection, sets the two
 * yyyymm bounds as parameters, runs the UPDATE and closes the connection in finally.
 */
namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
	/// <summary>
	/// コンバート後の更新（２８決算締明細）
	/// </summary>
	public class UpdateAfterConvertFromFX3DataAccess : ConvertBaseFromFX3DataAccess
	{
		private System.Data.SqlClient.SqlCommand UpdateF_TC_MONTHCLOSED28SqlCommand;

		/// <summary>平成28年度（2016年4月～2017年3月）</summary>
		private const int FirstProcYM28 = 201604;
		private const int LastProcYM28 = 201703;

		public UpdateAfterConvertFromFX3DataAccess()
		{
			InitializeComponent();
			SetCommandTimeout();
		}

		/// <summary>
		/// ２８年度の月の締明細を締め済みにする
		/// </summary>
		public void Update28ClosedData()
		{
			this.destinationSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetDestinationDBConnectionString();
			this.destinationSqlConnection.Open();
			try
			{
				OnConvertDisplay(string.Format("{0}", "F_TC_MONTHCLOSED"));
				// BETWEEN includes both ends, and yyyymm integers sort by date, so 201604 through
				// 201612 and 201701 through 201703 are all updated.
				this.UpdateF_TC_MONTHCLOSED28SqlCommand.Parameters["@YM_FROM"].Value = FirstProcYM28;
				this.UpdateF_TC_MONTHCLOSED28SqlCommand.Parameters["@YM_TO"].Value = LastProcYM28;
				ExecuteSqlCommand(this.UpdateF_TC_MONTHCLOSED28SqlCommand);
			}
			finally
			{
				this.destinationSqlConnection.Close();
			}
		}

		#region コンポーネント デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.UpdateF_TC_MONTHCLOSED28SqlCommand = new System.Data.SqlClient.SqlCommand();
			// 
			// UpdateF_TC_MONTHCLOSED28SqlCommand
			// 
			this.UpdateF_TC_MONTHCLOSED28SqlCommand.CommandText = "UPDATE $DestinationDB$.dbo.F_TC_MONTHCLOSED\r\nSET\r\n\tIS_CLOSED = 1\r\nWHERE\r\n\tYM_PROC BETWEEN @YM_FROM AND @YM_TO";
			this.UpdateF_TC_MONTHCLOSED28SqlCommand.Connection = this.destinationSqlConnection;
			this.UpdateF_TC_MONTHCLOSED28SqlCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter("@YM_FROM", System.Data.SqlDbType.Int),
				new System.Data.SqlClient.SqlParameter("@YM_TO", System.Data.SqlDbType.Int)});
		}

		#endregion
	}
}

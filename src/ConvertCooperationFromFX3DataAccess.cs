/*
 * Copies CPNYINFO.COOPKND from the work database into IS_COOPERATION of the destination
 * F_C_COOPERATION row whose SEQ_COOPERATION is 1. ExecConvert opens the destination connection
 * around that single UPDATE. An empty CPNYINFO sets NULL, and more than one row makes the subquery
 * fail.
 */
namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
	/// <summary>
	/// 連携設定のコンバート
	/// </summary>
	public class ConvertCooperationFromFX3DataAccess : ConvertBaseFromFX3DataAccess
	{
		private System.Data.SqlClient.SqlCommand F_C_COOPERATIONSqlCommand;

		public ConvertCooperationFromFX3DataAccess()
		{
			InitializeComponent();
			SetCommandTimeout();
		}

		public void ExecConvert()
		{
			this.destinationSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetDestinationDBConnectionString();
			this.destinationSqlConnection.Open();
			try
			{
				OnConvertDisplay(string.Format("{0}", "F_C_COOPERATION"));
				ExecuteSqlCommand(this.F_C_COOPERATIONSqlCommand);
			}
			finally
			{
				this.destinationSqlConnection.Close();
			}
		}

		#region コンポーネント デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.F_C_COOPERATIONSqlCommand = new System.Data.SqlClient.SqlCommand();
			// 
			// F_C_COOPERATIONSqlCommand
			// 
			this.F_C_COOPERATIONSqlCommand.CommandText = "UPDATE $DestinationDB$.dbo.F_C_COOPERATION\r\nSET\r\n\tIS_COOPERATION = (SELECT COOPKND FROM $SourceDB$.dbo.CPNYINFO)\r\nWHERE\r\n\tSEQ_COOPERATION = 1";
			this.F_C_COOPERATIONSqlCommand.Connection = this.destinationSqlConnection;
		}

		#endregion
	}
}

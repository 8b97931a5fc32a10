/*
 * Bulk copies journal rows from the work SWKDATA into F_T_JOURSLIP. The select command renames
 * every source column to its destination name, filters on the processing month and orders the rows
 * by SLIPNO. Only the source connection is opened here, around the call to ExecuteBulkCopy.
 */
namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
	/// <summary>
	/// 仕訳のコンバート（仕訳明細は件数が多いため一括コピーする）
	/// </summary>
	public class ConvertJournalFromFX3DataAccess : ConvertBaseFromFX3DataAccess
	{
		private System.Data.SqlClient.SqlCommand F_T_JOURSLIP201304SqlCommand;

		/// <summary>対象とする最初の処理年月</summary>
		private const int FirstProcYM = 201304;

		public ConvertJournalFromFX3DataAccess()
		{
			InitializeComponent();
			SetCommandTimeout();
		}

		// 201304以降のデータのみを対象
		public void ExecConvertSince201304()
		{
			// ExecuteBulkCopy reads from this command's connection and opens the destination itself.
			this.sourceSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetSourceDBConnectionString();
			this.sourceSqlConnection.Open();
			try
			{
				OnConvertDisplay(string.Format("{0}", "F_T_JOURSLIP"));
				// PROCYM is compared as an integer, so 201304 and higher values are copied and
				// 201303 is not.
				this.F_T_JOURSLIP201304SqlCommand.Parameters["@PROCYM"].Value = FirstProcYM;
				ExecuteBulkCopy(this.F_T_JOURSLIP201304SqlCommand, "F_T_JOURSLIP");
			}
			finally
			{
				this.sourceSqlConnection.Close();
			}
		}

		#region コンポーネント デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.F_T_JOURSLIP201304SqlCommand = new System.Data.SqlClient.SqlCommand();
			// 
			// F_T_JOURSLIP201304SqlCommand（列の並びは F_T_JOURSLIP と同じ）
			// 
			this.F_T_JOURSLIP201304SqlCommand.CommandText = "SELECT SLIPNO AS NO_JOURSLIP, PROCYM AS YM_PROC, SLIPDATE AS YMD_JOUR, DRITEMCD AS CD_DEBITACCT,\r\n CRITEMCD AS CD_CREDITACCT, AMOUNT AS AMNT, TEKIYO AS NM_REMARK\r\nFROM SWKDATA\r\nWHERE PROCYM >= @PROCYM\r\nORDER BY SLIPNO";
			this.F_T_JOURSLIP201304SqlCommand.Connection = this.sourceSqlConnection;
			this.F_T_JOURSLIP201304SqlCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter("@PROCYM", System.Data.SqlDbType.Int)});
		}

		#endregion
	}
}

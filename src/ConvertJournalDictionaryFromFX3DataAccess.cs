/*
 * Replaces the destination F_M_JOURDIC with the work database's SWKDIC in one batch, a DELETE
 * followed by INSERT…SELECT that pairs the columns by position. ExecConvert opens the destination
 * connection around that command. Rows that were already in F_M_JOURDIC do not survive.
 */
namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
	/// <summary>
	/// 仕訳辞書のコンバート
	/// </summary>
	public class ConvertJournalDictionaryFromFX3DataAccess : ConvertBaseFromFX3DataAccess
	{
		private System.Data.SqlClient.SqlCommand F_M_JOURDICSqlCommand;

		public ConvertJournalDictionaryFromFX3DataAccess()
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
				OnConvertDisplay(string.Format("{0}", "F_M_JOURDIC"));
				ExecuteSqlCommand(this.F_M_JOURDICSqlCommand);
			}
			finally
			{
				this.destinationSqlConnection.Close();
			}
		}

		#region コンポーネント デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.F_M_JOURDICSqlCommand = new System.Data.SqlClient.SqlCommand();
			// 
			// F_M_JOURDICSqlCommand
			// 
			this.F_M_JOURDICSqlCommand.CommandText = "DELETE FROM $DestinationDB$.dbo.F_M_JOURDIC;\r\nINSERT INTO $DestinationDB$.dbo.F_M_JOURDIC (CD_JOURDIC, NM_JOURDIC, CD_DEBITACCT, CD_CREDITACCT, NM_REMARK)\r\nSELECT DICCD, DICNAME, DRITEMCD, CRITEMCD, TEKIYO FROM $SourceDB$.dbo.SWKDIC";
			this.F_M_JOURDICSqlCommand.Connection = this.destinationSqlConnection;
		}

		#endregion
	}
}

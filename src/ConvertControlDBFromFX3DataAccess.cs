/*
 * Writes the client name into the control database: C_M_CLIENT.NM_CLIENT for the current client
 * code becomes the trimmed CPNYNAME from the work database's CPNYINFO. ExecConvert opens the
 * destination connection, binds @CD_CLIENT, runs the UPDATE and closes the connection in finally.
 */
namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
	/// <summary>
	/// 共通（コントロール）データベースのコンバート
	/// </summary>
	public class ConvertControlDBFromFX3DataAccess : ConvertBaseFromFX3DataAccess
	{
		private System.Data.SqlClient.SqlCommand C_M_CLIENTSqlCommand;

		public ConvertControlDBFromFX3DataAccess()
		{
			InitializeComponent();
			SetCommandTimeout();
		}

		public void ExecConvert()
		{
			// $DestinationDB$ is the control database here (ReplaceCommonSqlDBCommand).
			this.destinationSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetControlDBConnectionString();
			this.destinationSqlConnection.Open();
			try
			{
				OnConvertDisplay(string.Format("{0}", "C_M_CLIENT"));
				this.C_M_CLIENTSqlCommand.Parameters["@CD_CLIENT"].Value = GetClientCD();
				ExecuteCommonSqlCommand(this.C_M_CLIENTSqlCommand);
			}
			finally
			{
				this.destinationSqlConnection.Close();
			}
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// When CPNYINFO has no row, the subquery sets NM_CLIENT to NULL. When it has more than one
		/// row, the UPDATE fails.
		/// </summary>
		private void InitializeComponent()
		{
			this.C_M_CLIENTSqlCommand = new System.Data.SqlClient.SqlCommand();
			// 
			// C_M_CLIENTSqlCommand
			// 
			this.C_M_CLIENTSqlCommand.CommandText = "UPDATE $DestinationDB$.dbo.C_M_CLIENT\r\nSET\r\n\tNM_CLIENT = (SELECT RTRIM(CPNYNAME) FROM $SourceDB$.dbo.CPNYINFO)\r\nWHERE\r\n\tCD_CLIENT = @CD_CLIENT";
			this.C_M_CLIENTSqlCommand.Connection = this.destinationSqlConnection;
			this.C_M_CLIENTSqlCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter("@CD_CLIENT", System.Data.SqlDbType.NVarChar, 10)});
		}

		#endregion
	}
}

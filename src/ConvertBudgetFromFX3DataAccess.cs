/*
 * Copies budget data from a source database into a destination database by running a fixed
 * sequence of SQL commands. InitializeComponent loads the command texts from resources or inline
 * strings and binds the commands to the inherited connections. ExecConvertSince201304 opens the
 * destination connection, reports each step through OnConvertDisplay, runs the commands in order,
 * and then stores the bytes of an optional file as a single blob row. SaveKmsBastFile reads
 * CPNYINFO from the source and writes its KMTBASTS_DAT bytes to a file, so its output can serve as
 * the path passed to ExecConvertSince201304.
 */
namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3 {
	
	/// <summary>
	/// データベースアクセスコンポーネント
	/// </summary>
	public class ConvertBudgetFromFX3DataAccess : ConvertBaseFromFX3DataAccess {
		private System.ComponentModel.IContainer components;

		private System.Data.SqlClient.SqlCommand F_M_BDGTSqlCommand;

		private System.Data.SqlClient.SqlCommand F_C_INPBDGTSqlCommand;

		private System.Data.SqlClient.SqlCommand sqlCommandF_M_BASTDATA4OLDVERSION;

		private System.Data.SqlClient.SqlCommand F_C_BDGTSqlCommand;

		private System.Data.SqlClient.SqlCommand F_B_BDGTACCTSqlCommand;
		private System.Data.SqlClient.SqlCommand GetBASTFileSqlCommand;
		private System.Data.SqlClient.SqlCommand F_B_BDGTMI201304SqlCommand;
		private System.Data.SqlClient.SqlCommand Del_F_B_BDGTMISqlCommand;

		/// <summary>
		/// 特殊な破棄、初期化を必要としない暗黙的な構築者
		/// </summary>
		public ConvertBudgetFromFX3DataAccess()
			: base() {

			//この呼び出しは Windows フォーム デザイナで必要です。
			InitializeComponent();
			SetCommandTimeout();
		}

		/// <summary>
		/// コンテナに追加して初期化します。
		/// </summary>
		public ConvertBudgetFromFX3DataAccess( System.ComponentModel.IContainer container )
			: base() {
			//
			// Windows フォーム デザイナサポートに必要です。
			//
			container.Add( this );
			InitializeComponent();
			SetCommandTimeout();
		}

		public void ExecConvertSince201304( string kmtBastsDatPath ) {
			this.destinationSqlConnection.ConnectionString = FxnConvertFromFX3.ConvertDBConnectionInfo.GetDestinationDBConnectionString();
			// Every command below shares this connection, so it is opened once here and closed in
			// the finally block.
			this.destinationSqlConnection.Open();
			try {
				this.OnConvertDisplay( string.Format( "{0}", "F_C_BDGT" ) );
				ExecuteSqlCommand( this.F_C_BDGTSqlCommand );

				this.OnConvertDisplay( string.Format( "{0}", "F_M_BDGT" ) );
				ExecuteSqlCommand( this.F_M_BDGTSqlCommand );

				this.OnConvertDisplay( string.Format( "{0}", "F_B_BDGTMI" ) );
				ExecuteSqlCommand( this.F_B_BDGTMI201304SqlCommand );

				// Runs after the F_B_BDGTMI201304 command and shows the same progress label.
				this.OnConvertDisplay( string.Format( "{0}", "F_B_BDGTMI" ) );
				ExecuteSqlCommand( this.Del_F_B_BDGTMISqlCommand );

				this.OnConvertDisplay( string.Format( "{0}", "F_B_BDGTACCT" ) );
				ExecuteSqlCommand( this.F_B_BDGTACCTSqlCommand );

				this.OnConvertDisplay( string.Format( "{0}", "F_M_BASTDATA4OLDVERSION" ) );
				System.IO.FileInfo fileInfo = new System.IO.FileInfo(kmtBastsDatPath);
				// A missing file skips the blob insert without error, although its progress label
				// has already been shown.
				if (fileInfo.Exists) {
					using (System.IO.FileStream fileStream = new System.IO.FileStream(kmtBastsDatPath, System.IO.FileMode.Open, System.IO.FileAccess.Read)) {
						byte[] blob = new byte[fileStream.Length];
						fileStream.Read(blob, 0, (int)fileStream.Length);
						// The sequence key is always 1, so one file produces exactly one row.
						this.sqlCommandF_M_BASTDATA4OLDVERSION.Parameters["@SEQ_BASTDATA"].Value = 1;
						this.sqlCommandF_M_BASTDATA4OLDVERSION.Parameters["@BLOB_BASTDATA"].Value = blob;
						ExecuteSqlCommand(sqlCommandF_M_BASTDATA4OLDVERSION);
					}
				}

			} finally {
				// Closes the connection even when a command throws; the commands after the failing
				// one are not run.
				this.destinationSqlConnection.Close();
			}

		}

		public void SaveKmsBastFile(string filePath) {
			FxnConvertFromFX3.ConvertBudgetFromFX3DataSet dataSet = new ConvertBudgetFromFX3DataSet();
			using (FxnConvertFromFX3.ConvertBudgetFromFX3DataSetTableAdapters.CPNYINFOTableAdapter tableAdapter = new FxnConvertFromFX3.ConvertBudgetFromFX3DataSetTableAdapters.CPNYINFOTableAdapter()) {
				tableAdapter.SetCommandTimeout();
				// The adapter uses the shared source connection, which is opened only for the
				// duration of Fill.
				tableAdapter.SetTableAdapterConnection(this.sourceSqlConnection);
				this.sourceSqlConnection.Open();
				try {
					tableAdapter.Fill(dataSet.CPNYINFO);
				} finally {
					this.sourceSqlConnection.Close();
				}
			}

			if (dataSet.CPNYINFO[0].IsNull(dataSet.CPNYINFO.KMTBASTS_DATColumn)) {
				return;
			}

			// Arrays of zero or one byte count as no data. For example, a one-byte value returns
			// here without creating or changing the file.
			if (dataSet.CPNYINFO[0].KMTBASTS_DAT.Length <= 1) {
				return;
			}

			byte[] byteArray = dataSet.CPNYINFO[0].KMTBASTS_DAT;
			// FileMode.Create replaces any existing file at this path.
			using (System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write)) {
				fs.Write(byteArray, 0, byteArray.Length);
				fs.Close();
			}
		}


		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>

		protected override void Dispose( bool disposing ) {
			// The components container is disposed only on an explicit dispose, but the base class
			// is always called.
			if ( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertBudgetFromFX3DataAccess));
			this.F_M_BDGTSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.F_C_INPBDGTSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.sqlCommandF_M_BASTDATA4OLDVERSION = new System.Data.SqlClient.SqlCommand();
			this.F_C_BDGTSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.F_B_BDGTACCTSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.GetBASTFileSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.F_B_BDGTMI201304SqlCommand = new System.Data.SqlClient.SqlCommand();
			this.Del_F_B_BDGTMISqlCommand = new System.Data.SqlClient.SqlCommand();
			// 
			// destinationSqlConnection
			// 
			this.destinationSqlConnection.ConnectionString = "Data Source=.\\MSSQL2008SELROTEC;Initial Catalog=Fxn_999;User ID=sa";
			// 
			// F_M_BDGTSqlCommand
			// 
			this.F_M_BDGTSqlCommand.CommandText = resources.GetString("F_M_BDGTSqlCommand.CommandText");
			this.F_M_BDGTSqlCommand.Connection = this.destinationSqlConnection;
			// 
			// F_C_INPBDGTSqlCommand
			// 
			this.F_C_INPBDGTSqlCommand.CommandText = "\r\nUPDATE\r\n\t$DestinationDB$.dbo.F_C_INPBDGT\r\nSET\r\n\tIS_INPBDGTBYMI = (SELECT CASE WHEN BDGTIPKND = 0 THEN 1 ELSE 0 END FROM $SourceDB$.dbo.CPNYINFO)\r\n\t/* CPNYINFO.BDGTIPKND では、0:項目別, 1:科目別 */\r\n" +
    "";
			this.F_C_INPBDGTSqlCommand.Connection = this.destinationSqlConnection;
			// 
			// sqlCommandF_M_BASTDATA4OLDVERSION
			// 
			this.sqlCommandF_M_BASTDATA4OLDVERSION.CommandText = "INSERT INTO  $DestinationDB$ .dbo.F_M_BASTDATA4OLDVERSION\r\n(SEQ_BASTDATA, BLOB_BASTD" +
    "ATA)\r\nVALUES(@SEQ_BASTDATA, @BLOB_BASTDATA)";
			this.sqlCommandF_M_BASTDATA4OLDVERSION.Connection = this.destinationSqlConnection;
			this.sqlCommandF_M_BASTDATA4OLDVERSION.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@SEQ_BASTDATA", System.Data.SqlDbType.Int, 32),
            new System.Data.SqlClient.SqlParameter("@BLOB_BASTDATA", System.Data.SqlDbType.Binary)});
			// 
			// F_C_BDGTSqlCommand
			// 
			this.F_C_BDGTSqlCommand.CommandText = resources.GetString("F_C_BDGTSqlCommand.CommandText");
			this.F_C_BDGTSqlCommand.Connection = this.destinationSqlConnection;
			// 
			// F_B_BDGTACCTSqlCommand
			// 
			this.F_B_BDGTACCTSqlCommand.CommandText = resources.GetString("F_B_BDGTACCTSqlCommand.CommandText");
			this.F_B_BDGTACCTSqlCommand.Connection = this.destinationSqlConnection;
			// 
			// GetBASTFileSqlCommand
			// 
			this.GetBASTFileSqlCommand.CommandText = "SELECT KMTBASTS_DAT FROM CPNYINFO";
			this.GetBASTFileSqlCommand.Connection = this.sourceSqlConnection;
			// 
			// F_B_BDGTMI201304SqlCommand
			// 
			this.F_B_BDGTMI201304SqlCommand.CommandText = resources.GetString("F_B_BDGTMI201304SqlCommand.CommandText");
			this.F_B_BDGTMI201304SqlCommand.Connection = this.destinationSqlConnection;
			// 
			// Del_F_B_BDGTMISqlCommand
			// 
			this.Del_F_B_BDGTMISqlCommand.CommandText = resources.GetString("Del_F_B_BDGTMISqlCommand.CommandText");
			this.Del_F_B_BDGTMISqlCommand.Connection = this.destinationSqlConnection;
		}

		#endregion
	}
}

/*
 * Prepares and finishes a conversion on SQL Server. The FX3 work database is rebuilt either from a
 * .bak or from an LZH archive of BCP files. The destination database is restored from FxnInit.bak,
 * nonzero ITMINFSTS values in the work ITEMMSTR are reset for the conversion and set back
 * afterwards, then the destination is backed up and CVSOURCE.DAT is written. Database-level
 * commands run on masterSqlConnection, which ExecuteMasterSqlCommand opens and closes per command.
 * Work-database commands use sourceSqlConnection, which each method opens and closes itself. The
 * item-code list BeforeConvert returns must be passed to AfterConvert.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using SELROTEC.ACSystem.Fxn.Util;

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
	/// <summary>
	/// コンバートの準備と後処理（作業DBのリストア、会計DBの作成、バックアップ、CVソースファイル）
	/// </summary>
	public class ConvertControlFromFX3DataAccess : ConvertBaseFromFX3DataAccess
	{
		private System.Data.SqlClient.SqlConnection masterSqlConnection;
		private System.Data.SqlClient.SqlCommand RestoreFX3WorkDBSqlCommand;
		private System.Data.SqlClient.SqlCommand DropFX3WorkDBSqlCommand;
		private System.Data.SqlClient.SqlCommand CreateFX3WorkDBSqlCommand;
		private System.Data.SqlClient.SqlCommand CreateFX3WorkTableSqlCommand;
		private System.Data.SqlClient.SqlCommand BulkInsertFX3WorkTableSqlCommand;
		private System.Data.SqlClient.SqlCommand GetFx3CompanyNameSqlCommand;
		private System.Data.SqlClient.SqlCommand RestoreClientDBSqlCommand;
		private System.Data.SqlClient.SqlCommand GetItminfstsSqlCommand;
		private System.Data.SqlClient.SqlCommand ResetItminfstsSqlCommand;
		private System.Data.SqlClient.SqlCommand RestoreItminfstsSqlCommand;
		private System.Data.SqlClient.SqlCommand BackupClientDBSqlCommand;

		/// <summary>ITMINFSTS の既定値（0）と、BeforeConvert が既定値に戻した科目の値（1）</summary>
		private const int DefaultItminfsts = 0;
		private const int SetItminfsts = 1;

		/// <summary>BCP形式バックアップの作成スクリプトとデータファイル（bcp -w の文字形式）</summary>
		private const string BcpSchemaFileName = "SCHEMA.SQL";
		private const string BcpDataFileExtension = ".BCP";

		public ConvertControlFromFX3DataAccess()
		{
			InitializeComponent();
			SetCommandTimeout();
		}

		/// <summary>
		/// 作業フォルダの TFXID[cd].bak をコンバート用DB（移行元）としてリストアする
		/// </summary>
		public void RestoreFX3WorkDB(string clientCD, string workDirectoryPath)
		{
			OnConvertDisplay(string.Format("{0}", "Restore " + ConvertDBConnectionInfo.GetSourceDBName()));
			// The backup is looked for as TFXID{clientCD}.bak in the work folder. For example,
			// client "001" and folder C:\work give C:\work\TFXID001.bak. The parameter holds up to
			// 260 characters.
			this.RestoreFX3WorkDBSqlCommand.Parameters["@BackupFile"].Value =
				Path.Combine(workDirectoryPath, string.Format("TFXID{0}.bak", clientCD));
			ExecuteMasterSqlCommand(this.RestoreFX3WorkDBSqlCommand);
		}

		/// <summary>
		/// 作業フォルダの TFXID[cd]binary.LZH（BCP形式）を展開し、コンバート用DBを作成してテーブルごとに読み込む
		/// </summary>
		public void RestoreWorkDBForBcp(string workDirectoryPath)
		{
			string sourceDBName = ConvertDBConnectionInfo.GetSourceDBName();
			// Both names derive from the source database name W: the archive is W + "binary.LZH",
			// and it is extracted into the folder W + "binary" next to it.
			string archivePath = Path.Combine(workDirectoryPath, sourceDBName + "binary.LZH");
			string bcpDirectoryPath = Path.Combine(workDirectoryPath, sourceDBName + "binary");

			OnConvertDisplay(string.Format("{0}", "Extract " + Path.GetFileName(archivePath)));
			// CreateDirectory does nothing when the folder already exists. Files left there by an
			// earlier extraction therefore stay, and any .BCP among them is loaded below as well.
			Directory.CreateDirectory(bcpDirectoryPath);
			ExtractLzh(archivePath, bcpDirectoryPath);

			OnConvertDisplay(string.Format("{0}", "Create " + sourceDBName));
			// The work database is dropped first so that CREATE DATABASE does not fail on an
			// existing database of the same name. Both statements run on master, since the target
			// database cannot be in use by this connection.
			ExecuteMasterSqlCommand(this.DropFX3WorkDBSqlCommand);
			ExecuteMasterSqlCommand(this.CreateFX3WorkDBSqlCommand);

			// The source connection is opened only after the database exists. It then stays open
			// for the schema script and every bulk insert, and is closed in finally.
			this.sourceSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetSourceDBConnectionString();
			this.sourceSqlConnection.Open();
			try
			{
				// SCHEMA.SQL is found regardless of letter case, read as UTF-8 and run as one
				// command. If it is missing, FileNotFoundException is thrown before any table is
				// loaded.
				this.CreateFX3WorkTableSqlCommand.CommandText =
					File.ReadAllText(FindFile(bcpDirectoryPath, BcpSchemaFileName), Encoding.UTF8);
				ExecuteSqlCommand(this.CreateFX3WorkTableSqlCommand);

				foreach (string dataFile in Directory.GetFiles(bcpDirectoryPath))
				{
					// Only files ending in .BCP, in any case, are data files. SCHEMA.SQL and any
					// other file are skipped.
					if (!Path.GetExtension(dataFile).Equals(BcpDataFileExtension, System.StringComparison.OrdinalIgnoreCase))
					{
						continue;
					}
					// The table name is the upper-cased file name, so swkdata.bcp loads SWKDATA.
					// That table must already exist from SCHEMA.SQL.
					string tableName = Path.GetFileNameWithoutExtension(dataFile).ToUpperInvariant();
					OnConvertDisplay(string.Format("{0}", tableName));
					// BULK INSERT はファイル名を変数で受け取れないため、引用符をエスケープして埋め込む
					this.BulkInsertFX3WorkTableSqlCommand.CommandText = string.Format(
						"BULK INSERT [$SourceDB$].[dbo].[{0}] FROM N'{1}' WITH (DATAFILETYPE = 'widechar', FIELDTERMINATOR = '\\t', ROWTERMINATOR = '\\n')",
						tableName.Replace("]", "]]"), dataFile.Replace("'", "''"));
					ExecuteSqlCommand(this.BulkInsertFX3WorkTableSqlCommand);
				}
			}
			finally
			{
				this.sourceSqlConnection.Close();
			}
		}

		/// <summary>
		/// コンバート用DBの会社名称を取得する
		/// </summary>
		public string GetFx3CompanyName()
		{
			this.sourceSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetSourceDBConnectionString();
			this.sourceSqlConnection.Open();
			try
			{
				// The "as string" cast yields null for any scalar that is not a string, such as
				// DBNull.
				return ExecuteScalarCommand(this.GetFx3CompanyNameSqlCommand) as string;
			}
			finally
			{
				this.sourceSqlConnection.Close();
			}
		}

		/// <summary>
		/// コンバートの前処理：会計DBを初期DBから作成し、ITMINFSTS が設定された科目を既定値に戻す
		/// </summary>
		/// <returns>ITMINFSTS を既定値に戻した科目コード（AfterConvert で元に戻す）</returns>
		public List<string> BeforeConvert(string driveLetter, string dataDir, string clientCD)
		{
			Directory.CreateDirectory(dataDir);

			OnConvertDisplay(string.Format("{0}", "Create " + ConvertDBConnectionInfo.GetDestinationDBName()));
			// The destination data folder is created before the restore so that the MOVE target
			// files have a directory.
			Directory.CreateDirectory(ConvertDBConnectionInfo.GetDestinationDBPath());
			ExecuteMasterSqlCommand(this.RestoreClientDBSqlCommand);

			OnConvertDisplay(string.Format("{0}", "ITMINFSTS"));
			List<string> defItminfstss = new List<string>();
			this.sourceSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetSourceDBConnectionString();
			this.sourceSqlConnection.Open();
			try
			{
				// The codes are read before the reset. Once the reset has run, no row differs from
				// 0 and the list would be empty.
				this.GetItminfstsSqlCommand.Parameters["@ITMINFSTS"].Value = DefaultItminfsts;
				using (System.Data.SqlClient.SqlDataReader reader = this.GetItminfstsSqlCommand.ExecuteReader())
				{
					while (reader.Read())
					{
						defItminfstss.Add(reader[0].ToString());
					}
				}

				this.ResetItminfstsSqlCommand.Parameters["@ITMINFSTS"].Value = DefaultItminfsts;
				ExecuteSqlCommand(this.ResetItminfstsSqlCommand);
			}
			finally
			{
				this.sourceSqlConnection.Close();
			}
			// The list is ordered by ITEMCD and is empty when every item already had 0.
			return defItminfstss;
		}

		/// <summary>
		/// コンバートの後処理：BeforeConvert で戻した ITMINFSTS を元に戻し、会計DBをバックアップする
		/// </summary>
		public void AfterConvert(bool isBackup, List<string> defItminfstss)
		{
			OnConvertDisplay(string.Format("{0}", "ITMINFSTS"));
			this.sourceSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetSourceDBConnectionString();
			this.sourceSqlConnection.Open();
			try
			{
				// One UPDATE runs per listed code. Every listed item gets SetItminfsts (1),
				// whatever nonzero value it held before BeforeConvert. An empty list still opens
				// and closes the connection.
				foreach (string itemCD in defItminfstss)
				{
					this.RestoreItminfstsSqlCommand.Parameters["@ITMINFSTS"].Value = SetItminfsts;
					this.RestoreItminfstsSqlCommand.Parameters["@ITEMCD"].Value = itemCD;
					ExecuteSqlCommand(this.RestoreItminfstsSqlCommand);
				}
			}
			finally
			{
				this.sourceSqlConnection.Close();
			}

			// The backup runs only after the ITMINFSTS values are set back. Its folder is created
			// first, and WITH INIT overwrites any backup sets already in the .bak file.
			if (isBackup)
			{
				OnConvertDisplay(string.Format("{0}", "Backup " + ConvertDBConnectionInfo.GetDestinationDBName()));
				Directory.CreateDirectory(ConvertDBConnectionInfo.GetDestinationDBBackupPath());
				ExecuteMasterSqlCommand(this.BackupClientDBSqlCommand);
			}
		}

		/// <summary>
		/// コンバート元を記録したDATファイル（CVSOURCE.DAT）をデータフォルダに作成する
		/// </summary>
		public void CreateCvSourceFile(string dataDir, string clientCD, string driveLetter, string companyCode)
		{
			OnConvertDisplay(string.Format("{0}", "CVSOURCE.DAT"));
			// The file holds one comma-separated line, FX3,<source DB
			// name>,<clientCD>,<driveLetter>,<companyCode>, ended by CRLF and encoded as
			// Shift_JIS. An existing file is replaced.
			File.WriteAllText(Path.Combine(dataDir, "CVSOURCE.DAT"),
				string.Join(",", "FX3", ConvertDBConnectionInfo.GetSourceDBName(), clientCD, driveLetter, companyCode) + "\r\n",
				Encoding.GetEncoding("shift_jis"));
		}

		private void ExecuteMasterSqlCommand(System.Data.SqlClient.SqlCommand command)
		{
			// The connection string is set again on each call, and the connection is closed after
			// each command, so every master command runs on its own open.
			this.masterSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetMasterDBConnectionString();
			this.masterSqlConnection.Open();
			try
			{
				ExecuteSqlCommand(command);
			}
			finally
			{
				this.masterSqlConnection.Close();
			}
		}

		/// <summary>
		/// LZH 書庫を lha（lhasa）で展開する
		/// </summary>
		private static void ExtractLzh(string archivePath, string directoryPath)
		{
			// The external lha program must be on the path; otherwise Process.Start throws. The
			// -xfw= switch names the target folder, and both paths are quoted so spaces survive.
			ProcessStartInfo startInfo = new ProcessStartInfo("lha", string.Format("-xfw=\"{0}\" \"{1}\"", directoryPath, archivePath));
			startInfo.UseShellExecute = false;
			startInfo.RedirectStandardOutput = true;
			using (Process process = Process.Start(startInfo))
			{
				// Standard output is read to its end before WaitForExit, so a full output pipe
				// cannot block the child process. A nonzero exit code becomes
				// FxnAplicationException.
				process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				if (process.ExitCode != 0)
				{
					throw new FxnAplicationException(archivePath + " --- 展開できません");
				}
			}
		}

		/// <summary>
		/// Matching ignores letter case and returns the first hit in GetFiles order. The exception
		/// names the expected full path.
		/// </summary>
		private static string FindFile(string directoryPath, string fileName)
		{
			foreach (string file in Directory.GetFiles(directoryPath))
			{
				if (Path.GetFileName(file).Equals(fileName, System.StringComparison.OrdinalIgnoreCase))
				{
					return file;
				}
			}
			throw new FileNotFoundException(fileName, Path.Combine(directoryPath, fileName));
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// The database RESTORE commands depend on the backups' logical file names
		/// (TFXID_Data/TFXID_Log and Fxn_Data/Fxn_Log); a mismatch makes RESTORE fail. The two BCP
		/// commands get their text only at run time.
		/// </summary>
		private void InitializeComponent()
		{
			this.masterSqlConnection = new System.Data.SqlClient.SqlConnection();
			this.RestoreFX3WorkDBSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.DropFX3WorkDBSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.CreateFX3WorkDBSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.CreateFX3WorkTableSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.BulkInsertFX3WorkTableSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.GetFx3CompanyNameSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.RestoreClientDBSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.GetItminfstsSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.ResetItminfstsSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.RestoreItminfstsSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.BackupClientDBSqlCommand = new System.Data.SqlClient.SqlCommand();
			// 
			// RestoreFX3WorkDBSqlCommand
			// 
			this.RestoreFX3WorkDBSqlCommand.CommandText = "RESTORE DATABASE [$SourceDB$] FROM DISK = @BackupFile WITH REPLACE,\r\n MOVE N'TFXID_Data' TO N'$SourceDBPath$\\$SourceDB$.mdf',\r\n MOVE N'TFXID_Log' TO N'$SourceDBPath$\\$SourceDB$_log.ldf'";
			this.RestoreFX3WorkDBSqlCommand.Connection = this.masterSqlConnection;
			this.RestoreFX3WorkDBSqlCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter("@BackupFile", System.Data.SqlDbType.NVarChar, 260)});
			// 
			// DropFX3WorkDBSqlCommand
			// 
			this.DropFX3WorkDBSqlCommand.CommandText = "IF DB_ID(N'$SourceDB$') IS NOT NULL DROP DATABASE [$SourceDB$]";
			this.DropFX3WorkDBSqlCommand.Connection = this.masterSqlConnection;
			// 
			// CreateFX3WorkDBSqlCommand
			// 
			this.CreateFX3WorkDBSqlCommand.CommandText = "CREATE DATABASE [$SourceDB$] ON (NAME = N'TFXID_Data', FILENAME = N'$SourceDBPath$\\$SourceDB$.mdf')";
			this.CreateFX3WorkDBSqlCommand.Connection = this.masterSqlConnection;
			// 
			// CreateFX3WorkTableSqlCommand（書庫の SCHEMA.SQL）
			// 
			this.CreateFX3WorkTableSqlCommand.Connection = this.sourceSqlConnection;
			// 
			// BulkInsertFX3WorkTableSqlCommand（テーブルごとに組み立てる）
			// 
			this.BulkInsertFX3WorkTableSqlCommand.Connection = this.sourceSqlConnection;
			// 
			// GetFx3CompanyNameSqlCommand
			// 
			this.GetFx3CompanyNameSqlCommand.CommandText = "SELECT RTRIM(CPNYNAME) FROM CPNYINFO";
			this.GetFx3CompanyNameSqlCommand.Connection = this.sourceSqlConnection;
			// 
			// RestoreClientDBSqlCommand
			// 
			this.RestoreClientDBSqlCommand.CommandText = "RESTORE DATABASE [$DestinationDB$] FROM DISK = N'$InitDBBPath$\\FxnInit.bak' WITH REPLACE,\r\n MOVE N'Fxn_Data' TO N'$DBPath$\\$DestinationDB$.mdf',\r\n MOVE N'Fxn_Log' TO N'$DBPath$\\$DestinationDB$_log.ldf'";
			this.RestoreClientDBSqlCommand.Connection = this.masterSqlConnection;
			// 
			// GetItminfstsSqlCommand
			// 
			this.GetItminfstsSqlCommand.CommandText = "SELECT ITEMCD FROM ITEMMSTR WHERE ITMINFSTS <> @ITMINFSTS ORDER BY ITEMCD";
			this.GetItminfstsSqlCommand.Connection = this.sourceSqlConnection;
			this.GetItminfstsSqlCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter("@ITMINFSTS", System.Data.SqlDbType.Int)});
			// 
			// ResetItminfstsSqlCommand
			// 
			this.ResetItminfstsSqlCommand.CommandText = "UPDATE ITEMMSTR SET ITMINFSTS = @ITMINFSTS WHERE ITMINFSTS <> @ITMINFSTS";
			this.ResetItminfstsSqlCommand.Connection = this.sourceSqlConnection;
			this.ResetItminfstsSqlCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter("@ITMINFSTS", System.Data.SqlDbType.Int)});
			// 
			// RestoreItminfstsSqlCommand
			// 
			this.RestoreItminfstsSqlCommand.CommandText = "UPDATE ITEMMSTR SET ITMINFSTS = @ITMINFSTS WHERE ITEMCD = @ITEMCD";
			this.RestoreItminfstsSqlCommand.Connection = this.sourceSqlConnection;
			this.RestoreItminfstsSqlCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter("@ITMINFSTS", System.Data.SqlDbType.Int),
				new System.Data.SqlClient.SqlParameter("@ITEMCD", System.Data.SqlDbType.NVarChar, 10)});
			// 
			// BackupClientDBSqlCommand
			// 
			this.BackupClientDBSqlCommand.CommandText = "BACKUP DATABASE [$DestinationDB$] TO DISK = N'$DBBackupPath$\\$DestinationDB$.bak' WITH INIT";
			this.BackupClientDBSqlCommand.Connection = this.masterSqlConnection;
		}

		#endregion
	}
}

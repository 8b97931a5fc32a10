/*
 * Base component for the conversion data-access classes. It owns a source and a destination
 * SqlConnection, runs commands after replacing database-name placeholders with names derived from
 * the client code, and raises progress and company-name events to listeners. Derived classes build
 * their commands in InitializeComponent, bind them to destinationSqlConnection and call the
 * Execute methods. ExecuteBulkCopy streams rows from a reader into a destination table.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using SELROTEC.ACSystem.Fxn.Util;

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
	public partial class ConvertBaseFromFX3DataAccess : Component
	{
		#region Public Event Methods

		// 処理内容通知イベント
		public event EventHandler<ConvertDisplayEventArgs> ConvertDisplay;
		public void OnConvertDisplay(string displayInfo)
		{
			if (null != ConvertDisplay)
			{
				ConvertDisplay(this, new ConvertDisplayEventArgs(displayInfo));
			}
		}

		//会社情報変換表示イベント

		public event EventHandler<DispCompanyNameEventArgs> ConvertControlDisplayFx3CpnyName;

		public void OnConvertCompanyNameDisplay(string companyCode,string companyName)
		{
			if (null != ConvertControlDisplayFx3CpnyName)
			{
				ConvertControlDisplayFx3CpnyName(this, new DispCompanyNameEventArgs(companyCode, companyName));
			}
		}
		
		#endregion

		#region Fields

		/// <summary>
		/// Strings set by SetDefaultDBConnection at construction; the StateChange handler compares
		/// the live connection strings with them.
		/// </summary>
		private string _defaultSourceConnectionString;
		private string _defaultDestinationConnectionString;
		/// <summary>
		/// Static, so one client code is shared by all instances; it is set through SetClientCD.
		/// </summary>
		private static string _clientCD;

		#endregion

		#region Constractor

		public ConvertBaseFromFX3DataAccess() :
			base()
		{
			InitializeComponent();

			SetDefaultDBConnection();
		}

		public ConvertBaseFromFX3DataAccess(IContainer container) :
			base()
		{
			container.Add(this);
			InitializeComponent();

			// Only this constructor fills components, so Dispose disposes the two connections;
			// with the parameterless constructor components stays null and Dispose skips them.
			this.components = new Container();
			this.components.Add(this.sourceSqlConnection);
			this.components.Add(this.destinationSqlConnection);

			SetDefaultDBConnection();
		}

		#endregion

		#region Private Fields

		private bool _isSetCommandTimeout;

		#endregion

		#region Public Methods

		public int ExecuteSqlCommand(System.Data.SqlClient.SqlCommand command)
		{
			// The replaced text is written back onto the command, so a later call finds no
			// placeholders left and keeps the database names from the first run.
			command.CommandText = ReplaceSqlDBCommand(command.CommandText);
			return command.ExecuteNonQuery();
		}

		public int ExecuteCommonSqlCommand(System.Data.SqlClient.SqlCommand command)
		{
			// Uses the control database name for $DestinationDB$ instead of the client's
			// destination database, and replaces only the two database tokens.
			command.CommandText = ReplaceCommonSqlDBCommand(command.CommandText);
			return command.ExecuteNonQuery();
		}

		/// <summary>
		/// SqlCommand.ExecuteScalar() をラップ
		/// </summary>
		/// <param name="command"></param>
		/// <returns></returns>
		public object ExecuteScalarCommand(System.Data.SqlClient.SqlCommand command)
		{
			command.CommandText = ReplaceSqlDBCommand(command.CommandText);
			return command.ExecuteScalar();
		}


		public void ExecuteBulkCopy(SqlCommand command, string tableName)
		{
			command.CommandText = ReplaceSqlDBCommand(command.CommandText);

			// The reader runs on the command's own connection, which the caller must already have
			// opened; the bulk copy writes through destinationSqlConnection, which is opened
			// below.
			SqlDataReader reader = command.ExecuteReader();
			using (System.Data.SqlClient.SqlBulkCopy bulk = new SqlBulkCopy(this.destinationSqlConnection))
			{
				bulk.DestinationTableName = tableName;
				try
				{
					// Resetting the connection string requires the connection to be closed; if it
					// is already open, this throws and the finally below still closes the reader.
					this.destinationSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetDestinationDBConnectionString();
					this.destinationSqlConnection.Open();
					bulk.BulkCopyTimeout = ConvertDBConnectionInfo.GetSqlTimeout();
					bulk.WriteToServer(reader);
				}
				finally
				{
					// リーダーを閉じておく
					reader.Close();

					this.destinationSqlConnection.Close();
				}
			}
		}


		/// <summary>
		/// データベースのコンバート処理のSQLコマンド内の決められた文字列を
		/// 実行時のデータベース名に置き換える
		/// </summary>
		/// <param name="commandText"></param>
		/// <returns></returns>
		public string ReplaceSqlDBCommand(string commandText)
		{
			// Each placeholder is replaced wherever it occurs, e.g.
			// [$SourceDB$].[dbo].[F_M_ANALYSIS] with client code 001 becomes
			// [TFXID001].[dbo].[F_M_ANALYSIS]. All six lookups run on every call, and those using
			// the client code throw if SetClientCD has not run. No token contains another, so the
			// replacement order does not change the result.
			string newCommandText = commandText;
			newCommandText = newCommandText.Replace("$DestinationDB$", ConvertDBConnectionInfo.GetDestinationDBName());
			newCommandText = newCommandText.Replace("$SourceDB$", ConvertDBConnectionInfo.GetSourceDBName());
			newCommandText = newCommandText.Replace("$DBBackupPath$", ConvertDBConnectionInfo.GetDestinationDBBackupPath());
			newCommandText = newCommandText.Replace("$SourceDBPath$", ConvertDBConnectionInfo.GetSourceDBPath());
			newCommandText = newCommandText.Replace("$DBPath$", ConvertDBConnectionInfo.GetDestinationDBPath());
			newCommandText = newCommandText.Replace("$InitDBBPath$", ConvertDBConnectionInfo.GetDestinationInitDBPath());

			return newCommandText;
		}

		public string ReplaceCommonSqlDBCommand(string commandText)
		{
			string newCommandText = commandText;
			newCommandText = newCommandText.Replace("$DestinationDB$", ConvertDBConnectionInfo.GetControlDBName());
			newCommandText = newCommandText.Replace("$SourceDB$", ConvertDBConnectionInfo.GetSourceDBName());
			return newCommandText;
		}


		#endregion

		#region Protected Properties

		/// <summary>
		/// Both connections are created in InitializeComponent with StateChange wired to
		/// baseSqlConnection_StateChange; derived commands run on destinationSqlConnection.
		/// </summary>
		protected SqlConnection sourceSqlConnection;

		protected SqlConnection destinationSqlConnection;
		#endregion
	}
}

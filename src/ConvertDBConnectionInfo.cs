/*
 * Derives database names, paths, connection strings and timeouts for the conversion from
 * application settings, protected configuration values and the client code held by
 * ConvertBaseFromFX3DataAccess. Source and destination database names are a fixed prefix or a
 * configured base followed by the client code. The connection strings combine these names with the
 * configured server and the administrator credentials. Two further methods read a user information
 * file for an office code and name, and show an error dialog when it cannot be read.
 */
using System;
using System.IO;
using System.Configuration;

using ACC = SELROTEC.ACSystem.ACCommon;
using FxnUtil = SELROTEC.ACSystem.Fxn.Util;
using FxnClient = SELROTEC.ACSystem.Fxn.Client;

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
	/// <summary>
	/// データベース接続情報クラス
	/// </summary>
	public static class ConvertDBConnectionInfo
	{
		#region Private Constants
		private const string TFXID = "TFXID";
		
		#endregion

		#region Private Static Method

		/// <summary>
		/// アプリケーション設定値を取得する
		/// </summary>
		/// <param name="keyName"></param>
		/// <returns></returns>
		private static string GetConfigString(string keyName)
		{
			// Only this helper checks for a missing key and throws InvalidOperationException; the
			// other AppSettings readers return null for a missing key.
			string str = ConfigurationManager.AppSettings[keyName];
			if (str == null)
			{
				throw new InvalidOperationException("ConnectionStringが設定されていません。");
			}
			return str;
		}

		private static string GetDataSource()
		{
			// Returns null when dataSource is absent, and String.Format then writes an empty Data
			// Source.
			return ConfigurationManager.AppSettings["dataSource"];
		}

		private static string GetAdministratorID()
		{
			return FxnUtil.CommonProtectedConfigSectionManager.GetProtectedConfigValue("administratorID");
		}

		private static string GetAdministratorPassword()
		{
			return FxnUtil.CommonProtectedConfigSectionManager.GetProtectedConfigValue("administratorPassword");
		}
		#endregion

		#region Public Static Method

		public static	string GetDestinationDBName()
		{
			// With clientDB.DBName set to ClientDB and client code 001 this gives ClientDB001;
			// throws if SetClientCD has not run.
			return GetDestinationDBNameBase() + ConvertBaseFromFX3DataAccess.GetClientCD();
		}

		/// <summary>
		/// String.Format turns a missing setting into an empty string, so the name is then just the
		/// client code.
		/// </summary>
		private static string GetDestinationDBNameBase()
		{
			//移行後 	
			return String.Format("{0}", ConfigurationManager.AppSettings["clientDB.DBName"]);
		}

		public static string GetDestinationDBPath()
		{
			// E.g. client code 001 gives a folder named Data001 under the client init data path.
			return System.IO.Path.Combine(FxnUtil.CommonApplicationPathManager.GetClientInitDataPath(), string.Format("Data{0}",ConvertBaseFromFX3DataAccess.GetClientCD()));
		}

		public static string GetDestinationInitDBPath()
		{
			return FxnUtil.CommonApplicationPathManager.GetClientInitDataPath();
		}

		public static string GetDestinationDBBackupPath()
		{
			return FxnUtil.CommonApplicationPathManager.GetBackupDirLocalDrivePath();
		}

		/// <summary>
		/// The TFXID prefix plus the client code, e.g. TFXID001 for code 001.
		/// </summary>
		public static string GetSourceDBName()
		{
			//移行時
			return TFXID + ConvertBaseFromFX3DataAccess.GetClientCD();
		}

		public static string GetControlDBName()
		{
			return ConfigurationManager.AppSettings["controlDB.DBName"];
		}
		
		public static string GetSourceDBPath()
		{
			return Util.CommonApplicationPathManager.GetClientInitDataPath();
		}

		#region データベース接続

		/// <summary>
		/// キーに登録してある情報よりマスタデータベースへの接続文字列を作って返す
		/// </summary>
		/// <returns></returns>
		public static String GetMasterDBConnectionString()
		{
			// Unlike the other builders, this one always targets master and uses no client code,
			// so it works before SetClientCD is called.
			string server = GetDataSource();
			string userID = GetAdministratorID();
			string passWord = GetAdministratorPassword();

			return String.Format(
				"Data Source={0};Initial Catalog=master;Persist Security Info=True;User ID={1};Password={2}",
				server, userID, passWord);
		}

		/// <summary>
		/// キーに登録してある情報より会計データベースへの接続文字列を作って返す
		/// </summary>
		/// <returns></returns>
		public static String GetDestinationDBConnectionString()
		{
			string server = GetDataSource();
			string userID = GetAdministratorID();
			string passWord = GetAdministratorPassword();
			// Reading the destination name calls GetClientCD, so this throws before SetClientCD;
			// the string is rebuilt from configuration on every call.
			string dbName = GetDestinationDBName();

			return String.Format(
				"Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3}",
				server, dbName, userID, passWord);
		}

		/// <summary>
		/// キーに登録してある情報より移行元データベースへの接続文字列を作って返す
		/// </summary>
		/// <returns></returns>
		public static String GetSourceDBConnectionString()
		{
			string server = GetDataSource();
			string userID = GetAdministratorID();
			string passWord = GetAdministratorPassword();
			string dbName = GetSourceDBName();

			return String.Format(
				"Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3}",
				server, dbName, userID, passWord);
		}

		/// <summary>
		/// キーに登録してある情報より共通データベースへの接続文字列を作って返す
		/// </summary>
		/// <returns></returns>
		public static String GetControlDBConnectionString()
		{
			string server = GetDataSource();
			string userID = GetAdministratorID();
			string passWord = GetAdministratorPassword();
			string dbName = GetControlDBName();

			return String.Format(
				"Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3}",
				server, dbName, userID, passWord);
		}

		#endregion

		/// <summary>
		/// アプリケーション設定より、SQLコマンドのタイムアウト値を取得する
		/// </summary>
		/// <returns></returns>
		public static int GetSqlTimeout()
		{
			// Int32.Parse throws FormatException for a non-numeric setting; the value is in
			// seconds, as SqlCommand.CommandTimeout expects.
			return Int32.Parse(GetConfigString("SQLCommand.ConvertCommandTimeout"));
		}

		/// <summary>
		/// データベースオープン時のタイムアウト時間を返す
		/// </summary>
		/// <returns></returns>
		public static TimeSpan GetSqlTimeoutSpan()
		{
			// Reads the same setting as seconds, e.g. 600 gives a ten-minute TimeSpan.
			return new TimeSpan(0, 0, Int32.Parse(GetConfigString("SQLCommand.ConvertCommandTimeout")));
		}

		public static string GetMSSQLDemoDBPath()
		{
			return ConfigurationManager.AppSettings["ClientDB.DemoDBPath"];
		}

		public static string GetAccountOfficeCode()
		{
			string UserInfPath = Path.Combine(ACCommon.LegacyUtil.SSCommonFolder.DataFolder, "tkcusr2.inf");

			ACC.Util.ACSelrotecUserInf userInf = new ACC.Util.ACSelrotecUserInf();

			// On a failed read an error dialog is shown and an empty string is returned, so
			// callers must treat an empty result as no code. Otherwise the code is zero-padded to
			// five digits, e.g. 123 becomes 00123.
			if (!userInf.Read(UserInfPath))
			{
				FxnClient.CustomMessageBox.ShowError(null,
										 FxnUtil.CommonResourceManager.Error0171.Message,
										 ACC.Windows.Forms.ACMessageDialogButtons.OK,
										 ACC.Windows.Forms.ACMessageDialogButtons.OK,
										 FxnUtil.CommonResourceManager.Error0171.Code);
				return string.Empty;
			}

			//5桁にして返す
			return String.Format("{0:D5}",userInf.JimusyoCode);
		}

		public static string GetAccountOfficeName()
		{
			string UserInfPath = Path.Combine(ACCommon.LegacyUtil.SSCommonFolder.DataFolder, "tkcusr2.inf");

			ACC.Util.ACSelrotecUserInf userInf = new ACC.Util.ACSelrotecUserInf();

			// Reads the file again, independently of GetAccountOfficeCode; on success, trailing
			// whitespace is removed from the name.
			if (!userInf.Read(UserInfPath))
			{
				FxnClient.CustomMessageBox.ShowError(null,
										 FxnUtil.CommonResourceManager.Error0171.Message,
										 ACC.Windows.Forms.ACMessageDialogButtons.OK,
										 ACC.Windows.Forms.ACMessageDialogButtons.OK,
										 FxnUtil.CommonResourceManager.Error0171.Code);
				return string.Empty;
			}

			return userInf.JimusyoName.TrimEnd();
		}

		#endregion
	}
}

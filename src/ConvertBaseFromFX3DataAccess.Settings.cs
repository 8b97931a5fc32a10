/*
 * Holds the client code shared by every converter instance. Also applies the configured command
 * timeout to the SqlCommand fields of the running instance, found by reflection. SetClientCD must
 * precede GetClientCD and every database name built on it.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
	#region コミュニケーション設定
	partial class ConvertBaseFromFX3DataAccess
	{
		#region Private Fields

		private static Boolean _isSetClientCD = false;

		#endregion

		#region Public Method
		public static void SetClientCD(string clientCD)
		{
			_clientCD = clientCD;
			_isSetClientCD = true;
		}

		public static string GetClientCD()
		{
			if (!_isSetClientCD)
			{
				throw new Util.FxnAplicationException("SetClientCD が呼び出されていません");
			}

			return _clientCD;
		}

		public void SetCommandTimeout()
		{
			// 設計モードで実行している場合抜ける
			if (Util.CommonApplicationState.IsDesignMode)
			{
				return;
			}

			this._isSetCommandTimeout = true;
			int timeout = ConvertDBConnectionInfo.GetSqlTimeout();
			// GetFields on the runtime type lists the derived class's own fields, such as the four
			// commands of the analysis converter; a field that is not a SqlCommand, or is null,
			// gives null from the as cast and is skipped.
			FieldInfo[] fi = this.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
			foreach (FieldInfo info in fi)
			{
				SqlCommand cmd = info.GetValue(this) as SqlCommand;
				if (cmd != null)
				{
					cmd.CommandTimeout = timeout;
				}
			}
		}
		#endregion
	}
	#endregion
}

/*
 * Points the two connections of the conversion base class at the source and destination databases
 * at run time and guards their use. The constructors call SetDefaultDBConnection, which stores the
 * strings it sets. The StateChange handler, attached to both connections, refuses an open unless
 * SetCommandTimeout and SetClientCD have run, and it compares the live strings with the stored
 * ones. In design mode every method returns early.
 */
using System.Data;
using System.Data.SqlClient;

using SELROTEC.ACSystem.Fxn.Util;

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
	#region データベース接続関連

	partial class ConvertBaseFromFX3DataAccess
	{
		#region Private Methods

		private void SetDefaultDBConnection()
		{
			// Visual Studio の設計ウィンドウから SqlConnection を参照しているプロパティに
			// 文字列を設定すると暗号化された接続文字列が設定されてしまう。
			// 設計ウィンドウから接続文字列を参照されると暗号化された接続文字列が渡され参照エラー
			// コンパイルエラーが発生するのでランタイム時に接続文字列を再設定するように変更
			if (CommonApplicationState.IsDesignMode)
			{
				return;
			}

			// Building these strings calls GetClientCD, which throws unless SetClientCD ran, so
			// outside design mode the client code must be set before any instance is constructed.
			this._defaultSourceConnectionString = ConvertDBConnectionInfo.GetSourceDBConnectionString();
			this.sourceSqlConnection.ConnectionString = this._defaultSourceConnectionString;

			this._defaultDestinationConnectionString = ConvertDBConnectionInfo.GetDestinationDBConnectionString();
			this.destinationSqlConnection.ConnectionString = this._defaultDestinationConnectionString;
		}

		#endregion

		#region Protected Methods

		protected void SetDestinationDBConnection(SqlConnection conn)
		{
			// Visual Studio の設計ウィンドウから SqlConnection を参照しているプロパティに
			// 文字列を設定すると暗号化された接続文字列が設定されてしまう。
			// 設計ウィンドウから接続文字列を参照されると暗号化された接続文字列が渡され参照エラーで
			// コンパイルエラーが発生するのでランタイム時に接続文字列を再設定するように変更
			if (CommonApplicationState.IsDesignMode)
			{
				return;
			}
			// Unlike SetDefaultDBConnection, this does not update the stored default string, so
			// the open-time check still compares against the string set at construction.
			conn.ConnectionString = ConvertDBConnectionInfo.GetDestinationDBConnectionString();
		}

		protected void SetSourceDBConnection(SqlConnection conn)
		{
			// Visual Studio の設計ウィンドウから SqlConnection を参照しているプロパティに
			// 文字列を設定すると暗号化された接続文字列が設定されてしまう。
			// 設計ウィンドウから接続文字列を参照されると暗号化された接続文字列が渡され参照エラーで
			// コンパイルエラーが発生するのでランタイム時に接続文字列を再設定するように変更
			if (CommonApplicationState.IsDesignMode)
			{
				return;
			}
			conn.ConnectionString = ConvertDBConnectionInfo.GetSourceDBConnectionString();
		}

		#endregion

		#region タイプドデータセットで使用する関連
		//* タイプドデータセットで使用しているものもすべて同時に切替えないと整合性が取れないので注意

		protected void SetConnection(SqlDataAdapter dataAdapter, SqlConnection connection)
		{
			// Each of the four commands goes through the single-command overload, which skips any
			// command the adapter does not have (null).
			SetConnection(dataAdapter.InsertCommand, connection);
			SetConnection(dataAdapter.UpdateCommand, connection);
			SetConnection(dataAdapter.DeleteCommand, connection);
			SetConnection(dataAdapter.SelectCommand, connection);
		}

		protected void SetConnection(SqlCommand command, SqlConnection connection)
		{
			if (command != null)
			{
				command.Connection = connection;
			}
		}
		#endregion

		#region Private Methods

		private void baseSqlConnection_StateChange(object sender, StateChangeEventArgs e)
		{
			// 設計モードで実行している場合抜ける
			if (CommonApplicationState.IsDesignMode)
			{
				return;
			}

			//接続を開いた時のみチェックする
			if (e.CurrentState != ConnectionState.Open)
			{
				return;
			}

			// The flag is set by SetCommandTimeout, which ConvertAnalysisFromFX3DataAccess calls
			// in its constructors; a subclass that never calls it fails on its first open.
			if (!this._isSetCommandTimeout)
			{
				throw new FxnAplicationException(this.GetType().ToString() + " --- SetCommandTimeout が呼び出されていません");
			}

			if (!_isSetClientCD)
			{
				throw new FxnAplicationException(this.GetType().ToString() + " --- SetClientCD が呼び出されていません");
			}

			// Throws only when both connections differ from the strings recorded by
			// SetDefaultDBConnection; a change to one connection alone passes.
			if ((this.destinationSqlConnection.ConnectionString != this._defaultDestinationConnectionString)
				&& (this.sourceSqlConnection.ConnectionString != this._defaultSourceConnectionString))
			{
				throw new FxnAplicationException(this.GetType().ToString() + " --- ConnectionString が変更されています");
			}
		}

		#endregion
	}
#endregion
}

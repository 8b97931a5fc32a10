/*
 * Base for generated table adapters that reaches their private members by reflection on the
 * runtime type: the CommandCollection property, the _adapter field and the InitAdapter method.
 * Through these members it applies one command timeout to every query command and switches the
 * data adapter to batch updates. If a derived type lacks any of these members, the lookup returns
 * null and the next use throws NullReferenceException.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace SELROTEC.CSharp.Standard
{
	/// <summary>
	/// 柔軟なSqlクライアント用の抽象クラスです。
	/// </summary>
	/// <remarks>
	/// フィールドまたはプロパティへの数値の代入をしなくても、
	/// 柔軟な(フレキシブルな)処理を行ないます。
	/// フィールドまたはプロパティが無いため非常に参照し難い事象への対処です。
	/// </remarks>
	public class LaxTableAdapter
		: Component
	{
		#region 定数

		/// <summary>Sqlクライアントコマンドコレクションのフィールド名</summary>
		private const string FIELDNAME_COMMANDCOLLECTION = "CommandCollection";

		/// <summary>Sqlクライアントコネクションのフィールド名</summary>
		private const string FIELDNAME_CONNECTION = "_connection";

		/// <summary>Sqlクライアントアダプタのフィールド名</summary>
		private const string FIELDNAME_ADAPTER = "_adapter";

		#endregion

		#region コンストラクタ

		/// <summary>
		/// インスタンスを生成します。
		/// </summary>
		protected LaxTableAdapter()
		{
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// Sqlクライアントコマンドコレクションを取得します。
		/// private で宣言された CommandCollection を得る為に実装しています。
		/// </summary>
		private SqlCommand[] SqlCommandCollection
		{
			get
			{
				//Sqlクライアントコマンドコレクションの オブジェクトを取得します。
				Type type = this.GetType();
				PropertyInfo property = type.GetProperty(
					FIELDNAME_COMMANDCOLLECTION,
					BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				// The cast requires the property to return a SqlCommand array; every access
				// repeats the reflection lookup and calls the getter again.
				return (SqlCommand[])property.GetValue(
					this,
					null);
			}
		}

		/// <summary>
		/// 命令の実行に対するタイムアウト時間 (秒) を取得または設定します。
		/// </summary>
		public int CommandTimeout
		{
			get
			{
				// Reports only the first command's timeout, which matches all of them after the
				// setter has run; an empty array throws IndexOutOfRangeException.
				return SqlCommandCollection[0].CommandTimeout;
			}
			set
			{
				if (SqlCommandCollection == null)
				{
					return;
				}

				for (int i = 0; i < SqlCommandCollection.Length; i++)
				{
					if (SqlCommandCollection[i] != null)
					{
						SqlCommandCollection[i].CommandTimeout = value;
					}
				}
			}
		}

		#endregion

		#region 公開メソッド

		/// <summary>
		/// Sqlクライアントデータアダプタの更新行のオプションを
		/// 行なわないように設定します。
		/// これにより、バッチモード更新を有効にします。
		/// </summary>
		public void SetBatchUpdateMode()
		{
			Type type = this.GetType();
			FieldInfo field = type.GetField(
				FIELDNAME_ADAPTER,
				BindingFlags.NonPublic | BindingFlags.Instance);

			MethodInfo method = type.GetMethod(
				"InitAdapter",
				BindingFlags.NonPublic | BindingFlags.Instance);
			// InitAdapter runs before the field is read so that the adapter and its insert, update
			// and delete commands exist; if any of those commands is null, the assignments below
			// throw.
			method.Invoke(this,null);

			SqlDataAdapter adapter = (SqlDataAdapter)field.GetValue(this);

			//Sqlクライアントデータアダプタの更新行のオプションを
			//行なわないように設定します。
			//これにより バッチモード更新を有効にします。
			adapter.DeleteCommand.UpdatedRowSource = UpdateRowSource.None;
			adapter.InsertCommand.UpdatedRowSource = UpdateRowSource.None;
			adapter.UpdateCommand.UpdatedRowSource = UpdateRowSource.None;

			// An UpdateBatchSize of 0 lets SqlDataAdapter send the largest batch the server can
			// handle; batching also requires UpdatedRowSource to be None on the commands above.
			adapter.UpdateBatchSize = 0;
		}
		#endregion
	}
}

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
	partial class ConvertBaseFromFX3DataAccess
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.sourceSqlConnection = new System.Data.SqlClient.SqlConnection();
			this.destinationSqlConnection = new System.Data.SqlClient.SqlConnection();
			// 
			// sourceSqlConnection
			// 
			this.sourceSqlConnection.ConnectionString = "Data Source=.\\MSSQL2K54SELROTEC;Initial Catalog=TFXID999;Persist Security Info=True;User" +
				" ID=sa";
			this.sourceSqlConnection.FireInfoMessageEventOnUserErrors = false;
			this.sourceSqlConnection.StateChange += new System.Data.StateChangeEventHandler(this.baseSqlConnection_StateChange);
			// 
			// destinationSqlConnection
			// 
			this.destinationSqlConnection.ConnectionString = "Data Source=.\\MSSQL2K54SELROTEC;Initial Catalog=Fxn_999;User ID=sa";
			this.destinationSqlConnection.FireInfoMessageEventOnUserErrors = false;
			this.destinationSqlConnection.StateChange += new System.Data.StateChangeEventHandler(this.baseSqlConnection_StateChange);
		}
		#endregion
	}
}

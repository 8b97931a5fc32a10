namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
	partial class ConvertAnalysisFromFX3DataAccess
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
			this.F_M_ANALYSISSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.F_B_ANALYSISsqlCommand = new System.Data.SqlClient.SqlCommand();
			this.F_C_BIZANALYSISSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.F_M_BIZANALYSISsqlCommand = new System.Data.SqlClient.SqlCommand();
			// 
			// F_M_ANALYSISSqlCommand
			// 
			this.F_M_ANALYSISSqlCommand.CommandText = "delete from [$DestinationDB$].[dbo].[F_M_ANALYSIS]; \r\ninsert into [$DestinationDB$" +
				"].[dbo].[F_M_ANALYSIS] ([ANALYSIS_CLASS],[ANALYSIS_CLASS_NAME],[デフォルト値区分]," +
				"[最終更新日],[最終更新者],[旧分類],[FJT範囲都道府県区分],[SJY範囲都道府県区分],[所得区分],[" +
				"送り先区分],[補助科目認識],[仕入分類],[EDI品番簡易登録]) \r\nselect [ANALYSIS_CLASS],[ANALYSIS" +
				"_CLASS_NAME],[デフォルト値区分],[最終更新日],[最終更新者],[旧分類],[FJT範囲都道府県区分],[SJY範囲都" +
				"道府県区分],[所得区分],[送り先区分],[補助科目認識],[仕入分類],[EDI品番簡易登録] from [$SourceDB$]." +
				"[dbo].[F_M_ANALYSIS]\r\n ";
			this.F_M_ANALYSISSqlCommand.Connection = this.destinationSqlConnection;
			// 
			// F_B_ANALYSISsqlCommand
			// 
			this.F_B_ANALYSISsqlCommand.CommandText = "delete from [$DestinationDB$].[dbo].[F_B_ANALYSIS];\r\ninsert into [$DestinationDB$]." +
				"[dbo].[F_B_ANALYSIS](\r\n[伝票区分]           \r\n,[コード]             \r\n,[分類名]  " +
				"           \r\n,[科目]         \r\n,[補助コード]       \r\n,[分類区分]         \r\n,[連" +
				"番区分]         \r\n,[基本データ区分]     \r\n,[デフォルト値区分]   \r\n,[大小順区分]   " +
				"    \r\n,[最終更新者]      \r\n,[科目グループ]     \r\n,[FJT範囲都道府県区分]\r\n,[SJY範囲都道" +
				"府県区分]\r\n,[所得区分]         \r\n,[送り先区分]       \r\n,[補助科目認識]     \r\n" +
				",[仕入分類]       \r\n,[EDI品番簡易登録]   \r\n,[最終更新日])\r\nselect \r\n[伝票区分]   " +
				"        \r\n,[コード]             \r\n,[分類名]             \r\n,[科目]            " +
				"\r\n,[補助コード]       \r\n,[分類区分]         \r\n,[連番区分]         \r\n,[基本データ" +
				"区分]     \r\n,[デフォルト値区分]   \r\n,[大小順区分]      \r\n,[最終更新者]      \r\n" +
				",[科目グループ]     \r\n,[FJT範囲都道府県区分]\r\n,[SJY範囲都道府県区分]\r\n,[所得区分]     " +
				"    \r\n,[送り先区分]       \r\n,[補助科目認識]     \r\n,[仕入分類]       \r\n,[EDI品番簡易登録]   " +
				"\r\n,[最終更新日]\r\nfrom [$SourceDB$].[dbo].[F_B_ANALYSIS]";
			this.F_B_ANALYSISsqlCommand.Connection = this.destinationSqlConnection;
			// 
			// F_C_BIZANALYSISSqlCommand
			// 
			this.F_C_BIZANALYSISSqlCommand.CommandText = "delete from [$DestinationDB$].[dbo].[F_C_BIZANALYSIS];\r\ninsert into [$DestinationDB" +
				"$].[dbo].[F_C_BIZANALYSIS](\r\n[分類ＩＤ] \r\n,[業種分類1] \r\n,[業種分類2] \r\n,[分類名] \r\n," +
				"[最終更新日] \r\n,[更新者] \r\n,[EDI品番簡易登録]) \r\nselect \r\n[分類ＩＤ] \r\n,[業種分類1] \r\n" +
				",[業種分類2] \r\n,[分類名] \r\n,[最終更新日] \r\n,[更新者] \r\n,[EDI品番簡易登録]\r\nfrom [$SourceDB$]" +
				".[dbo].[F_C_BIZANALYSIS]";
			this.F_C_BIZANALYSISSqlCommand.Connection = this.destinationSqlConnection;
			// 
			// F_M_BIZANALYSISsqlCommand
			// 
			this.F_M_BIZANALYSISsqlCommand.CommandText = "delete from [$DestinationDB$].[dbo].[F_M_BIZANALYSIS];\r\ninsert into [$DestinationD" +
				"B$].[dbo].[F_M_BIZANALYSIS]\r\nselect * from [$SourceDB$].[dbo].[F_M_BIZANALYSIS]";
			this.F_M_BIZANALYSISsqlCommand.Connection = this.destinationSqlConnection;

		}

		#endregion

		#region Converted Command Fields

		private System.Data.SqlClient.SqlCommand F_M_ANALYSISSqlCommand;
		private System.Data.SqlClient.SqlCommand F_B_ANALYSISsqlCommand;
		private System.Data.SqlClient.SqlCommand F_C_BIZANALYSISSqlCommand;
		private System.Data.SqlClient.SqlCommand F_M_BIZANALYSISsqlCommand;
		#endregion
	}
}

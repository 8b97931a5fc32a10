namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3 {
    partial class ConvertDraftFromFX3DataAccess {
        #region コンポーネント デザイナーで生成されたコード
        
        /// <summary> 
        //// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
       private void InitializeComponent()
       {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertDraftFromFX3DataAccess));
            this.F_R_DRAFTHSTR2JOURSLIPSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_DRAFTACCTSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_DRAFTACCTIDXSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_T_DRAFTSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_T_DRAFT201304SqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_T_DRAFTHSTRSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_DRAFTSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_R_DRAFTTR2JOURHEADSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_PAYACCTsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.UpdateF_T_DRAFTHSTRSqlCommand = new System.Data.SqlClient.SqlCommand();
            // 
            // F_R_DRAFTHSTR2JOURSLIPSqlCommand
            // 
            this.F_R_DRAFTHSTR2JOURSLIPSqlCommand.CommandText = resources.GetString("F_R_DRAFTHSTR2JOURSLIPSqlCommand.CommandText");
            this.F_R_DRAFTHSTR2JOURSLIPSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_DRAFTACCTSqlCommand
            // 
            this.F_M_DRAFTACCTSqlCommand.CommandText = resources.GetString("F_M_DRAFTACCTSqlCommand.CommandText");
            this.F_M_DRAFTACCTSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_DRAFTACCTIDXSqlCommand
            // 
            this.F_M_DRAFTACCTIDXSqlCommand.CommandText = resources.GetString("F_M_DRAFTACCTIDXSqlCommand.CommandText");
            this.F_M_DRAFTACCTIDXSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_T_DRAFTSqlCommand
            // 
            this.F_T_DRAFTSqlCommand.CommandText = resources.GetString("F_T_DRAFTSqlCommand.CommandText");
            this.F_T_DRAFTSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_T_DRAFT201304SqlCommand
            // 
            this.F_T_DRAFT201304SqlCommand.CommandText = resources.GetString("F_T_DRAFT201304SqlCommand.CommandText");
            this.F_T_DRAFT201304SqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_T_DRAFTHSTRSqlCommand
            // 
            this.F_T_DRAFTHSTRSqlCommand.CommandText = resources.GetString("F_T_DRAFTHSTRSqlCommand.CommandText");
            this.F_T_DRAFTHSTRSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_DRAFTSqlCommand
            // 
            this.F_C_DRAFTSqlCommand.CommandText = resources.GetString("F_C_DRAFTSqlCommand.CommandText");
            this.F_C_DRAFTSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_R_DRAFTTR2JOURHEADSqlCommand
            // 
            this.F_R_DRAFTTR2JOURHEADSqlCommand.CommandText = resources.GetString("F_R_DRAFTTR2JOURHEADSqlCommand.CommandText");
            this.F_R_DRAFTTR2JOURHEADSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_PAYACCTsqlCommand
            // 
            this.F_M_PAYACCTsqlCommand.CommandText = resources.GetString("F_M_PAYACCTsqlCommand.CommandText");
            this.F_M_PAYACCTsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // UpdateF_T_DRAFTHSTRSqlCommand
            // 
            this.UpdateF_T_DRAFTHSTRSqlCommand.CommandText = resources.GetString("UpdateF_T_DRAFTHSTRSqlCommand.CommandText");
            this.UpdateF_T_DRAFTHSTRSqlCommand.Connection = this.destinationSqlConnection;
       }
       #endregion
     }
}

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3 {
    partial class ConvertFundFromFX3DataAccess {
        #region コンポーネント デザイナーで生成されたコード
        
        /// <summary> 
        //// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertFundFromFX3DataAccess));
            this.F_M_FUNDACCTSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_FUNDBDSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_FUNDSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_FUNDOPPACCTSqlCommand = new System.Data.SqlClient.SqlCommand();
            // 
            // F_M_FUNDACCTSqlCommand
            // 
            this.F_M_FUNDACCTSqlCommand.CommandText = "INSERT INTO $DestinationDB$.dbo.F_M_FUNDACCT\r\nSELECT\r\n\tITEMCD AS CD_ACCT\r\nFR" +
                "OM\r\n\t$SourceDB$.dbo.ITEMMSTR\r\nWHERE\r\n\tFUNDKND = 1";
            this.F_M_FUNDACCTSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_FUNDBDSqlCommand
            // 
            this.F_M_FUNDBDSqlCommand.CommandText = resources.GetString("F_M_FUNDBDSqlCommand.CommandText");
            this.F_M_FUNDBDSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_FUNDSqlCommand
            // 
            this.F_C_FUNDSqlCommand.CommandText = resources.GetString("F_C_FUNDSqlCommand.CommandText");
            this.F_C_FUNDSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_FUNDOPPACCTSqlCommand
            // 
            this.F_M_FUNDOPPACCTSqlCommand.CommandText = resources.GetString("F_M_FUNDOPPACCTSqlCommand.CommandText");
            this.F_M_FUNDOPPACCTSqlCommand.Connection = this.destinationSqlConnection;
        }
        #endregion
    }
}

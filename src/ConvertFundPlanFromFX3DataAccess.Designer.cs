namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
    public class ConvertFundPlanFromFX3DataAccess : ConvertBaseFromFX3DataAccess
    {
        private System.ComponentModel.IContainer components;

        private System.Data.SqlClient.SqlCommand ACNTMSTRsqlCommand;
        private System.Data.SqlClient.SqlCommand BKFMINFOsqlCommand;
        private System.Data.SqlClient.SqlCommand CNTRMSTRsqlCommand;
        private System.Data.SqlClient.SqlCommand PLSRMSTRsqlCommand;
        private System.Data.SqlClient.SqlCommand CRDTPLSRsqlCommand;
        private System.Data.SqlClient.SqlCommand BRWDMSTRsqlCommand;
        private System.Data.SqlClient.SqlCommand CMLTMSTRsqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_CREDITACCTsqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_PAYMENTACCTsqlCommand;
        private System.Data.SqlClient.SqlCommand UpdateF_T_JOURSLIPsqlCommand;
        private System.Data.SqlClient.SqlCommand FX_SELFACNTMSTRsqlCommand;
        private System.Data.SqlClient.SqlCommand UpdateFX_PYMNTTTALsqlCommand;
        private System.Data.SqlClient.SqlCommand BANKGROPsqlCommand;
        private System.Data.SqlClient.SqlCommand BANKMSTRsqlCommand;
        private System.Data.SqlClient.SqlCommand BKFEINFOsqlCommand;
        private System.Data.SqlClient.SqlCommand GALEMSTRsqlCommand;
        private System.Data.SqlClient.SqlCommand CRDTGALEsqlCommand;
        private System.Data.SqlClient.SqlCommand PLANDTLsqlCommand;
        private System.Data.SqlClient.SqlCommand PYMNTTTALsqlCommand;
        private System.Data.SqlClient.SqlCommand FDMGTTALsqlCommand;
        private System.Data.SqlClient.SqlCommand TRNSMSTRsqlCommand;
        private System.Data.SqlClient.SqlCommand TRNSTTALsqlCommand;
        private System.Data.SqlClient.SqlCommand UpdateFX_PYMNTTTALBANKNUMsqlCommand;


        public ConvertFundPlanFromFX3DataAccess()
        {
            this.InitializeComponent();

            this.SetCommandTimeout();
        }

        public ConvertFundPlanFromFX3DataAccess(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();

            this.SetCommandTimeout();
        }

        /// <summary>
        /// 変換処理(ファンド計画一式)
        /// </summary>
        public void ExecConvert()
        {
            destinationSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetDestinationDBConnectionString();
            destinationSqlConnection.Open();
            try {
                OnConvertDisplay(string.Format("{0}", "FX_ACNTMSTR"));
                ExecuteSqlCommand(ACNTMSTRsqlCommand);
                OnConvertDisplay(string.Format("{0}", "FX_SELFACNTMSTR"));
                ExecuteSqlCommand(FX_SELFACNTMSTRsqlCommand);
                OnConvertDisplay(string.Format("{0}", "FX_BANKGROP"));
                ExecuteSqlCommand(BANKGROPsqlCommand);
                OnConvertDisplay(string.Format("{0}", "FX_BANKMSTR"));
                ExecuteSqlCommand(BANKMSTRsqlCommand);
                OnConvertDisplay(string.Format("{0}", "FX_BKFEINFO"));
                ExecuteSqlCommand(BKFEINFOsqlCommand);
                OnConvertDisplay(string.Format("{0}", "FX_BKFMINFO"));
                ExecuteSqlCommand(BKFMINFOsqlCommand);
                OnConvertDisplay(string.Format("{0}", "F_M_CREDITACCT"));
                ExecuteSqlCommand(F_M_CREDITACCTsqlCommand);
                OnConvertDisplay(string.Format("{0}", "F_M_PAYMENTACCT"));
                ExecuteSqlCommand(F_M_PAYMENTACCTsqlCommand);
                OnConvertDisplay(string.Format("{0}", "FX_CNTRMSTR"));
                ExecuteSqlCommand(CNTRMSTRsqlCommand);
                OnConvertDisplay(string.Format("{0}", "FX_CRDTGALE"));
                ExecuteSqlCommand(CRDTGALEsqlCommand);
                OnConvertDisplay(string.Format("{0}", "FX_GALEMSTR"));
                ExecuteSqlCommand(GALEMSTRsqlCommand);
                OnConvertDisplay(string.Format("{0}", "FX_PLSRMSTR"));
                ExecuteSqlCommand(PLSRMSTRsqlCommand);
                OnConvertDisplay(string.Format("{0}", "FX_CRDTPLSR"));
                ExecuteSqlCommand(CRDTPLSRsqlCommand);
                OnConvertDisplay(string.Format("{0}", "FX_BRWDMSTR"));
                ExecuteSqlCommand(BRWDMSTRsqlCommand);
                OnConvertDisplay(string.Format("{0}", "FX_CMLTMSTR"));
                ExecuteSqlCommand(CMLTMSTRsqlCommand);
                OnConvertDisplay(string.Format("{0}", "FX_PLANDTL"));
                ExecuteSqlCommand(PLANDTLsqlCommand);
                OnConvertDisplay(string.Format("{0}", "F_T_JOURSLIP"));
                ExecuteSqlCommand(UpdateF_T_JOURSLIPsqlCommand);
                OnConvertDisplay(string.Format("{0}", "FX_PYMTTTAL"));
                ExecuteSqlCommand(PYMNTTTALsqlCommand);
                OnConvertDisplay(string.Format("{0}", "UpdateFX_PYMNTTTAL"));
                ExecuteSqlCommand(UpdateFX_PYMNTTTALsqlCommand);
                OnConvertDisplay(string.Format("{0}", "UpdateFX_PYMNTTTALBANKNUM"));
                ExecuteSqlCommand(UpdateFX_PYMNTTTALBANKNUMsqlCommand);
                OnConvertDisplay(string.Format("{0}", "FX_FDMGTTAL"));
                ExecuteSqlCommand(FDMGTTALsqlCommand);
                OnConvertDisplay(string.Format("{0}", "FX_TRNSTTAL"));
                ExecuteSqlCommand(TRNSTTALsqlCommand);
                OnConvertDisplay(string.Format("{0}", "FX_TRNSMSTR"));
                ExecuteSqlCommand(TRNSMSTRsqlCommand);
            } finally {
                destinationSqlConnection.Close();
            }
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertFundPlanFromFX3DataAccess));
            this.ACNTMSTRsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.BKFMINFOsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.CNTRMSTRsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.PLSRMSTRsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.CRDTPLSRsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.BRWDMSTRsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.CMLTMSTRsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_CREDITACCTsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_PAYMENTACCTsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.UpdateF_T_JOURSLIPsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.FX_SELFACNTMSTRsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.UpdateFX_PYMNTTTALsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.BANKGROPsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.BANKMSTRsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.BKFEINFOsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.GALEMSTRsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.CRDTGALEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.PLANDTLsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.PYMNTTTALsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.FDMGTTALsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.TRNSMSTRsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.TRNSTTALsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.UpdateFX_PYMNTTTALBANKNUMsqlCommand = new System.Data.SqlClient.SqlCommand();
            // 
            // sourceSqlConnection
            // 
            this.sourceSqlConnection.ConnectionString = "Data Source=.\\MSSQL2008SELROTEC;Initial Catalog=TFXID999;Persist Security Info=True;Use" +
                "r ID=sa";
            // 
            // destinationSqlConnection
            // 
            this.destinationSqlConnection.ConnectionString = "Data Source=.\\MSSQL2008SELROTEC;Initial Catalog=Fxn_999;User ID=sa";
            // 
            // ACNTMSTRsqlCommand
            // 
            this.ACNTMSTRsqlCommand.CommandText = resources.GetString("ACNTMSTRsqlCommand.CommandText");
            this.ACNTMSTRsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // BKFMINFOsqlCommand
            // 
            this.BKFMINFOsqlCommand.CommandText = "INSERT INTO $DestinationDB$.dbo.FX_BKFMINFO SELECT BANKCD,DENSOTYPE,RECLENGTH,CRLF" +
                "KND, EOFKND,TEGATAKND,FILENAME FROM $SourceDB$.dbo.BKFMINFO";
            this.BKFMINFOsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // CNTRMSTRsqlCommand
            // 
            this.CNTRMSTRsqlCommand.CommandText = resources.GetString("CNTRMSTRsqlCommand.CommandText");
            this.CNTRMSTRsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // PLSRMSTRsqlCommand
            // 
            this.PLSRMSTRsqlCommand.CommandText = resources.GetString("PLSRMSTRsqlCommand.CommandText");
            this.PLSRMSTRsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // CRDTPLSRsqlCommand
            // 
            this.CRDTPLSRsqlCommand.CommandText = resources.GetString("CRDTPLSRsqlCommand.CommandText");
            this.CRDTPLSRsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // BRWDMSTRsqlCommand
            // 
            this.BRWDMSTRsqlCommand.CommandText = resources.GetString("BRWDMSTRsqlCommand.CommandText");
            this.BRWDMSTRsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // CMLTMSTRsqlCommand
            // 
            this.CMLTMSTRsqlCommand.CommandText = resources.GetString("CMLTMSTRsqlCommand.CommandText");
            this.CMLTMSTRsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_CREDITACCTsqlCommand
            // 
            this.F_M_CREDITACCTsqlCommand.CommandText = resources.GetString("F_M_CREDITACCTsqlCommand.CommandText");
            this.F_M_CREDITACCTsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_PAYMENTACCTsqlCommand
            // 
            this.F_M_PAYMENTACCTsqlCommand.CommandText = resources.GetString("F_M_PAYMENTACCTsqlCommand.CommandText");
            this.F_M_PAYMENTACCTsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // UpdateF_T_JOURSLIPsqlCommand
            // 
            this.UpdateF_T_JOURSLIPsqlCommand.CommandText = resources.GetString("UpdateF_T_JOURSLIPsqlCommand.CommandText");
            this.UpdateF_T_JOURSLIPsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // FX_SELFACNTMSTRsqlCommand
            // 
            this.FX_SELFACNTMSTRsqlCommand.CommandText = resources.GetString("FX_SELFACNTMSTRsqlCommand.CommandText");
            this.FX_SELFACNTMSTRsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // UpdateFX_PYMNTTTALsqlCommand
            // 
            this.UpdateFX_PYMNTTTALsqlCommand.CommandText = resources.GetString("UpdateFX_PYMNTTTALsqlCommand.CommandText");
            this.UpdateFX_PYMNTTTALsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // BANKGROPsqlCommand
            // 
            this.BANKGROPsqlCommand.CommandText = "INSERT INTO $DestinationDB$.dbo.FX_BANKGROP SELECT BANKCD,REQBANKCD,DSPORDER FR" +
                "OM $SourceDB$.dbo.BANKGROP";
            this.BANKGROPsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // BANKMSTRsqlCommand
            // 
            this.BANKMSTRsqlCommand.CommandText = resources.GetString("BANKMSTRsqlCommand.CommandText");
            this.BANKMSTRsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // BKFEINFOsqlCommand
            // 
            this.BKFEINFOsqlCommand.CommandText = resources.GetString("BKFEINFOsqlCommand.CommandText");
            this.BKFEINFOsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // GALEMSTRsqlCommand
            // 
            this.GALEMSTRsqlCommand.CommandText = resources.GetString("GALEMSTRsqlCommand.CommandText");
            this.GALEMSTRsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // CRDTGALEsqlCommand
            // 
            this.CRDTGALEsqlCommand.CommandText = resources.GetString("CRDTGALEsqlCommand.CommandText");
            this.CRDTGALEsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // PLANDTLsqlCommand
            // 
            this.PLANDTLsqlCommand.CommandText = resources.GetString("PLANDTLsqlCommand.CommandText");
            this.PLANDTLsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // PYMNTTTALsqlCommand
            // 
            this.PYMNTTTALsqlCommand.CommandText = resources.GetString("PYMNTTTALsqlCommand.CommandText");
            this.PYMNTTTALsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // FDMGTTALsqlCommand
            // 
            this.FDMGTTALsqlCommand.CommandText = resources.GetString("FDMGTTALsqlCommand.CommandText");
            this.FDMGTTALsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // TRNSMSTRsqlCommand
            // 
            this.TRNSMSTRsqlCommand.CommandText = resources.GetString("TRNSMSTRsqlCommand.CommandText");
            this.TRNSMSTRsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // TRNSTTALsqlCommand
            // 
            this.TRNSTTALsqlCommand.CommandText = resources.GetString("TRNSTTALsqlCommand.CommandText");
            this.TRNSTTALsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // UpdateFX_PYMNTTTALBANKNUMsqlCommand
            // 
            this.UpdateFX_PYMNTTTALBANKNUMsqlCommand.CommandText = resources.GetString("UpdateFX_PYMNTTTALBANKNUMsqlCommand.CommandText");
            this.UpdateFX_PYMNTTTALBANKNUMsqlCommand.Connection = this.destinationSqlConnection;
        }

        #endregion
    }
}

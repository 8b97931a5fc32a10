namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
    public class ConvertHostTranslationFromFX3DataAccess : ConvertBaseFromFX3DataAccess
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertHostTranslationFromFX3DataAccess));
            this.H_M_PRTLEDGERSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.H_M_DELAUXACCTSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.H_M_AUXACCTNMHSTRSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.H_M_TRANSDATAsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_MASBALANCEDATAsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.H_M_MASTERHEAD201304SqlCommand = new System.Data.SqlClient.SqlCommand();
            this.H_C_TRANSSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.H_M_MASTERHEADSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.H_TC_TRANSSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.H_M_ENTRYHEADSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.H_M_ACCTSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.H_M_AUXACCTSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.H_M_DELCSTMLEDGERSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.H_M_ACCTNMHSTRSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.H_M_DEPHEADHSTRSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.H_M_CSTMLEDGERSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.H_M_CDBOOKHSTRSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.GetDelphiDataVersion = new System.Data.SqlClient.SqlCommand();
            this.H_C_SKSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.H_M_BASICSqlCommand = new System.Data.SqlClient.SqlCommand();
            // 
            // H_M_PRTLEDGERSqlCommand
            // 
            this.H_M_PRTLEDGERSqlCommand.CommandText = "\r\nUPDATE \r\n\t$DestinationDB$.dbo.H_M_PRTLEDGER \r\nSET \r\n\tPRTLEDGER = 1    --毎月出力のものをUpdate\r\nWHERE \r\n\tCD_ACCT IN (SELECT ITEMCD FROM $SourceDB$.dbo.ITEMMSTR WHERE HOSTPRT = 1)\r\n    ";
            this.H_M_PRTLEDGERSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // H_M_DELAUXACCTSqlCommand
            // 
            this.H_M_DELAUXACCTSqlCommand.CommandText = resources.GetString("H_M_DELAUXACCTSqlCommand.CommandText");
            this.H_M_DELAUXACCTSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // H_M_AUXACCTNMHSTRSqlCommand
            // 
            this.H_M_AUXACCTNMHSTRSqlCommand.CommandText = resources.GetString("H_M_AUXACCTNMHSTRSqlCommand.CommandText");
            this.H_M_AUXACCTNMHSTRSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // H_M_TRANSDATAsqlCommand
            // 
            this.H_M_TRANSDATAsqlCommand.CommandText = resources.GetString("H_M_TRANSDATAsqlCommand.CommandText");
            this.H_M_TRANSDATAsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_MASBALANCEDATAsqlCommand
            // 
            this.F_M_MASBALANCEDATAsqlCommand.CommandText = resources.GetString("F_M_MASBALANCEDATAsqlCommand.CommandText");
            this.F_M_MASBALANCEDATAsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // H_M_MASTERHEAD201304SqlCommand
            // 
            this.H_M_MASTERHEAD201304SqlCommand.CommandText = resources.GetString("H_M_MASTERHEAD201304SqlCommand.CommandText");
            this.H_M_MASTERHEAD201304SqlCommand.Connection = this.destinationSqlConnection;
            // 
            // H_C_TRANSSqlCommand
            // 
            this.H_C_TRANSSqlCommand.CommandText = resources.GetString("H_C_TRANSSqlCommand.CommandText");
            this.H_C_TRANSSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // H_M_MASTERHEADSqlCommand
            // 
            this.H_M_MASTERHEADSqlCommand.CommandText = resources.GetString("H_M_MASTERHEADSqlCommand.CommandText");
            this.H_M_MASTERHEADSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // H_TC_TRANSSqlCommand
            // 
            this.H_TC_TRANSSqlCommand.CommandText = resources.GetString("H_TC_TRANSSqlCommand.CommandText");
            this.H_TC_TRANSSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // H_M_ENTRYHEADSqlCommand
            // 
            this.H_M_ENTRYHEADSqlCommand.CommandText = resources.GetString("H_M_ENTRYHEADSqlCommand.CommandText");
            this.H_M_ENTRYHEADSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // H_M_ACCTSqlCommand
            // 
            this.H_M_ACCTSqlCommand.CommandText = resources.GetString("H_M_ACCTSqlCommand.CommandText");
            this.H_M_ACCTSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // H_M_AUXACCTSqlCommand
            // 
            this.H_M_AUXACCTSqlCommand.CommandText = resources.GetString("H_M_AUXACCTSqlCommand.CommandText");
            this.H_M_AUXACCTSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // H_M_DELCSTMLEDGERSqlCommand
            // 
            this.H_M_DELCSTMLEDGERSqlCommand.CommandText = resources.GetString("H_M_DELCSTMLEDGERSqlCommand.CommandText");
            this.H_M_DELCSTMLEDGERSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // H_M_ACCTNMHSTRSqlCommand
            // 
            this.H_M_ACCTNMHSTRSqlCommand.CommandText = resources.GetString("H_M_ACCTNMHSTRSqlCommand.CommandText");
            this.H_M_ACCTNMHSTRSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // H_M_DEPHEADHSTRSqlCommand
            // 
            this.H_M_DEPHEADHSTRSqlCommand.CommandText = resources.GetString("H_M_DEPHEADHSTRSqlCommand.CommandText");
            this.H_M_DEPHEADHSTRSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // H_M_CSTMLEDGERSqlCommand
            // 
            this.H_M_CSTMLEDGERSqlCommand.CommandText = resources.GetString("H_M_CSTMLEDGERSqlCommand.CommandText");
            this.H_M_CSTMLEDGERSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // H_M_CDBOOKHSTRSqlCommand
            // 
            this.H_M_CDBOOKHSTRSqlCommand.CommandText = resources.GetString("H_M_CDBOOKHSTRSqlCommand.CommandText");
            this.H_M_CDBOOKHSTRSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // GetDelphiDataVersion
            // 
            this.GetDelphiDataVersion.CommandText = "SELECT            \r\n RTRIM(DATAVERSION)\r\nFROM              \r\n $SourceDB$ .dbo.CLNTMSTR";
            this.GetDelphiDataVersion.Connection = this.destinationSqlConnection;
            // 
            // H_C_SKSqlCommand
            // 
            this.H_C_SKSqlCommand.CommandText = resources.GetString("H_C_SKSqlCommand.CommandText");
            this.H_C_SKSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // H_M_BASICSqlCommand
            // 
            this.H_M_BASICSqlCommand.CommandText = resources.GetString("H_M_BASICSqlCommand.CommandText");
            this.H_M_BASICSqlCommand.Connection = this.destinationSqlConnection;

        }

        #endregion


        #region Fileds

        private System.Data.SqlClient.SqlCommand H_M_PRTLEDGERSqlCommand;
        private System.Data.SqlClient.SqlCommand H_M_DELAUXACCTSqlCommand;
        private System.Data.SqlClient.SqlCommand H_M_AUXACCTNMHSTRSqlCommand;
        private System.Data.SqlClient.SqlCommand H_M_TRANSDATAsqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_MASBALANCEDATAsqlCommand;
        private System.Data.SqlClient.SqlCommand H_M_MASTERHEAD201304SqlCommand;
        private System.Data.SqlClient.SqlCommand H_C_TRANSSqlCommand;
        private System.Data.SqlClient.SqlCommand H_M_MASTERHEADSqlCommand;
        private System.Data.SqlClient.SqlCommand H_TC_TRANSSqlCommand;
        private System.Data.SqlClient.SqlCommand H_M_ENTRYHEADSqlCommand;
        private System.Data.SqlClient.SqlCommand H_M_ACCTSqlCommand;
        private System.Data.SqlClient.SqlCommand H_M_AUXACCTSqlCommand;
        private System.Data.SqlClient.SqlCommand H_M_DELCSTMLEDGERSqlCommand;
        private System.Data.SqlClient.SqlCommand H_M_ACCTNMHSTRSqlCommand;
        private System.Data.SqlClient.SqlCommand H_M_DEPHEADHSTRSqlCommand;
        private System.Data.SqlClient.SqlCommand H_M_CSTMLEDGERSqlCommand;
        private System.Data.SqlClient.SqlCommand H_M_CDBOOKHSTRSqlCommand;
        private System.Data.SqlClient.SqlCommand GetDelphiDataVersion;
        private System.Data.SqlClient.SqlCommand H_C_SKSqlCommand;
        private System.Data.SqlClient.SqlCommand H_M_BASICSqlCommand;
 
        #endregion


        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConvertHostTranslationFromFX3DataAccess()
        {
            InitializeComponent();

            //データベースのコマンドタイムアウトを設定
            SetCommandTimeout();
        }

        /// <summary>
        /// コンストラクタ(デザイナ表示用)
        /// </summary>
        public ConvertHostTranslationFromFX3DataAccess(System.ComponentModel.IContainer container)
        {
            ///
            /// Windows.Forms クラス コンポーネント デザイナ サポートに必要です
            ///
            container.Add(this);

            //コンポーネントの初期化および設定
            InitializeComponent();

            //データベースのコマンドタイムアウトを設定
            SetCommandTimeout();
        }
        #endregion


        public void ExecConvert()
        {
            //接続文字列を取得
            this.destinationSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetDestinationDBConnectionString();
            //接続を開く
            this.destinationSqlConnection.Open();

            try
            {

                //SKテーブル作成
                OnConvertDisplay(string.Format("{0}", "H_C_SK"));
                this.ExecuteSqlCommand(this.H_C_SKSqlCommand);

                //仕訳準備金連絡テーブル
                OnConvertDisplay(string.Format("{0}", "H_C_TRANS"));
                this.ExecuteSqlCommand(this.H_C_TRANSSqlCommand);

                OnConvertDisplay(string.Format("{0}", "H_TC_TRANS"));
                this.ExecuteSqlCommand(this.H_TC_TRANSSqlCommand);

                //仕訳データ
                OnConvertDisplay(string.Format("{0}", "H_M_ENTRYHEAD"));
                this.ExecuteSqlCommand(this.H_M_ENTRYHEADSqlCommand);

                //仕訳原票
                OnConvertDisplay(string.Format("{0}", "H_M_MASTERHEAD"));
                this.ExecuteSqlCommand(this.H_M_MASTERHEADSqlCommand);


                OnConvertDisplay(string.Format("{0}", "H_M_ACCT"));
                this.ExecuteSqlCommand(this.H_M_ACCTSqlCommand);

                OnConvertDisplay(string.Format("{0}", "H_M_AUXACCT"));
                this.ExecuteSqlCommand(this.H_M_AUXACCTSqlCommand);

                OnConvertDisplay(string.Format("{0}", "H_M_BASIC"));
                this.ExecuteSqlCommand(this.H_M_BASICSqlCommand);

                OnConvertDisplay(string.Format("{0}", "H_M_DELAUXACCT"));
                this.ExecuteSqlCommand(this.H_M_DELAUXACCTSqlCommand);

                OnConvertDisplay(string.Format("{0}", "H_M_DELCSTMLEDGER"));
                this.ExecuteSqlCommand(this.H_M_DELCSTMLEDGERSqlCommand);

                OnConvertDisplay(string.Format("{0}", "H_M_PRTLEDGER"));
                this.ExecuteSqlCommand(this.H_M_PRTLEDGERSqlCommand);

                OnConvertDisplay(string.Format("{0}", "H_M_ACCTNMHSTR"));
                this.ExecuteSqlCommand(this.H_M_ACCTNMHSTRSqlCommand);

                OnConvertDisplay(string.Format("{0}", "H_M_AUXACCTNMHSTR"));
                this.ExecuteSqlCommand(this.H_M_AUXACCTNMHSTRSqlCommand);

                OnConvertDisplay(string.Format("{0}", "H_M_DEPHEADHSTR"));
                this.ExecuteSqlCommand(this.H_M_DEPHEADHSTRSqlCommand);

                OnConvertDisplay(string.Format("{0}", "H_M_CSTMLEDGER"));
                this.ExecuteSqlCommand(this.H_M_CSTMLEDGERSqlCommand);

                OnConvertDisplay(string.Format("{0}", "H_M_CDBOOKHSTR"));
                this.ExecuteSqlCommand(this.H_M_CDBOOKHSTRSqlCommand);

                OnConvertDisplay(string.Format("{0}", "H_M_TRANSDATA"));
                this.ExecuteSqlCommand(this.H_M_TRANSDATAsqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_M_MASBALANCEDATA"));
                this.ExecuteSqlCommand(this.F_M_MASBALANCEDATAsqlCommand);

                OnConvertDisplay(string.Format("{0}", "H_M_MASTERHEAD"));
                this.ExecuteSqlCommand(this.H_M_MASTERHEAD201304SqlCommand);

            }
            finally
            {
                //接続を閉じる
                this.destinationSqlConnection.Close();
            }
        }
    }
}

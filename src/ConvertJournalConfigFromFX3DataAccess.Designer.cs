namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
    public class ConvertJournalConfigFromFX3DataAccess : ConvertBaseFromFX3DataAccess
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertJournalConfigFromFX3DataAccess));
            this.F_C_JOURSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_JOURHSTRSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_JOURNOSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_TC_ACCTSYSSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_SUNDRYSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_NEWCORPLAWCNVYMDSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_PRTJBSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_LASTJOURNOBYSYSTEMSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_LASTJOURNOBYUSERSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_LASTNOINPSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_T_NEEDMONITORSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_TC_INPJOURSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_PURTPTNSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_TC_TAXDECLARESqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_DAYBOOKSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_CBACCTSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_ACCTTPTNSqlCommand = new System.Data.SqlClient.SqlCommand();
            // 
            // F_C_JOURSqlCommand
            // 
            this.F_C_JOURSqlCommand.CommandText = "UPDATE\r\n\t$DestinationDB$.dbo.F_C_JOUR\r\nSET\r\n\tIS_VOUNOONLYNUMERIC = (CASE WHEN CPNY.VCHNO_NUMERIC = 1 THEN 1 ELSE 0 END)\r\nFROM\r\n\t$SourceDB$.dbo.CPNYINFO CPNY\r\nWHERE\r\n\tSEQ_CJOUR = 1\r\n ";
            this.F_C_JOURSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_JOURHSTRSqlCommand
            // 
            this.F_C_JOURHSTRSqlCommand.CommandText = "UPDATE\r\n\t$DestinationDB$.dbo.F_C_JOURHSTR\r\nSET\r\n\tTERM_NONJOURHSTR = (\r\n\t\tSELECT CASE WHEN HISTORYTERM > 7 THEN 0 ELSE HISTORYTERM END\r\n\t\tFROM $SourceDB$.dbo.CPNYINFO\r\n\t)\r\nWHERE\r\n\tSEQ_CJOURHSTR = 1\r\n";
            this.F_C_JOURHSTRSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_JOURNOSqlCommand
            // 
            this.F_C_JOURNOSqlCommand.CommandText = resources.GetString("F_C_JOURNOSqlCommand.CommandText");
            this.F_C_JOURNOSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_TC_ACCTSYSSqlCommand
            // 
            this.F_TC_ACCTSYSSqlCommand.CommandText = resources.GetString("F_TC_ACCTSYSSqlCommand.CommandText");
            this.F_TC_ACCTSYSSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_SUNDRYSqlCommand
            // 
            this.F_M_SUNDRYSqlCommand.CommandText = resources.GetString("F_M_SUNDRYSqlCommand.CommandText");
            this.F_M_SUNDRYSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_NEWCORPLAWCNVYMDSqlCommand
            // 
            this.F_M_NEWCORPLAWCNVYMDSqlCommand.CommandText = "UPDATE $DestinationDB$.dbo.F_M_NEWCORPLAWCNVYMD SET YMD_NEWCORPLAWCNV = CPNY.CPLAWUDYMD FROM $SourceDB$.dbo.CPNYINFO CPNY WHERE SEQ_NEWCORPLAWCNVYMD = 1";
            this.F_M_NEWCORPLAWCNVYMDSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_PRTJBSqlCommand
            // 
            this.F_C_PRTJBSqlCommand.CommandText = resources.GetString("F_C_PRTJBSqlCommand.CommandText");
            this.F_C_PRTJBSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_LASTJOURNOBYSYSTEMSqlCommand
            // 
            this.F_M_LASTJOURNOBYSYSTEMSqlCommand.CommandText = resources.GetString("F_M_LASTJOURNOBYSYSTEMSqlCommand.CommandText");
            this.F_M_LASTJOURNOBYSYSTEMSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_LASTJOURNOBYUSERSqlCommand
            // 
            this.F_M_LASTJOURNOBYUSERSqlCommand.CommandText = resources.GetString("F_M_LASTJOURNOBYUSERSqlCommand.CommandText");
            this.F_M_LASTJOURNOBYUSERSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_LASTNOINPSqlCommand
            // 
            this.F_M_LASTNOINPSqlCommand.CommandText = "UPDATE\r\n\t$DestinationDB$.dbo.F_M_LASTNOINP\r\nSET\r\n\tNO_INPLAST = (SELECT ISNULL(MAXRECORDNO, 0) FROM $SourceDB$.dbo.CPNYINFO)\r\nWHERE\r\n\tSEQ_LASTNOINP = 1\r\n";
            this.F_M_LASTNOINPSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_T_NEEDMONITORSqlCommand
            // 
            this.F_T_NEEDMONITORSqlCommand.CommandText = resources.GetString("F_T_NEEDMONITORSqlCommand.CommandText");
            this.F_T_NEEDMONITORSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_TC_INPJOURSqlCommand
            // 
            this.F_TC_INPJOURSqlCommand.CommandText = resources.GetString("F_TC_INPJOURSqlCommand.CommandText");
            this.F_TC_INPJOURSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_PURTPTNSqlCommand
            // 
            this.F_M_PURTPTNSqlCommand.CommandText = "DECLARE @RETURNCODE int\r\nEXECUTE [$DestinationDB$].[dbo].[F_SP_CHGPURTPTN] @RETURNCODE OUTPUT\r\n";
            this.F_M_PURTPTNSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_TC_TAXDECLARESqlCommand
            // 
            this.F_TC_TAXDECLARESqlCommand.CommandText = resources.GetString("F_TC_TAXDECLARESqlCommand.CommandText");
            this.F_TC_TAXDECLARESqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_DAYBOOKSqlCommand
            // 
            this.F_C_DAYBOOKSqlCommand.CommandText = resources.GetString("F_C_DAYBOOKSqlCommand.CommandText");
            this.F_C_DAYBOOKSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_CBACCTSqlCommand
            // 
            this.F_M_CBACCTSqlCommand.CommandText = "INSERT INTO $DestinationDB$.dbo.F_M_CBACCT SELECT ITEMCD AS CD_ACCT FROM $SourceDB$.dbo.ITEMMSTR WHERE CASHIP = 1";
            this.F_M_CBACCTSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_ACCTTPTNSqlCommand
            // 
            this.F_C_ACCTTPTNSqlCommand.CommandText = "UPDATE $DestinationDB$.dbo.F_C_ACCTTPTN SET IS_USEACCTTPTN = ( SELECT CASE WHEN WTAXITEMUSEKND = 0 THEN 0 ELSE 1 END FROM $SourceDB$.dbo.CPNYINFO ) WHERE SEQ_CACCTTPTN = 1";
            this.F_C_ACCTTPTNSqlCommand.Connection = this.destinationSqlConnection;

        }

        #endregion


        #region Fileds

        private System.Data.SqlClient.SqlCommand F_C_JOURSqlCommand;
        private System.Data.SqlClient.SqlCommand F_C_JOURHSTRSqlCommand;
        private System.Data.SqlClient.SqlCommand F_C_JOURNOSqlCommand;
        private System.Data.SqlClient.SqlCommand F_TC_ACCTSYSSqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_SUNDRYSqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_NEWCORPLAWCNVYMDSqlCommand;
        private System.Data.SqlClient.SqlCommand F_C_PRTJBSqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_LASTJOURNOBYSYSTEMSqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_LASTJOURNOBYUSERSqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_LASTNOINPSqlCommand;
        private System.Data.SqlClient.SqlCommand F_T_NEEDMONITORSqlCommand;
        private System.Data.SqlClient.SqlCommand F_TC_INPJOURSqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_PURTPTNSqlCommand;
        private System.Data.SqlClient.SqlCommand F_TC_TAXDECLARESqlCommand;
        private System.Data.SqlClient.SqlCommand F_C_DAYBOOKSqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_CBACCTSqlCommand;
        private System.Data.SqlClient.SqlCommand F_C_ACCTTPTNSqlCommand;

        #endregion


        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConvertJournalConfigFromFX3DataAccess()
        {
            InitializeComponent();

            //データベースのコマンドタイムアウトを設定
            SetCommandTimeout();
        }

        /// <summary>
        /// コンストラクタ(デザイナ表示用)
        /// </summary>
        public ConvertJournalConfigFromFX3DataAccess(System.ComponentModel.IContainer container)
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


        #region ExecConvert

        /// <summary>
        /// ExecConvert
        /// </summary>
        public void ExecConvert()
        {
            //接続文字列を取得
            this.destinationSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetDestinationDBConnectionString();
            //接続を開く
            this.destinationSqlConnection.Open();

            try
            {

                OnConvertDisplay(string.Format("{0}", "F_C_ACCTTPTN"));
                this.ExecuteSqlCommand(this.F_C_ACCTTPTNSqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_C_DAYBOOK"));
                this.ExecuteSqlCommand(this.F_C_DAYBOOKSqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_C_PRTJB"));
                this.ExecuteSqlCommand(this.F_C_PRTJBSqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_C_JOUR"));
                this.ExecuteSqlCommand(this.F_C_JOURSqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_C_JOURHSTR"));
                this.ExecuteSqlCommand(this.F_C_JOURHSTRSqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_C_JOURNO"));
                this.ExecuteSqlCommand(this.F_C_JOURNOSqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_M_LASTJOURNOBYSYSTEM"));
                this.ExecuteSqlCommand(this.F_M_LASTJOURNOBYSYSTEMSqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_M_LASTJOURNOBYUSER"));
                this.ExecuteSqlCommand(this.F_M_LASTJOURNOBYUSERSqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_M_LASTNOINP"));
                this.ExecuteSqlCommand(this.F_M_LASTNOINPSqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_TC_INPJOUR"));
                this.ExecuteSqlCommand(this.F_TC_INPJOURSqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_T_NEEDMONITOR"));
                this.ExecuteSqlCommand(this.F_T_NEEDMONITORSqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_M_PURTPTN"));
                this.ExecuteSqlCommand(this.F_M_PURTPTNSqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_TC_TAXDECLARE"));
                this.ExecuteSqlCommand(this.F_TC_TAXDECLARESqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_M_CBACCT"));
                this.ExecuteSqlCommand(this.F_M_CBACCTSqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_TC_ACCTSYS"));
                this.ExecuteSqlCommand(this.F_TC_ACCTSYSSqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_M_SUNDRY"));
                this.ExecuteSqlCommand(this.F_M_SUNDRYSqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_M_NEWCORPLAWCNVYMD"));
                this.ExecuteSqlCommand(this.F_M_NEWCORPLAWCNVYMDSqlCommand);

            }
            finally
            {
                //接続を閉じる
                this.destinationSqlConnection.Close();
            }
        }

        #endregion

    }
}

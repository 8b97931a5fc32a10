#pragma warning disable 1591

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
    public class ConvertMonthlyReportFromFX3DataAccess : ConvertBaseFromFX3DataAccess
    {

        private System.ComponentModel.IContainer components;

        private System.Data.SqlClient.SqlCommand F_B_IMPBALDEPOSITsqlCommand;

        private System.Data.SqlClient.SqlCommand F_B_IMPBALLOANsqlCommand;

        private System.Data.SqlClient.SqlCommand F_M_MONTHLYCHECKREPORTsqlCommand;

        private System.Data.SqlClient.SqlCommand F_M_MONTHLYCHECKMAINBALsqlCommand;

        private System.Data.SqlClient.SqlCommand F_M_MONTHLYCHECKBALJOURsqlCommand;

        private System.Data.SqlClient.SqlCommand F_T_JOURHSTR4AUDITsqlCommand;

        private System.Data.SqlClient.SqlCommand F_M_MAINBALsqlCommand;

        private System.Data.SqlClient.SqlCommand F_M_IMPBALsqlCommand;

        private System.Data.SqlClient.SqlCommand F_M_IMPBALACCTsqlCommand;

        private System.Data.SqlClient.SqlCommand F_M_IMPTRADEsqlCommand;

        private System.Data.SqlClient.SqlCommand F_B_IMPBALRECEIVEPAYsqlCommand;

        private System.Data.SqlClient.SqlCommand F_B_IMPBALLOANNOTEsqlCommand;

        private System.Data.SqlClient.SqlCommand F_R_IMPBALDEPOSIT2JOURHEADsqlCommand;

        private System.Data.SqlClient.SqlCommand F_R_IMPBALLOAN2JOURHEADsqlCommand;

        private System.Data.SqlClient.SqlCommand F_M_MONTHLYCHECKIMPTRADEsqlCommand;

        private System.Data.SqlClient.SqlCommand F_T_JOURHSTR4MONTHLYCHECKREPORTsqlCommand;

        private System.Data.SqlClient.SqlCommand F_M_PRINTREPORTsqlCommand;

        private System.Data.SqlClient.SqlCommand F_M_MAINBALACCTsqlCommand;

        /// <summary>
        /// 変換用コンストラクタ
        /// </summary>
        public ConvertMonthlyReportFromFX3DataAccess() :
            base()
        {
            //設計サポートに必要です。
            InitializeComponent();
            SetCommandTimeout();
        }

        /// <summary>
        /// 変換用コンストラクタ(<paramref name="container"/>は自動でコンポーネントになります。)
        /// </summary>

        public ConvertMonthlyReportFromFX3DataAccess(System.ComponentModel.IContainer container) :
            base()
        {
            container.Add(this);

            //設計サポートに必要です。
            InitializeComponent();
            SetCommandTimeout();
        }

        /// <summary>
        /// 変換実行処理
        /// </summary>
        public void ExecConvert()
        {
            //接続設定
            this.destinationSqlConnection.ConnectionString =
                ConvertDBConnectionInfo.GetDestinationDBConnectionString();

            this.destinationSqlConnection.Open();

            try
            {

                //更正順にコマンドを実行
                OnConvertDisplay(string.Format("{0}", "F_M_IMPBAL"));
                ExecuteSqlCommand(this.F_M_IMPBALsqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_M_IMPBALACCT"));
                ExecuteSqlCommand(this.F_M_IMPBALACCTsqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_M_MAINBAL"));
                ExecuteSqlCommand(this.F_M_MAINBALsqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_M_MAINBALACCT"));
                ExecuteSqlCommand(this.F_M_MAINBALACCTsqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_M_IMPTRADE"));
                ExecuteSqlCommand(this.F_M_IMPTRADEsqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_M_PRINTREPORT"));
                ExecuteSqlCommand(this.F_M_PRINTREPORTsqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_B_IMPBALRECEIVEPAY"));
                ExecuteSqlCommand(this.F_B_IMPBALRECEIVEPAYsqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_B_IMPBALDEPOSIT"));
                ExecuteSqlCommand(this.F_B_IMPBALDEPOSITsqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_B_IMPBALLOAN"));
                ExecuteSqlCommand(this.F_B_IMPBALLOANsqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_B_IMPBALLOANNOTE"));
                ExecuteSqlCommand(this.F_B_IMPBALLOANNOTEsqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_R_IMPBALDEPOSIT2JOURHEAD"));
                ExecuteSqlCommand(this.F_R_IMPBALDEPOSIT2JOURHEADsqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_R_IMPBALLOAN2JOURHEAD"));
                ExecuteSqlCommand(this.F_R_IMPBALLOAN2JOURHEADsqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_M_MONTHLYCHECKREPORT"));
                ExecuteSqlCommand(this.F_M_MONTHLYCHECKREPORTsqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_M_MONTHLYCHECKMAINBAL"));
                ExecuteSqlCommand(this.F_M_MONTHLYCHECKMAINBALsqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_M_MONTHLYCHECKBALJOUR"));
                ExecuteSqlCommand(this.F_M_MONTHLYCHECKBALJOURsqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_M_MONTHLYCHECKIMPTRADE"));
                ExecuteSqlCommand(this.F_M_MONTHLYCHECKIMPTRADEsqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_T_JOURHSTR4MONTHLYCHECKREPORT"));
                ExecuteSqlCommand(this.F_T_JOURHSTR4MONTHLYCHECKREPORTsqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_T_JOURHSTR4AUDIT"));
                ExecuteSqlCommand(this.F_T_JOURHSTR4AUDITsqlCommand);
            }
            finally
            {
                this.destinationSqlConnection.Close();
            }

        }


        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertMonthlyReportFromFX3DataAccess));
            this.F_B_IMPBALDEPOSITsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_B_IMPBALLOANsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_MONTHLYCHECKREPORTsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_MONTHLYCHECKMAINBALsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_MONTHLYCHECKBALJOURsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_T_JOURHSTR4AUDITsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_MAINBALsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_IMPBALsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_IMPBALACCTsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_IMPTRADEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_B_IMPBALRECEIVEPAYsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_B_IMPBALLOANNOTEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_R_IMPBALDEPOSIT2JOURHEADsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_R_IMPBALLOAN2JOURHEADsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_MONTHLYCHECKIMPTRADEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_T_JOURHSTR4MONTHLYCHECKREPORTsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_PRINTREPORTsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_MAINBALACCTsqlCommand = new System.Data.SqlClient.SqlCommand();
            // 
            // F_B_IMPBALDEPOSITsqlCommand
            // 

            // F_B_IMPBALDEPOSITsqlCommand.CommandText
            this.F_B_IMPBALDEPOSITsqlCommand.CommandText = resources.GetString("F_B_IMPBALDEPOSITsqlCommand.CommandText");
            // F_B_IMPBALDEPOSITsqlCommand.Connection
            this.F_B_IMPBALDEPOSITsqlCommand.Connection = this.destinationSqlConnection;

            // 
            // F_B_IMPBALLOANsqlCommand
            // 

            // F_B_IMPBALLOANsqlCommand.CommandText
            this.F_B_IMPBALLOANsqlCommand.CommandText = resources.GetString("F_B_IMPBALLOANsqlCommand.CommandText");
            // F_B_IMPBALLOANsqlCommand.Connection
            this.F_B_IMPBALLOANsqlCommand.Connection = this.destinationSqlConnection;

            // 
            // F_M_MONTHLYCHECKREPORTsqlCommand
            // 

            // F_M_MONTHLYCHECKREPORTsqlCommand.CommandText
            this.F_M_MONTHLYCHECKREPORTsqlCommand.CommandText = resources.GetString("F_M_MONTHLYCHECKREPORTsqlCommand.CommandText");
            // F_M_MONTHLYCHECKREPORTsqlCommand.Connection
            this.F_M_MONTHLYCHECKREPORTsqlCommand.Connection = this.destinationSqlConnection;

            // 
            // F_M_MONTHLYCHECKMAINBALsqlCommand
            // 

            // F_M_MONTHLYCHECKMAINBALsqlCommand.CommandText
            this.F_M_MONTHLYCHECKMAINBALsqlCommand.CommandText = resources.GetString("F_M_MONTHLYCHECKMAINBALsqlCommand.CommandText");
            // F_M_MONTHLYCHECKMAINBALsqlCommand.Connection
            this.F_M_MONTHLYCHECKMAINBALsqlCommand.Connection = this.destinationSqlConnection;

            // 
            // F_M_MONTHLYCHECKBALJOURsqlCommand
            // 

            // F_M_MONTHLYCHECKBALJOURsqlCommand.CommandText
            this.F_M_MONTHLYCHECKBALJOURsqlCommand.CommandText = resources.GetString("F_M_MONTHLYCHECKBALJOURsqlCommand.CommandText");
            // F_M_MONTHLYCHECKBALJOURsqlCommand.Connection
            this.F_M_MONTHLYCHECKBALJOURsqlCommand.Connection = this.destinationSqlConnection;

            // 
            // F_T_JOURHSTR4AUDITsqlCommand
            // 

            // F_T_JOURHSTR4AUDITsqlCommand.CommandText
            this.F_T_JOURHSTR4AUDITsqlCommand.CommandText = resources.GetString("F_T_JOURHSTR4AUDITsqlCommand.CommandText");
            // F_T_JOURHSTR4AUDITsqlCommand.Connection
            this.F_T_JOURHSTR4AUDITsqlCommand.Connection = this.destinationSqlConnection;

            // 
            // F_M_MAINBALsqlCommand
            // 

            // F_M_MAINBALsqlCommand.CommandText
            this.F_M_MAINBALsqlCommand.CommandText = resources.GetString("F_M_MAINBALsqlCommand.CommandText");
            // F_M_MAINBALsqlCommand.Connection
            this.F_M_MAINBALsqlCommand.Connection = this.destinationSqlConnection;

            // 
            // F_M_IMPBALsqlCommand
            // 

            // F_M_IMPBALsqlCommand.CommandText
            this.F_M_IMPBALsqlCommand.CommandText = resources.GetString("F_M_IMPBALsqlCommand.CommandText");
            // F_M_IMPBALsqlCommand.Connection
            this.F_M_IMPBALsqlCommand.Connection = this.destinationSqlConnection;

            // 
            // F_M_IMPBALACCTsqlCommand
            // 

            // F_M_IMPBALACCTsqlCommand.CommandText
            this.F_M_IMPBALACCTsqlCommand.CommandText = resources.GetString("F_M_IMPBALACCTsqlCommand.CommandText");
            // F_M_IMPBALACCTsqlCommand.Connection
            this.F_M_IMPBALACCTsqlCommand.Connection = this.destinationSqlConnection;

            // 
            // F_M_IMPTRADEsqlCommand
            // 

            // F_M_IMPTRADEsqlCommand.CommandText
            this.F_M_IMPTRADEsqlCommand.CommandText = resources.GetString("F_M_IMPTRADEsqlCommand.CommandText");
            // F_M_IMPTRADEsqlCommand.Connection
            this.F_M_IMPTRADEsqlCommand.Connection = this.destinationSqlConnection;

            // 
            // F_B_IMPBALRECEIVEPAYsqlCommand
            // 

            // F_B_IMPBALRECEIVEPAYsqlCommand.CommandText
            this.F_B_IMPBALRECEIVEPAYsqlCommand.CommandText = resources.GetString("F_B_IMPBALRECEIVEPAYsqlCommand.CommandText");
            // F_B_IMPBALRECEIVEPAYsqlCommand.Connection
            this.F_B_IMPBALRECEIVEPAYsqlCommand.Connection = this.destinationSqlConnection;

            // 
            // F_B_IMPBALLOANNOTEsqlCommand
            // 

            // F_B_IMPBALLOANNOTEsqlCommand.CommandText
            this.F_B_IMPBALLOANNOTEsqlCommand.CommandText = resources.GetString("F_B_IMPBALLOANNOTEsqlCommand.CommandText");
            // F_B_IMPBALLOANNOTEsqlCommand.Connection
            this.F_B_IMPBALLOANNOTEsqlCommand.Connection = this.destinationSqlConnection;

            // 
            // F_R_IMPBALDEPOSIT2JOURHEADsqlCommand
            // 

            // F_R_IMPBALDEPOSIT2JOURHEADsqlCommand.CommandText
            this.F_R_IMPBALDEPOSIT2JOURHEADsqlCommand.CommandText = resources.GetString("F_R_IMPBALDEPOSIT2JOURHEADsqlCommand.CommandText");
            // F_R_IMPBALDEPOSIT2JOURHEADsqlCommand.Connection
            this.F_R_IMPBALDEPOSIT2JOURHEADsqlCommand.Connection = this.destinationSqlConnection;

            // 
            // F_R_IMPBALLOAN2JOURHEADsqlCommand
            // 

            // F_R_IMPBALLOAN2JOURHEADsqlCommand.CommandText
            this.F_R_IMPBALLOAN2JOURHEADsqlCommand.CommandText = resources.GetString("F_R_IMPBALLOAN2JOURHEADsqlCommand.CommandText");
            // F_R_IMPBALLOAN2JOURHEADsqlCommand.Connection
            this.F_R_IMPBALLOAN2JOURHEADsqlCommand.Connection = this.destinationSqlConnection;

            // 
            // F_M_MONTHLYCHECKIMPTRADEsqlCommand
            // 

            // F_M_MONTHLYCHECKIMPTRADEsqlCommand.CommandText
            this.F_M_MONTHLYCHECKIMPTRADEsqlCommand.CommandText = resources.GetString("F_M_MONTHLYCHECKIMPTRADEsqlCommand.CommandText");
            // F_M_MONTHLYCHECKIMPTRADEsqlCommand.Connection
            this.F_M_MONTHLYCHECKIMPTRADEsqlCommand.Connection = this.destinationSqlConnection;

            // 
            // F_T_JOURHSTR4MONTHLYCHECKREPORTsqlCommand
            // 

            // F_T_JOURHSTR4MONTHLYCHECKREPORTsqlCommand.CommandText
            this.F_T_JOURHSTR4MONTHLYCHECKREPORTsqlCommand.CommandText = resources.GetString("F_T_JOURHSTR4MONTHLYCHECKREPORTsqlCommand.CommandText");
            // F_T_JOURHSTR4MONTHLYCHECKREPORTsqlCommand.Connection
            this.F_T_JOURHSTR4MONTHLYCHECKREPORTsqlCommand.Connection = this.destinationSqlConnection;

            // 
            // F_M_PRINTREPORTsqlCommand
            // 

            // F_M_PRINTREPORTsqlCommand.CommandText
            this.F_M_PRINTREPORTsqlCommand.CommandText = resources.GetString("F_M_PRINTREPORTsqlCommand.CommandText");
            // F_M_PRINTREPORTsqlCommand.Connection
            this.F_M_PRINTREPORTsqlCommand.Connection = this.destinationSqlConnection;

            // 
            // F_M_MAINBALACCTsqlCommand
            // 

            // F_M_MAINBALACCTsqlCommand.CommandText
            this.F_M_MAINBALACCTsqlCommand.CommandText = resources.GetString("F_M_MAINBALACCTsqlCommand.CommandText");
            // F_M_MAINBALACCTsqlCommand.Connection
            this.F_M_MAINBALACCTsqlCommand.Connection = this.destinationSqlConnection;

        }
    }

}
#pragma warning restore 1591

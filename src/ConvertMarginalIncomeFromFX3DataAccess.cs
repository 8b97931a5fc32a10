/*
 * Copies and derives marginal-income data from a source database into a destination database by
 * running a fixed sequence of SQL commands. InitializeComponent builds every command, taking its
 * text from a literal or from the class's resources, and binds each one to the inherited
 * destinationSqlConnection. ExecConvert and ExecConvertSince201304 each open that connection,
 * announce each step through OnConvertDisplay, run it with ExecuteSqlCommand, and close the
 * connection in a finally block. The two entry points share their step order and most of their
 * commands, and differ only in four steps.
 */
namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3 {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;

    public class ConvertMarginalIncomeFromFX3DataAccess : ConvertBaseFromFX3DataAccess {
        /// <summary>
        /// Checked in Dispose; no shown code assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Sets ACCTRATE from ITEMMSTR.FIXRATE wherever CD_ACCT_FROM equals an ITEMCD other than 0;
        /// rows with no match keep their rate.
        /// </summary>
        private System.Data.SqlClient.SqlCommand F_R_ACCT2VARCOSTSqlCommand;
        /// <summary>
        /// This one and F_M_MISqlCommand, F_R_ACCT2MISqlCommand and F_R_JOURSLIP2MISqlCommand run
        /// only in ExecConvert; the 201304 commands replace them in ExecConvertSince201304.
        /// </summary>
        private System.Data.SqlClient.SqlCommand F_M_EXCPTNMIACCTDISPsqlCommand;
        private System.Data.SqlClient.SqlCommand F_T_MIALCsqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_MATRIXRATEsqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_EXCPTNMIACCTDISP201304sqlCommand;
        private System.Data.SqlClient.SqlCommand F_R_JOURSLIP2MI201304SqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_MI201304SqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_MATRIXCMNTsqlCommand;
        /// <summary>
        /// Empties F_R_ALCDEP2DEP, then writes one row per CLSSMSTR.CLSSCD, each paired with '000'.
        /// </summary>
        private System.Data.SqlClient.SqlCommand F_R_ALCDEP2DEPsqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_TRANSFERACCTMIsqlCommand;
        private System.Data.SqlClient.SqlCommand F_C_MISqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_MISqlCommand;
        /// <summary>
        /// Empties F_M_ALCDEP and leaves the single row ('000', 1).
        /// </summary>
        private System.Data.SqlClient.SqlCommand F_M_ALCDEPsqlCommand;
        /// <summary>
        /// Despite its name, appends the PROCDATE of every DATEMSTR row with HOLIDAYKND = 1 to
        /// F_M_HOLIDAY.
        /// </summary>
        private System.Data.SqlClient.SqlCommand F_M_MIDAILYSALESsqlCommand;
        private System.Data.SqlClient.SqlCommand HAIFTTALUpdateSqlCommand;
        private System.Data.SqlClient.SqlCommand F_R_ACCT2MI201304SqlCommand;
        private System.Data.SqlClient.SqlCommand F_R_ACCT2MISqlCommand;
        private System.Data.SqlClient.SqlCommand F_R_JOURSLIP2MISqlCommand;
        public ConvertMarginalIncomeFromFX3DataAccess() {
            this.InitializeComponent();
            // Runs after InitializeComponent, once the commands and their connection exist.
            SetCommandTimeout();
        }

        /// <summary>
        /// This constructor will allow a container to add it self to the client form
        /// </summary>
        /// <param name="container">The form it is attaching to</param>
        public ConvertMarginalIncomeFromFX3DataAccess(System.ComponentModel.IContainer container) {
            // This call is required by the Windows.Forms Designer.
            container.Add(this);
            this.InitializeComponent();
            SetCommandTimeout();
        }

        public void ExecConvert() {
            // The connection string is assigned on every call and must be set before Open.
            // SqlConnection throws if the string is changed or Open is called while the connection
            // is already open, so two runs on one instance must not overlap.
            this.destinationSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetDestinationDBConnectionString();
            this.destinationSqlConnection.Open();

            try {
                // The step name is shown before its command runs. If the command throws, the last
                // name shown is the failing step. The remaining steps are skipped, and the steps
                // already run are not undone by this method.
                OnConvertDisplay(String.Format("{0}", "HAIFTTALUpdate"));
                ExecuteSqlCommand(this.HAIFTTALUpdateSqlCommand);
            
                OnConvertDisplay(String.Format("{0}", "F_C_MI"));
                ExecuteSqlCommand(this.F_C_MISqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_M_MI"));
                ExecuteSqlCommand(this.F_M_MISqlCommand);

				OnConvertDisplay(String.Format("{0}", "F_R_ACCT2MI"));
                ExecuteSqlCommand(this.F_R_ACCT2MISqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_R_ACCT2VARCOST"));
                ExecuteSqlCommand(this.F_R_ACCT2VARCOSTSqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_M_TRANSFERACCTMI"));
                ExecuteSqlCommand(this.F_M_TRANSFERACCTMIsqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_R_JOURSLIP2MI"));
                ExecuteSqlCommand(this.F_R_JOURSLIP2MISqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_M_EXCPTNMIACCTDISP"));
                ExecuteSqlCommand(this.F_M_EXCPTNMIACCTDISPsqlCommand);

                // F_M_ALCDEP runs before F_R_ALCDEP2DEP, so '000' is already in F_M_ALCDEP when
                // the mapping rows that carry it are written.
                OnConvertDisplay(String.Format("{0}", "F_M_ALCDEP"));
                ExecuteSqlCommand(this.F_M_ALCDEPsqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_R_ALCDEP2DEP"));
                ExecuteSqlCommand(this.F_R_ALCDEP2DEPsqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_T_MIALC"));
                ExecuteSqlCommand(this.F_T_MIALCsqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_M_MIDAILYSALES"));
                ExecuteSqlCommand(this.F_M_MIDAILYSALESsqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_M_MATRIXCMNT"));
                ExecuteSqlCommand(this.F_M_MATRIXCMNTsqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_M_MATRIXRATE"));
                ExecuteSqlCommand(this.F_M_MATRIXRATEsqlCommand);
            
            }
            finally {
                // Runs on success and on failure, so the connection never stays open after this
                // method. Any exception still propagates to the caller.
                this.destinationSqlConnection.Close();
            }
        }

        /// <summary>
        /// Follows the same step order as ExecConvert, but uses the 201304 commands for the F_M_MI,
        /// F_R_ACCT2MI, F_R_JOURSLIP2MI and F_M_EXCPTNMIACCTDISP steps. The displayed step names
        /// are the same in both methods, so progress messages do not show which variant ran.
        /// </summary>
        public void ExecConvertSince201304() {
            this.destinationSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetDestinationDBConnectionString();
            this.destinationSqlConnection.Open();

            try {
                OnConvertDisplay(String.Format("{0}", "HAIFTTALUpdate"));
                ExecuteSqlCommand(this.HAIFTTALUpdateSqlCommand);
            
                OnConvertDisplay(String.Format("{0}", "F_C_MI"));
                ExecuteSqlCommand(this.F_C_MISqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_M_MI"));
                ExecuteSqlCommand(this.F_M_MI201304SqlCommand);

				OnConvertDisplay(String.Format("{0}", "F_R_ACCT2MI"));
                ExecuteSqlCommand(this.F_R_ACCT2MI201304SqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_R_ACCT2VARCOST"));
                ExecuteSqlCommand(this.F_R_ACCT2VARCOSTSqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_M_TRANSFERACCTMI"));
                ExecuteSqlCommand(this.F_M_TRANSFERACCTMIsqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_R_JOURSLIP2MI"));
                ExecuteSqlCommand(this.F_R_JOURSLIP2MI201304SqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_M_EXCPTNMIACCTDISP"));
                ExecuteSqlCommand(this.F_M_EXCPTNMIACCTDISP201304sqlCommand);
                            
                OnConvertDisplay(String.Format("{0}", "F_M_ALCDEP"));
                ExecuteSqlCommand(this.F_M_ALCDEPsqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_R_ALCDEP2DEP"));
                ExecuteSqlCommand(this.F_R_ALCDEP2DEPsqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_T_MIALC"));
                ExecuteSqlCommand(this.F_T_MIALCsqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_M_MIDAILYSALES"));
                ExecuteSqlCommand(this.F_M_MIDAILYSALESsqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_M_MATRIXCMNT"));
                ExecuteSqlCommand(this.F_M_MATRIXCMNTsqlCommand);

                OnConvertDisplay(String.Format("{0}", "F_M_MATRIXRATE"));
                ExecuteSqlCommand(this.F_M_MATRIXRATEsqlCommand);
            
            }
            finally {
                this.destinationSqlConnection.Close();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The components are released only on an explicit dispose, not from a finalizer. A
            // null container is skipped. base.Dispose runs in every case.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertMarginalIncomeFromFX3DataAccess));
            this.F_R_ACCT2VARCOSTSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_EXCPTNMIACCTDISPsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_T_MIALCsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_MATRIXRATEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_EXCPTNMIACCTDISP201304sqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_R_JOURSLIP2MI201304SqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_MI201304SqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_MATRIXCMNTsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_R_ALCDEP2DEPsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_TRANSFERACCTMIsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_MISqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_MISqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_ALCDEPsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_MIDAILYSALESsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.HAIFTTALUpdateSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_R_ACCT2MI201304SqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_R_ACCT2MISqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_R_JOURSLIP2MISqlCommand = new System.Data.SqlClient.SqlCommand();
            // 
            // F_R_ACCT2VARCOSTSqlCommand
            // 
            this.F_R_ACCT2VARCOSTSqlCommand.CommandText = "UPDATE\r\n\t$DestinationDB$.dbo.F_R_ACCT2VARCOST\r\nSET\r\n\tACCTRATE = IT.FIXRATE\r\nFROM" +
                "\r\n\t$SourceDB$.dbo.ITEMMSTR IT\r\nWHERE\r\n\tF_R_ACCT2VARCOST.CD_ACCT_FROM = IT.ITEMCD" +
                " AND\r\n\tIT.ITEMCD <> 0\r\n   ";
            this.F_R_ACCT2VARCOSTSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_EXCPTNMIACCTDISPsqlCommand
            // 
            this.F_M_EXCPTNMIACCTDISPsqlCommand.CommandText = resources.GetString("F_M_EXCPTNMIACCTDISPsqlCommand.CommandText");
            this.F_M_EXCPTNMIACCTDISPsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_T_MIALCsqlCommand
            // 
            this.F_T_MIALCsqlCommand.CommandText = resources.GetString("F_T_MIALCsqlCommand.CommandText");
            this.F_T_MIALCsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_MATRIXRATEsqlCommand
            // 
            this.F_M_MATRIXRATEsqlCommand.CommandText = resources.GetString("F_M_MATRIXRATEsqlCommand.CommandText");
            this.F_M_MATRIXRATEsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_EXCPTNMIACCTDISP201304sqlCommand
            // 
            this.F_M_EXCPTNMIACCTDISP201304sqlCommand.CommandText = resources.GetString("F_M_EXCPTNMIACCTDISP201304sqlCommand.CommandText");
            this.F_M_EXCPTNMIACCTDISP201304sqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_R_JOURSLIP2MI201304SqlCommand
            // 
            this.F_R_JOURSLIP2MI201304SqlCommand.CommandText = resources.GetString("F_R_JOURSLIP2MI201304SqlCommand.CommandText");
            this.F_R_JOURSLIP2MI201304SqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_MI201304SqlCommand
            // 
            this.F_M_MI201304SqlCommand.CommandText = resources.GetString("F_M_MI201304SqlCommand.CommandText");
            this.F_M_MI201304SqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_MATRIXCMNTsqlCommand
            // 
            this.F_M_MATRIXCMNTsqlCommand.CommandText = resources.GetString("F_M_MATRIXCMNTsqlCommand.CommandText");
            this.F_M_MATRIXCMNTsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_R_ALCDEP2DEPsqlCommand
            // 
            this.F_R_ALCDEP2DEPsqlCommand.CommandText = "DELETE FROM $DestinationDB$ .dbo.F_R_ALCDEP2DEP\r\nINSERT INTO $DestinationDB$ .db" +
                "o.F_R_ALCDEP2DEP\r\nSELECT            CLSSCD, \'000\'\r\nFROM              $SourceDB" +
                "$ .dbo.CLSSMSTR";
            this.F_R_ALCDEP2DEPsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_TRANSFERACCTMIsqlCommand
            // 
            this.F_M_TRANSFERACCTMIsqlCommand.CommandText = resources.GetString("F_M_TRANSFERACCTMIsqlCommand.CommandText");
            this.F_M_TRANSFERACCTMIsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_MISqlCommand
            // 
            this.F_C_MISqlCommand.CommandText = resources.GetString("F_C_MISqlCommand.CommandText");
            this.F_C_MISqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_MISqlCommand
            // 
            this.F_M_MISqlCommand.CommandText = resources.GetString("F_M_MISqlCommand.CommandText");
            this.F_M_MISqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_ALCDEPsqlCommand
            // 
            this.F_M_ALCDEPsqlCommand.CommandText = "DELETE FROM $DestinationDB$ .dbo.F_M_ALCDEP\r\nINSERT INTO $DestinationDB$ .dbo." +
                "F_M_ALCDEP\r\nVALUES  (\'000\',  1 ) ";
            this.F_M_ALCDEPsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_MIDAILYSALESsqlCommand
            // 
            this.F_M_MIDAILYSALESsqlCommand.CommandText = "INSERT INTO $DestinationDB$.dbo.F_M_HOLIDAY\r\n SELECT PROCDATE FROM $SourceDB$.db" +
                "o.DATEMSTR WHERE HOLIDAYKND=1";
            this.F_M_MIDAILYSALESsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // HAIFTTALUpdateSqlCommand
            // 
            this.HAIFTTALUpdateSqlCommand.CommandText = resources.GetString("HAIFTTALUpdateSqlCommand.CommandText");
            this.HAIFTTALUpdateSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_R_ACCT2MI201304SqlCommand
            //
            this.F_R_ACCT2MI201304SqlCommand.CommandText = resources.GetString("F_R_ACCT2MI201304SqlCommand.CommandText");
            this.F_R_ACCT2MI201304SqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_R_ACCT2MISqlCommand
            // 
            this.F_R_ACCT2MISqlCommand.CommandText = resources.GetString("F_R_ACCT2MISqlCommand.CommandText");
            this.F_R_ACCT2MISqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_R_JOURSLIP2MISqlCommand
            // 
            this.F_R_JOURSLIP2MISqlCommand.CommandText = resources.GetString("F_R_JOURSLIP2MISqlCommand.CommandText");
            this.F_R_JOURSLIP2MISqlCommand.Connection = this.destinationSqlConnection;
        }

        #endregion
    }
}

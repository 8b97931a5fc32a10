/*
 * Copies simulation data from a source database into destination tables by running a fixed
 * sequence of SQL commands over one shared connection. InitializeComponent builds each SqlCommand,
 * taking its text inline or from the class resources, and binds it to the inherited
 * destinationSqlConnection; each constructor then calls SetCommandTimeout. ExecConvert opens that
 * connection, reports each step name through OnConvertDisplay, runs the step with
 * ExecuteSqlCommand, and closes the connection in a finally block. Step order matters, because the
 * delete and update steps act on tables that earlier steps have already written.
 */
namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3 {
    using System.Data;
    using System.Data.SqlClient;
    
    
    /// <summary>
    ///試算表仕訳集計明細ファイル（F_M_SETTLESIMULATE）予算科目別仕訳集計ファイル（F_M_SETTLEAMTSIMULATE）
    ///試算表干拓明細ファイル（F_M_SABSIMULATE）干拓予定科目別集計ファイル（F_M_SABAMTSIMULATE）
    ///試算表経理財務明細ファイル
    ///試算表税目別制度科目別集計明細ファイル
    ///試算表制度科目別集計明細ファイル
    ///試算表制度科目別集計ファイル（F_M_INCOMEAMTSIMULATE）
    ///</summary>
    public class ConvertSimulationFromFX3DataAccess : SELROTEC.ACSystem.Fxn.FxnConvertFromFX3.ConvertBaseFromFX3DataAccess {
        
        /// <summary>
        /// Container whose components Dispose releases when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        private System.Data.SqlClient.SqlCommand F_M_SETTLEAMNTSIMULATEsqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_M_SABSIMULATEsqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_M_SABAMNTSIMULATEsqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_M_INCOMEAMNTSIMULATEsqlCommand;
        
        /// <summary>
        /// The commands with 201207 in their names run as a later group in ExecConvert, after the
        /// base F_M_ and F_C_ steps.
        /// </summary>
        private System.Data.SqlClient.SqlCommand F_C_BUTXSIMULATE201207sqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_C_DSPMSGBUTXSIMULATE201207sqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_C_CNVTXRATESIMULATE201207sqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_M_SETTLESIMULATEsqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_C_TXRATESIMULATEsqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_C_PCGTXSIMULATEsqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_M_TXPAYSIMULATEsqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_M_INCOMNMSIMULATEsqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_C_CPTXSIMULATEsqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_C_BUTXSIMULATEsqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_C_MCPTXSIMULATEsqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_M_TXPAYAMNTSIMULATEsqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_C_SPLCCPTXSIMURATE201207sqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_C_CNVCPTXSIMULATE201207sqlCommand;
        
        /// <summary>
        /// Reads the right-trimmed DATAVERSION from the source CLNTMSTR table; unlike the other
        /// commands it is a query, and it is not part of the ExecConvert sequence.
        /// </summary>
        private System.Data.SqlClient.SqlCommand GetDelphiDataVersion;
        
        /// <summary>
        /// Deletes F_M_SETTLESIMULATE rows whose CAT_CALCFORECAST is 2 or 4, keeping rows whose
        /// CD_BDGT is '999'; rows with a NULL CD_BDGT also stay, since NULL &lt;&gt; '999' is not
        /// true in SQL.
        /// </summary>
        private System.Data.SqlClient.SqlCommand Del_F_M_SETTLESIMULATEsqlCommand;
        
        private System.Data.SqlClient.SqlCommand Del_F_M_SETTLEAMNTSIMULATEsqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_C_CNVBUTXSIMULATEsqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_C_CNVSPLCCPTXSIMULATEsqlCommand;
        
        /// <summary>
        /// The 201606 commands run last in ExecConvert, after the CNV steps.
        /// </summary>
        private System.Data.SqlClient.SqlCommand F_C_CNVCPTXSIMULATE201606sqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_C_CNVTXRATESIMULATE201606sqlCommand;
        
        /// <summary>
        /// InitializeComponent runs first, so the command fields already exist when
        /// SetCommandTimeout is called.
        /// </summary>
        public ConvertSimulationFromFX3DataAccess() {
            this.InitializeComponent();
            this.SetCommandTimeout();
        }
        
        /// <summary>
        /// Adds this component to the container before initialising, so the container can later
        /// dispose it; a null container throws before any command is built.
        /// </summary>
        public ConvertSimulationFromFX3DataAccess(System.ComponentModel.IContainer container) {
            container.Add(this);
            this.InitializeComponent();
            this.SetCommandTimeout();
        }
        
        /// <summary>
        /// This method opens no transaction of its own, so if a step throws, the remaining steps
        /// are skipped, steps already run stay applied, and the exception propagates after the
        /// connection is closed.
        /// </summary>
        public void ExecConvert() {
            // SqlConnection accepts a new connection string only while closed, so this call relies
            // on the finally block below having closed the connection after the previous run.
            this.destinationSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetDestinationDBConnectionString();
            this.destinationSqlConnection.Open();
            try {
                // Each name is reported before its command runs, so after a failure the last
                // message names the step that failed.
                this.OnConvertDisplay(string.Format("{0}", "F_M_SETTLESIMULATE"));
                this.ExecuteSqlCommand(this.F_M_SETTLESIMULATEsqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_M_SETTLEAMNTSIMULATE"));
                this.ExecuteSqlCommand(this.F_M_SETTLEAMNTSIMULATEsqlCommand);
                // Both deletes run only after both F_M_SETTLE steps, so they act on what those
                // steps wrote, and the amount table is cleared before F_M_SETTLESIMULATE.
                this.OnConvertDisplay(string.Format("{0}", "Del_F_M_SETTLEAMNTSIMULATE"));
                this.ExecuteSqlCommand(this.Del_F_M_SETTLEAMNTSIMULATEsqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "Del_F_M_SETTLESIMULATE"));
                this.ExecuteSqlCommand(this.Del_F_M_SETTLESIMULATEsqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_M_SABSIMULATE"));
                // Inserts one row per source SMBSDATA row with PROCYM as YM_PROC; a CALCCD of 'Y1'
                // gives CAT_CALCFORECAST 1, and any other value, NULL included, gives 2.
                this.ExecuteSqlCommand(this.F_M_SABSIMULATEsqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_M_SABAMNTSIMULATE"));
                this.ExecuteSqlCommand(this.F_M_SABAMNTSIMULATEsqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_M_INCOMEAMNTSIMULATE"));
                this.ExecuteSqlCommand(this.F_M_INCOMEAMNTSIMULATEsqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_M_INCOMNMSIMULATE"));
                this.ExecuteSqlCommand(this.F_M_INCOMNMSIMULATEsqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_C_TXRATESIMULATE"));
                this.ExecuteSqlCommand(this.F_C_TXRATESIMULATEsqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_C_CPTXSIMULATE"));
                this.ExecuteSqlCommand(this.F_C_CPTXSIMULATEsqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_C_BUTXSIMULATE"));
                this.ExecuteSqlCommand(this.F_C_BUTXSIMULATEsqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_C_PCGTXSIMULATE"));
                this.ExecuteSqlCommand(this.F_C_PCGTXSIMULATEsqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_C_MCPTXSIMULATE"));
                this.ExecuteSqlCommand(this.F_C_MCPTXSIMULATEsqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_M_TXPAYSIMULATE"));
                this.ExecuteSqlCommand(this.F_M_TXPAYSIMULATEsqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_M_TXPAYAMNTSIMULATE"));
                this.ExecuteSqlCommand(this.F_M_TXPAYAMNTSIMULATEsqlCommand);
                // This step is labelled with the base table name but runs the 201207 command, so
                // the progress text does not always match the command field.
                this.OnConvertDisplay(string.Format("{0}", "F_C_BUTXSIMULATE"));
                this.ExecuteSqlCommand(this.F_C_BUTXSIMULATE201207sqlCommand);
                // Sets SPLCCPTXRATE on every destination row to the source SMTXDATA.SPLCCPTAXRATE;
                // SQL Server fails the statement if the subquery returns more than one row, and
                // sets NULL if it returns none.
                this.OnConvertDisplay(string.Format("{0}", "F_C_SPLCCPTXSIMURATE"));
                this.ExecuteSqlCommand(this.F_C_SPLCCPTXSIMURATE201207sqlCommand);
                // Sets IS_DSPMSG on every row to 0 when the source message with SEQMSGINF = 1 has
                // ISDISPED = 1, and to 1 otherwise, including when that message is missing or
                // ISDISPED is NULL.
                this.OnConvertDisplay(string.Format("{0}", "F_C_DSPMSGBUTXSIMULATE"));
                this.ExecuteSqlCommand(this.F_C_DSPMSGBUTXSIMULATE201207sqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_C_CNVTXRATESIMULATE"));
                this.ExecuteSqlCommand(this.F_C_CNVTXRATESIMULATE201207sqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_C_CNVCPTXSIMULATE"));
                this.ExecuteSqlCommand(this.F_C_CNVCPTXSIMULATE201207sqlCommand);
                // F_C_BUTXSIMULATEsqlCommand runs a second time here, after the 201207 updates and
                // before the CNV steps.
                this.OnConvertDisplay(string.Format("{0}", "F_C_BUTXSIMULATE"));
                this.ExecuteSqlCommand(this.F_C_BUTXSIMULATEsqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_C_CNVBUTXSIMULATE"));
                this.ExecuteSqlCommand(this.F_C_CNVBUTXSIMULATEsqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_C_CNVSPLCCPTXSIMULATE"));
                this.ExecuteSqlCommand(this.F_C_CNVSPLCCPTXSIMULATEsqlCommand);
                // The 201606 commands run last, under labels ending in Update.
                this.OnConvertDisplay(string.Format("{0}", "F_C_CNVCPTXSIMULATEUpdate"));
                this.ExecuteSqlCommand(this.F_C_CNVCPTXSIMULATE201606sqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_C_CNVTXRATESIMULATEUpdate"));
                this.ExecuteSqlCommand(this.F_C_CNVTXRATESIMULATE201606sqlCommand);
            }
            finally {
                // Runs on success and on failure, which leaves the connection closed for the next
                // call's connection-string assignment.
                this.destinationSqlConnection.Close();
            }
        }
        
        /// <summary>
        /// Releases the container's components only on explicit disposal, then always hands over to
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Each command takes its text inline or from this class's resources under the key
        /// "&lt;field&gt;.CommandText", and every command uses destinationSqlConnection, so all
        /// steps run on the one connection ExecConvert opens; inline texts name databases through
        /// $SourceDB$ and $DestinationDB$ tokens.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertSimulationFromFX3DataAccess));
            this.F_M_SETTLEAMNTSIMULATEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_SABSIMULATEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_SABAMNTSIMULATEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_INCOMEAMNTSIMULATEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_BUTXSIMULATE201207sqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_DSPMSGBUTXSIMULATE201207sqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_CNVTXRATESIMULATE201207sqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_SETTLESIMULATEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_TXRATESIMULATEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_PCGTXSIMULATEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_TXPAYSIMULATEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_INCOMNMSIMULATEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_CPTXSIMULATEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_BUTXSIMULATEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_MCPTXSIMULATEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_TXPAYAMNTSIMULATEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_SPLCCPTXSIMURATE201207sqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_CNVCPTXSIMULATE201207sqlCommand = new System.Data.SqlClient.SqlCommand();
            this.GetDelphiDataVersion = new System.Data.SqlClient.SqlCommand();
            this.Del_F_M_SETTLESIMULATEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.Del_F_M_SETTLEAMNTSIMULATEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_CNVBUTXSIMULATEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_CNVSPLCCPTXSIMULATEsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_CNVCPTXSIMULATE201606sqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_C_CNVTXRATESIMULATE201606sqlCommand = new System.Data.SqlClient.SqlCommand();
            // 
            // F_M_SETTLEAMNTSIMULATEsqlCommand
            // 
            this.F_M_SETTLEAMNTSIMULATEsqlCommand.CommandText = resources.GetString("F_M_SETTLEAMNTSIMULATEsqlCommand.CommandText");
            this.F_M_SETTLEAMNTSIMULATEsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_SABSIMULATEsqlCommand
            // 
            this.F_M_SABSIMULATEsqlCommand.CommandText = "INSERT INTO\r\n  $DestinationDB$.dbo.F_M_SABSIMULATE\r\nSELECT\r\n  PROCYM AS YM_PROC,\r\n  (CASE CALCCD\r\n     WHEN 'Y1' THEN  1\r\n   ELSE  2\r\n   END) AS CAT_CALCFORECAST\r\nFROM \r\n  $SourceDB$.dbo.SMBSDATA\r\n";
            this.F_M_SABSIMULATEsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_SABAMNTSIMULATEsqlCommand
            // 
            this.F_M_SABAMNTSIMULATEsqlCommand.CommandText = resources.GetString("F_M_SABAMNTSIMULATEsqlCommand.CommandText");
            this.F_M_SABAMNTSIMULATEsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_INCOMEAMNTSIMULATEsqlCommand
            // 
            this.F_M_INCOMEAMNTSIMULATEsqlCommand.CommandText = resources.GetString("F_M_INCOMEAMNTSIMULATEsqlCommand.CommandText");
            this.F_M_INCOMEAMNTSIMULATEsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_BUTXSIMULATE201207sqlCommand
            // 
            this.F_C_BUTXSIMULATE201207sqlCommand.CommandText = resources.GetString("F_C_BUTXSIMULATE201207sqlCommand.CommandText");
            this.F_C_BUTXSIMULATE201207sqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_DSPMSGBUTXSIMULATE201207sqlCommand
            // 
            this.F_C_DSPMSGBUTXSIMULATE201207sqlCommand.CommandText = "UPDATE $DestinationDB$ .dbo.F_C_DSPMSGBUTXSIMULATE\r\nSET IS_DSPMSG = CASE WHEN\r\n(SELECT ISDISPED\r\n FROM $SourceDB$ .dbo.CTMSGINF\r\n WHERE SEQMSGINF = 1) = 1 THEN 0 \r\n ELSE 1 \r\n END";
            this.F_C_DSPMSGBUTXSIMULATE201207sqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_CNVTXRATESIMULATE201207sqlCommand
            // 
            this.F_C_CNVTXRATESIMULATE201207sqlCommand.CommandText = resources.GetString("F_C_CNVTXRATESIMULATE201207sqlCommand.CommandText");
            this.F_C_CNVTXRATESIMULATE201207sqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_SETTLESIMULATEsqlCommand
            // 
            this.F_M_SETTLESIMULATEsqlCommand.CommandText = resources.GetString("F_M_SETTLESIMULATEsqlCommand.CommandText");
            this.F_M_SETTLESIMULATEsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_TXRATESIMULATEsqlCommand
            // 
            this.F_C_TXRATESIMULATEsqlCommand.CommandText = resources.GetString("F_C_TXRATESIMULATEsqlCommand.CommandText");
            this.F_C_TXRATESIMULATEsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_PCGTXSIMULATEsqlCommand
            // 
            this.F_C_PCGTXSIMULATEsqlCommand.CommandText = resources.GetString("F_C_PCGTXSIMULATEsqlCommand.CommandText");
            this.F_C_PCGTXSIMULATEsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_TXPAYSIMULATEsqlCommand
            // 
            this.F_M_TXPAYSIMULATEsqlCommand.CommandText = resources.GetString("F_M_TXPAYSIMULATEsqlCommand.CommandText");
            this.F_M_TXPAYSIMULATEsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_INCOMNMSIMULATEsqlCommand
            // 
            this.F_M_INCOMNMSIMULATEsqlCommand.CommandText = resources.GetString("F_M_INCOMNMSIMULATEsqlCommand.CommandText");
            this.F_M_INCOMNMSIMULATEsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_CPTXSIMULATEsqlCommand
            // 
            this.F_C_CPTXSIMULATEsqlCommand.CommandText = resources.GetString("F_C_CPTXSIMULATEsqlCommand.CommandText");
            this.F_C_CPTXSIMULATEsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_BUTXSIMULATEsqlCommand
            // 
            this.F_C_BUTXSIMULATEsqlCommand.CommandText = resources.GetString("F_C_BUTXSIMULATEsqlCommand.CommandText");
            this.F_C_BUTXSIMULATEsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_MCPTXSIMULATEsqlCommand
            // 
            this.F_C_MCPTXSIMULATEsqlCommand.CommandText = resources.GetString("F_C_MCPTXSIMULATEsqlCommand.CommandText");
            this.F_C_MCPTXSIMULATEsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_M_TXPAYAMNTSIMULATEsqlCommand
            // 
            this.F_M_TXPAYAMNTSIMULATEsqlCommand.CommandText = resources.GetString("F_M_TXPAYAMNTSIMULATEsqlCommand.CommandText");
            this.F_M_TXPAYAMNTSIMULATEsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_SPLCCPTXSIMURATE201207sqlCommand
            // 
            this.F_C_SPLCCPTXSIMURATE201207sqlCommand.CommandText = @"UPDATE $DestinationDB$ .dbo.F_C_SPLCCPTXSIMURATE
SET SPLCCPTXRATE =
(SELECT SPLCCPTAXRATE
 FROM $SourceDB$ .dbo.SMTXDATA)";
            this.F_C_SPLCCPTXSIMURATE201207sqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_CNVCPTXSIMULATE201207sqlCommand
            // 
            this.F_C_CNVCPTXSIMULATE201207sqlCommand.CommandText = resources.GetString("F_C_CNVCPTXSIMULATE201207sqlCommand.CommandText");
            this.F_C_CNVCPTXSIMULATE201207sqlCommand.Connection = this.destinationSqlConnection;
            // 
            // GetDelphiDataVersion
            // 
            this.GetDelphiDataVersion.CommandText = "SELECT            \r\n RTRIM(DATAVERSION)\r\nFROM              \r\n $SourceDB$ .dbo.CLNTMSTR";
            this.GetDelphiDataVersion.Connection = this.destinationSqlConnection;
            // 
            // Del_F_M_SETTLESIMULATEsqlCommand
            // 
            this.Del_F_M_SETTLESIMULATEsqlCommand.CommandText = "DELETE FROM $DestinationDB$ .dbo.F_M_SETTLESIMULATE\r\nWHERE             (CAT_CALCFORECAST = 2 OR\r\n                        CAT_CALCFORECAST = 4) AND CD_BDGT <> '999'";
            this.Del_F_M_SETTLESIMULATEsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // Del_F_M_SETTLEAMNTSIMULATEsqlCommand
            // 
            this.Del_F_M_SETTLEAMNTSIMULATEsqlCommand.CommandText = resources.GetString("Del_F_M_SETTLEAMNTSIMULATEsqlCommand.CommandText");
            this.Del_F_M_SETTLEAMNTSIMULATEsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_CNVBUTXSIMULATEsqlCommand
            // 
            this.F_C_CNVBUTXSIMULATEsqlCommand.CommandText = resources.GetString("F_C_CNVBUTXSIMULATEsqlCommand.CommandText");
            this.F_C_CNVBUTXSIMULATEsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_CNVSPLCCPTXSIMULATEsqlCommand
            // 
            this.F_C_CNVSPLCCPTXSIMULATEsqlCommand.CommandText = resources.GetString("F_C_CNVSPLCCPTXSIMULATEsqlCommand.CommandText");
            this.F_C_CNVSPLCCPTXSIMULATEsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_CNVCPTXSIMULATE201606sqlCommand
            // 
            this.F_C_CNVCPTXSIMULATE201606sqlCommand.CommandText = resources.GetString("F_C_CNVCPTXSIMULATE201606sqlCommand.CommandText");
            this.F_C_CNVCPTXSIMULATE201606sqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_C_CNVTXRATESIMULATE201606sqlCommand
            // 
            this.F_C_CNVTXRATESIMULATE201606sqlCommand.CommandText = resources.GetString("F_C_CNVTXRATESIMULATE201606sqlCommand.CommandText");
            this.F_C_CNVTXRATESIMULATE201606sqlCommand.Connection = this.destinationSqlConnection;

        }
    }
}

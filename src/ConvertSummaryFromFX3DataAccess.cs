/*
 * Rebuilds summary tables in the destination database by running a fixed list of SQL commands over
 * the inherited destinationSqlConnection. InitializeComponent creates the commands and binds each
 * of them to that connection, and each constructor then calls SetCommandTimeout. ExecConvert and
 * ExecConvertSince201304 each open the connection, report a step name through OnConvertDisplay
 * before each ExecuteSqlCommand, and close the connection in a finally block. The two methods
 * differ only in how F_S_MI is produced.
 */
namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3 {
    using System.Data;
    using System.Data.SqlClient;
    
    
    /// <summary>
    ///集計テーブル（F_S_BAL、F_S_FUND、F_S_MI、F_S_ALC4MI、F_RG_TPTNRES）のコンバート処理</summary>
    public class ConvertSummaryFromFX3DataAccess : SELROTEC.ACSystem.Fxn.FxnConvertFromFX3.ConvertBaseFromFX3DataAccess {
        
        /// <summary>
        /// Container whose components Dispose releases when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// ExecConvert builds F_S_MI with this command; ExecConvertSince201304 uses
        /// F_S_MI201304SqlCommand followed by Del_F_S_MISqlCommand instead.
        /// </summary>
        private System.Data.SqlClient.SqlCommand F_S_MISqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_S_BALSqlCommand;
        
        /// <summary>
        /// Calls the stored procedure F_SP_BLDFUND with 0 as its first argument and a declared
        /// return-code variable.
        /// </summary>
        private System.Data.SqlClient.SqlCommand F_S_FUNDSqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_S_ALC4MISqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_RG_TPTNRESsqlCommand;
        
        private System.Data.SqlClient.SqlCommand F_S_MI201304SqlCommand;
        
        private System.Data.SqlClient.SqlCommand Del_F_S_MISqlCommand;
        
        public ConvertSummaryFromFX3DataAccess() {
            this.InitializeComponent();
            this.SetCommandTimeout();
        }
        
        /// <summary>
        /// Adds this component to the container before initialising; a null container throws before
        /// any command is built.
        /// </summary>
        public ConvertSummaryFromFX3DataAccess(System.ComponentModel.IContainer container) {
            container.Add(this);
            this.InitializeComponent();
            this.SetCommandTimeout();
        }
        
        /// <summary>
        /// Runs balances, funds, F_S_MI, ALC4MI and F_RG_TPTNRES in that order; if a step throws,
        /// the rest are skipped and the connection is still closed.
        /// </summary>
        public void ExecConvert() {
            // SqlConnection accepts a new connection string only while closed, which the finally
            // blocks of both methods ensure between runs.
            this.destinationSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetDestinationDBConnectionString();
            this.destinationSqlConnection.Open();
            try {
                this.OnConvertDisplay(string.Format("{0}", "F_S_BAL"));
                this.ExecuteSqlCommand(this.F_S_BALSqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_S_FUND"));
                this.ExecuteSqlCommand(this.F_S_FUNDSqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_S_MI"));
                this.ExecuteSqlCommand(this.F_S_MISqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_S_ALC4MI"));
                this.ExecuteSqlCommand(this.F_S_ALC4MISqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_RG_TPTNRES"));
                this.ExecuteSqlCommand(this.F_RG_TPTNRESsqlCommand);
            }
            finally {
                this.destinationSqlConnection.Close();
            }
        }
        
        /// <summary>
        /// Same sequence as ExecConvert, except that F_S_MI is built by the 201304 command and then
        /// passed through Del_F_S_MISqlCommand, both shown as "F_S_MI".
        /// </summary>
        public void ExecConvertSince201304() {
            this.destinationSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetDestinationDBConnectionString();
            this.destinationSqlConnection.Open();
            try {
                this.OnConvertDisplay(string.Format("{0}", "F_S_BAL"));
                this.ExecuteSqlCommand(this.F_S_BALSqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_S_FUND"));
                this.ExecuteSqlCommand(this.F_S_FUNDSqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_S_MI"));
                this.ExecuteSqlCommand(this.F_S_MI201304SqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_S_MI"));
                // Runs right after the 201304 build and before F_S_ALC4MI, so later steps see
                // F_S_MI after this delete.
                this.ExecuteSqlCommand(this.Del_F_S_MISqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_S_ALC4MI"));
                this.ExecuteSqlCommand(this.F_S_ALC4MISqlCommand);
                this.OnConvertDisplay(string.Format("{0}", "F_RG_TPTNRES"));
                this.ExecuteSqlCommand(this.F_RG_TPTNRESsqlCommand);
            }
            finally {
                // Runs on success and on failure, which leaves the connection closed for the next
                // call.
                this.destinationSqlConnection.Close();
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Components are released only on explicit disposal; the base class is always called.
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertSummaryFromFX3DataAccess));
            this.F_S_MISqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_S_BALSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_S_FUNDSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_S_ALC4MISqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_RG_TPTNRESsqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_S_MI201304SqlCommand = new System.Data.SqlClient.SqlCommand();
            this.Del_F_S_MISqlCommand = new System.Data.SqlClient.SqlCommand();
            // 
            // destinationSqlConnection
            // 
            this.destinationSqlConnection.ConnectionString = "Data Source=.\\MSSQL2008SELROTEC;Initial Catalog=Fxn_999;User ID=sa";
            // 
            // F_S_MISqlCommand
            // 
            this.F_S_MISqlCommand.CommandText = resources.GetString("F_S_MISqlCommand.CommandText");
            this.F_S_MISqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_S_BALSqlCommand
            // 
            this.F_S_BALSqlCommand.CommandText = resources.GetString("F_S_BALSqlCommand.CommandText");
            this.F_S_BALSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_S_FUNDSqlCommand
            // 
            this.F_S_FUNDSqlCommand.CommandText = "/* すべての仕訳明細コンバートを実行後、F_SP_BLDFUND を実行する。*/\r\nDECLARE @RETURNCODE int\r\n\r\n/* ストアド呼出し(指定年月以降は全て再構築され、実績の無い月はレコードは作成されない。) */\r\nEXEC $DestinationDB$.dbo.F_SP_BLDFUND 0, @RETURNCODE\r\n";
            this.F_S_FUNDSqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_S_ALC4MISqlCommand
            // 
            this.F_S_ALC4MISqlCommand.CommandText = resources.GetString("F_S_ALC4MISqlCommand.CommandText");
            this.F_S_ALC4MISqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_RG_TPTNRESsqlCommand
            // 
            this.F_RG_TPTNRESsqlCommand.CommandText = resources.GetString("F_RG_TPTNRESsqlCommand.CommandText");
            this.F_RG_TPTNRESsqlCommand.Connection = this.destinationSqlConnection;
            // 
            // F_S_MI201304SqlCommand
            // 
            this.F_S_MI201304SqlCommand.CommandText = resources.GetString("F_S_MI201304SqlCommand.CommandText");
            this.F_S_MI201304SqlCommand.Connection = this.destinationSqlConnection;
            // 
            // Del_F_S_MISqlCommand
            // 
            this.Del_F_S_MISqlCommand.CommandText = resources.GetString("Del_F_S_MISqlCommand.CommandText");
            this.Del_F_S_MISqlCommand.Connection = this.destinationSqlConnection;
        }
    }
}

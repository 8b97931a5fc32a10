/*
 * Copies draft data into the destination database by running a fixed series of SQL commands. Each
 * command is built in InitializeComponent, takes its text from the resource file and is bound to
 * the inherited destinationSqlConnection. A caller picks ExecConvert or ExecConvertSince201304.
 * Either method sets the connection string, opens the connection, reports each step's table name
 * through OnConvertDisplay, runs that step's command, and closes the connection in finally. The
 * two runs share most commands: the second swaps the F_T_DRAFT statement and adds one update step.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
	public partial class ConvertDraftFromFX3DataAccess : ConvertBaseFromFX3DataAccess
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Each command field is created and given its text and connection only in
		/// InitializeComponent, so adding a statement needs a field, a designer entry and a
		/// resource string.
		/// </summary>
		private System.Data.SqlClient.SqlCommand F_R_DRAFTHSTR2JOURSLIPSqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_DRAFTACCTSqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_DRAFTACCTIDXSqlCommand;
        private System.Data.SqlClient.SqlCommand F_T_DRAFTSqlCommand;
        /// <summary>
        /// Used only by ExecConvertSince201304, in place of F_T_DRAFTSqlCommand.
        /// </summary>
        private System.Data.SqlClient.SqlCommand F_T_DRAFT201304SqlCommand;
        private System.Data.SqlClient.SqlCommand F_T_DRAFTHSTRSqlCommand;
        private System.Data.SqlClient.SqlCommand F_C_DRAFTSqlCommand;
		private System.Data.SqlClient.SqlCommand F_R_DRAFTTR2JOURHEADSqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_PAYACCTsqlCommand;
        /// <summary>
        /// Used only by ExecConvertSince201304, run right before F_T_DRAFTHSTRSqlCommand.
        /// </summary>
        private System.Data.SqlClient.SqlCommand UpdateF_T_DRAFTHSTRSqlCommand;

        public ConvertDraftFromFX3DataAccess()
        {
            InitializeComponent();
            // Runs after InitializeComponent, once every command object exists.
            SetCommandTimeout();
        }

        public ConvertDraftFromFX3DataAccess( System.ComponentModel.IContainer container )
        {
            // コンポーネント デザイナサポートに必要
            container.Add( this );
			InitializeComponent();
            SetCommandTimeout();
        }

        public void ExecConvert()
        {
            // The connection string is set on every call, before Open. A later call on the same
            // instance only works because the finally block has closed the connection, since
            // SqlConnection rejects a new connection string while it is open.
            this.destinationSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetDestinationDBConnectionString();
            this.destinationSqlConnection.Open();
            // There is no catch here. If any command throws, the later steps are skipped, the
            // connection is still closed, and the exception reaches the caller. Steps that already
            // ran are not undone by this method.
            try
            {
                // Each step shows its table name before it runs, so if a step fails, the last name
                // shown is the one that failed.
                this.OnConvertDisplay( string.Format( "{0}", "F_C_DRAFT" ) );
                this.ExecuteSqlCommand( this.F_C_DRAFTSqlCommand );

                this.OnConvertDisplay( string.Format( "{0}", "F_M_DRAFTACCT" ) );
                this.ExecuteSqlCommand( this.F_M_DRAFTACCTSqlCommand );

                this.OnConvertDisplay( string.Format( "{0}", "F_M_DRAFTACCTIDX" ) );
                this.ExecuteSqlCommand( this.F_M_DRAFTACCTIDXSqlCommand );

                this.OnConvertDisplay( string.Format( "{0}", "F_T_DRAFT" ) );
                this.ExecuteSqlCommand( this.F_T_DRAFTSqlCommand );

                this.OnConvertDisplay( string.Format( "{0}", "F_T_DRAFTHSTR" ) );
                this.ExecuteSqlCommand( this.F_T_DRAFTHSTRSqlCommand );

                this.OnConvertDisplay( string.Format( "{0}", "F_R_DRAFTHSTR2JOURSLIP" ) );
                this.ExecuteSqlCommand( this.F_R_DRAFTHSTR2JOURSLIPSqlCommand );

                this.OnConvertDisplay( string.Format( "{0}", "F_R_DRAFTTR2JOURHEAD" ) );
                this.ExecuteSqlCommand( this.F_R_DRAFTTR2JOURHEADSqlCommand );

                this.OnConvertDisplay( string.Format( "{0}", "F_M_PAYACCT" ) );
                this.ExecuteSqlCommand( this.F_M_PAYACCTsqlCommand );
            }
            finally
            {
                this.destinationSqlConnection.Close();
            }
        }

        // 201304以降のデータのみを対象
        public void ExecConvertSince201304()
        {
            this.destinationSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetDestinationDBConnectionString();
            this.destinationSqlConnection.Open();
            try
            {
                this.OnConvertDisplay( string.Format( "{0}", "F_C_DRAFT" ) );
                this.ExecuteSqlCommand( this.F_C_DRAFTSqlCommand );

                this.OnConvertDisplay( string.Format( "{0}", "F_M_DRAFTACCT" ) );
                this.ExecuteSqlCommand( this.F_M_DRAFTACCTSqlCommand );

                this.OnConvertDisplay( string.Format( "{0}", "F_M_DRAFTACCTIDX" ) );
                this.ExecuteSqlCommand( this.F_M_DRAFTACCTIDXSqlCommand );

                this.OnConvertDisplay( string.Format( "{0}", "F_T_DRAFT" ) );
                // The status text stays F_T_DRAFT even though a different command runs here.
                this.ExecuteSqlCommand( this.F_T_DRAFT201304SqlCommand );

				// This update runs after the F_T_DRAFT step and before F_T_DRAFTHSTR. ExecConvert
				// has no such step.
				this.OnConvertDisplay( string.Format( "{0}", "UpdateF_T_DRAFTHSTR" ) );
				this.ExecuteSqlCommand( this.UpdateF_T_DRAFTHSTRSqlCommand );

                this.OnConvertDisplay( string.Format( "{0}", "F_T_DRAFTHSTR" ) );
                this.ExecuteSqlCommand( this.F_T_DRAFTHSTRSqlCommand );
                
                this.OnConvertDisplay( string.Format( "{0}", "F_R_DRAFTHSTR2JOURSLIP" ) );
                this.ExecuteSqlCommand( this.F_R_DRAFTHSTR2JOURSLIPSqlCommand );

                this.OnConvertDisplay( string.Format( "{0}", "F_R_DRAFTTR2JOURHEAD" ) );
                this.ExecuteSqlCommand( this.F_R_DRAFTTR2JOURHEADSqlCommand );

                this.OnConvertDisplay( string.Format( "{0}", "F_M_PAYACCT" ) );
                this.ExecuteSqlCommand( this.F_M_PAYACCTsqlCommand );
            }
            finally
            {
                this.destinationSqlConnection.Close();
            }
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            // Disposes components only when called with disposing true and components is set, then
            // lets the base class release its own resources.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}

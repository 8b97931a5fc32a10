/*
 * Copies fund data into the destination database by running four SQL commands in a fixed order on
 * the inherited destinationSqlConnection. Before each command it reports the table name through
 * OnConvertDisplay. ExecConvert sets the connection string, opens the connection, runs the four
 * steps and closes the connection in finally.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
	public partial class ConvertFundFromFX3DataAccess : ConvertBaseFromFX3DataAccess
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Its text, set inline in InitializeComponent, inserts into F_M_FUNDACCT the ITEMCD of
		/// each ITEMMSTR row whose FUNDKND is 1. It uses $DestinationDB$ and $SourceDB$ tokens in
		/// place of database names.
		/// </summary>
		private System.Data.SqlClient.SqlCommand F_M_FUNDACCTSqlCommand;
		private System.Data.SqlClient.SqlCommand F_M_FUNDBDSqlCommand;
		private System.Data.SqlClient.SqlCommand F_C_FUNDSqlCommand;
        private System.Data.SqlClient.SqlCommand F_M_FUNDOPPACCTSqlCommand;

        public ConvertFundFromFX3DataAccess()
        {
            InitializeComponent();
            SetCommandTimeout();
        }

        public ConvertFundFromFX3DataAccess( System.ComponentModel.IContainer container )
        {
            // コンポーネント デザイナサポートに必要
            container.Add( this );
			InitializeComponent();
            SetCommandTimeout();
        }

        public void ExecConvert()
        {
            this.destinationSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetDestinationDBConnectionString();
            this.destinationSqlConnection.Open();
            // A throw from any step skips the remaining steps, but finally still closes the
            // connection, so ExecConvert can be called again.
            try
            {
                this.OnConvertDisplay( string.Format( "{0}", "F_M_FUNDACCT" ) );
                this.ExecuteSqlCommand( this.F_M_FUNDACCTSqlCommand );

                this.OnConvertDisplay( string.Format( "{0}", "F_M_FUNDBD" ) );
                this.ExecuteSqlCommand( this.F_M_FUNDBDSqlCommand );

                this.OnConvertDisplay( string.Format( "{0}", "F_M_FUNDOPPACCT" ) );
                // The run order differs from the field order: F_M_FUNDOPPACCT goes third and
                // F_C_FUND goes last.
                this.ExecuteSqlCommand( this.F_M_FUNDOPPACCTSqlCommand );

                this.OnConvertDisplay( string.Format( "{0}", "F_C_FUND" ) );
                this.ExecuteSqlCommand( this.F_C_FUNDSqlCommand );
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
            // Disposes components only when disposing is true and components is set, then hands
            // off to the base class.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}

#pragma warning disable 1591

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
    public class ConvertRemarkFromFX3DataAccess : ConvertBaseFromFX3DataAccess
    {

        private System.ComponentModel.IContainer components;

        private System.Data.SqlClient.SqlCommand F_M_PURASSETSqlCommand;

        private System.Data.SqlClient.SqlCommand F_M_ORGRMKSqlCommand;

        /// <summary>
        /// 変換用コンストラクタ
        /// </summary>
        public ConvertRemarkFromFX3DataAccess() :
            base()
        {
            //設計サポートに必要です。
            InitializeComponent();
            SetCommandTimeout();
        }

        /// <summary>
        /// 変換用コンストラクタ(<paramref name="container"/>は自動でコンポーネントになります。)
        /// </summary>

        public ConvertRemarkFromFX3DataAccess(System.ComponentModel.IContainer container) :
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
                OnConvertDisplay(string.Format("{0}", "F_M_ORGRMK"));
                ExecuteSqlCommand(this.F_M_ORGRMKSqlCommand);

                OnConvertDisplay(string.Format("{0}", "F_M_PURASSET"));
                ExecuteSqlCommand(this.F_M_PURASSETSqlCommand);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertRemarkFromFX3DataAccess));
            this.F_M_PURASSETSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.F_M_ORGRMKSqlCommand = new System.Data.SqlClient.SqlCommand();
            // 
            // F_M_PURASSETSqlCommand
            // 

            // F_M_PURASSETSqlCommand.CommandText
            this.F_M_PURASSETSqlCommand.CommandText = resources.GetString("F_M_PURASSETSqlCommand.CommandText");
            // F_M_PURASSETSqlCommand.Connection
            this.F_M_PURASSETSqlCommand.Connection = this.destinationSqlConnection;

            // 
            // F_M_ORGRMKSqlCommand
            // 

            // F_M_ORGRMKSqlCommand.CommandText
            this.F_M_ORGRMKSqlCommand.CommandText = resources.GetString("F_M_ORGRMKSqlCommand.CommandText");
            // F_M_ORGRMKSqlCommand.Connection
            this.F_M_ORGRMKSqlCommand.Connection = this.destinationSqlConnection;

        }
    }

}
#pragma warning restore 1591

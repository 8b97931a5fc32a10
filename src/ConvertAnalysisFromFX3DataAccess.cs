/*
 * Copies four analysis tables from the source database into the destination database. Each command
 * empties a destination table and refills it from the source table of the same name, and the
 * commands run in a fixed order over one destination connection. The constructors load the
 * commands and apply the configured timeout, which the base class checks when a connection opens.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using SELROTEC.ACSystem.Fxn.Util;

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
	public partial class ConvertAnalysisFromFX3DataAccess : ConvertBaseFromFX3DataAccess
	{
		public ConvertAnalysisFromFX3DataAccess()
			: base()
		{
			InitializeComponent();
			this.SetCommandTimeout();
		}

		public ConvertAnalysisFromFX3DataAccess(IContainer container)
			:base()
		{
			container.Add(this);
			InitializeComponent();
			this.SetCommandTimeout();
		}

		public void ExecConvert()
		{
			#region 分析

			destinationSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetDestinationDBConnectionString();
			destinationSqlConnection.Open();
			// No transaction is opened here, so if one command throws, the tables copied before it
			// keep their new rows; finally still closes the connection.
			try
			{
				OnConvertDisplay(string.Format("{0}", "F_C_BIZANALYSIS"));
				ExecuteSqlCommand(F_C_BIZANALYSISSqlCommand);

				OnConvertDisplay(string.Format("{0}", "F_M_ANALYSIS"));
				ExecuteSqlCommand(F_M_ANALYSISSqlCommand);

				OnConvertDisplay(string.Format("{0}", "F_B_ANALYSIS"));
				ExecuteSqlCommand(F_B_ANALYSISsqlCommand);

				OnConvertDisplay(string.Format("{0}", "F_M_BIZANALYSIS"));
				ExecuteSqlCommand(F_M_BIZANALYSISsqlCommand);
			}
			finally
			{
				destinationSqlConnection.Close();
			}

			#endregion
		}

	}
}

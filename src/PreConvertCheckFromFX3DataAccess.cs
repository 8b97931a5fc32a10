/*
 * Runs a fixed series of count queries against the source conversion database and returns the
 * first check that blocks conversion, or null when every check passes. ExecPreConvertCheck opens
 * the shared sourceSqlConnection, to which every command built in InitializeComponent is bound,
 * and closes it in finally on every path. Most checks go through Count, which reports the check's
 * name through OnConvertDisplay before running its scalar query. The checks run in
 * PreConvertCheckType order, and the method stops at the first failure.
 */
using System;

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
	/// <summary>
	/// コンバート前チェック（コンバート用DBに対して PreConvertCheckType の順に行う）
	/// </summary>
	public class PreConvertCheckFromFX3DataAccess : ConvertBaseFromFX3DataAccess
	{
		private System.Data.SqlClient.SqlCommand NotInitializeFxSqlCommand;
		private System.Data.SqlClient.SqlCommand NotNewCorpLawBusinessYearSqlCommand;
		private System.Data.SqlClient.SqlCommand ExistsModifySlipSqlCommand;
		private System.Data.SqlClient.SqlCommand IsChangeStandardItemNameNewCorpLawSqlCommand;
		private System.Data.SqlClient.SqlCommand IsChangeStandartItemNameLeaseSqlCommand;
		private System.Data.SqlClient.SqlCommand ErrorMosInfoSqlCommand;
		private System.Data.SqlClient.SqlCommand ExistsErrorItminfstsSlipSqlCommand;
		private System.Data.SqlClient.SqlCommand ExistsRecvBranSlipSqlCommand;
		private System.Data.SqlClient.SqlCommand GetDelphiDataVersion;
		private System.Data.SqlClient.SqlCommand ExistsMaxFund24SqlCommand;
		private System.Data.SqlClient.SqlCommand ErrorFixRateSqlCommand;

		/// <summary>コンバートできる最も古いデータバージョン（CLNTMSTR.DATAVERSION）</summary>
		private static readonly Version MinConvertibleDataVersion = new Version(3, 0);

		/// <summary>資金科目の上限</summary>
		private const int MaxFundCount = 24;

		public PreConvertCheckFromFX3DataAccess()
		{
			InitializeComponent();
			SetCommandTimeout();
		}

		/// <summary>
		/// コンバート前チェック
		/// </summary>
		/// <returns>null:すべて通過　null以外:最初に不可となったチェック</returns>
		public PreConvertCheckInfo ExecPreConvertCheck()
		{
			this.sourceSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetSourceDBConnectionString();
			this.sourceSqlConnection.Open();
			try
			{
				// This is the only check that fails on zero: an empty CPNYINFO means initial setup
				// has not been done.
				if (Count(PreConvertCheckType.NotInitializeFx, this.NotInitializeFxSqlCommand) == 0)
				{
					return new PreConvertCheckInfo(PreConvertCheckType.NotInitializeFx);
				}

				// 以下は該当件数が1件以上でコンバート不可
				PreConvertCheckType[] types = {
					PreConvertCheckType.NotNewCorpLawBusinessYear,
					PreConvertCheckType.ExistsModifySlip,
					PreConvertCheckType.IsChangeStandardItemNameNewCorpLaw,
					PreConvertCheckType.IsChangeStandartItemNameLease,
					PreConvertCheckType.ErrorMosInfo,
					PreConvertCheckType.ExistsErrorItminfstsSlip,
					PreConvertCheckType.ExistsRecvBranSlip };
				// commands[i] is the query for types[i], so a new check must go into both arrays
				// at the same index, or the wrong type is reported.
				System.Data.SqlClient.SqlCommand[] commands = {
					this.NotNewCorpLawBusinessYearSqlCommand,
					this.ExistsModifySlipSqlCommand,
					this.IsChangeStandardItemNameNewCorpLawSqlCommand,
					this.IsChangeStandartItemNameLeaseSqlCommand,
					this.ErrorMosInfoSqlCommand,
					this.ExistsErrorItminfstsSlipSqlCommand,
					this.ExistsRecvBranSlipSqlCommand };
				for (int i = 0; i < types.Length; i++)
				{
					if (Count(types[i], commands[i]) > 0)
					{
						return new PreConvertCheckInfo(types[i]);
					}
				}

				// The version check does not go through Count, so its progress message is sent
				// here.
				OnConvertDisplay(string.Format("{0}", PreConvertCheckType.InconvertibleDBVersion));
				Version dataVersion;
				// A null or non-string scalar gives null, TryParse then fails, and conversion is
				// blocked. Version needs at least major.minor: "3" fails to parse, "2.9" is below
				// 3.0, and "3.0" passes.
				if (!Version.TryParse(ExecuteScalarCommand(this.GetDelphiDataVersion) as string, out dataVersion)
					|| dataVersion < MinConvertibleDataVersion)
				{
					return new PreConvertCheckInfo(PreConvertCheckType.InconvertibleDBVersion);
				}

				// The count is compared with the limit, not with zero: 24 fund items pass, while
				// 25 return ExistsMaxFund24.
				if (Count(PreConvertCheckType.ExistsMaxFund24, this.ExistsMaxFund24SqlCommand) > MaxFundCount)
				{
					return new PreConvertCheckInfo(PreConvertCheckType.ExistsMaxFund24);
				}

				if (Count(PreConvertCheckType.ErrorFixRate, this.ErrorFixRateSqlCommand) > 0)
				{
					return new PreConvertCheckInfo(PreConvertCheckType.ErrorFixRate);
				}
				return null;
			}
			finally
			{
				this.sourceSqlConnection.Close();
			}
		}

		/// <summary>
		/// Converts the COUNT(*) scalar to int for the callers' comparisons.
		/// </summary>
		private int Count(PreConvertCheckType checkType, System.Data.SqlClient.SqlCommand command)
		{
			OnConvertDisplay(string.Format("{0}", checkType));
			return Convert.ToInt32(ExecuteScalarCommand(command));
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// Every command is bound to sourceSqlConnection, so each one can run only while
		/// ExecPreConvertCheck holds that connection open.
		/// </summary>
		private void InitializeComponent()
		{
			this.NotInitializeFxSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.NotNewCorpLawBusinessYearSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.ExistsModifySlipSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.IsChangeStandardItemNameNewCorpLawSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.IsChangeStandartItemNameLeaseSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.ErrorMosInfoSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.ExistsErrorItminfstsSlipSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.ExistsRecvBranSlipSqlCommand = new System.Data.SqlClient.SqlCommand();
			this.GetDelphiDataVersion = new System.Data.SqlClient.SqlCommand();
			this.ExistsMaxFund24SqlCommand = new System.Data.SqlClient.SqlCommand();
			this.ErrorFixRateSqlCommand = new System.Data.SqlClient.SqlCommand();
			// 
			// NotInitializeFxSqlCommand（会社情報が無ければ初期設定前）
			// 
			this.NotInitializeFxSqlCommand.CommandText = "SELECT COUNT(*) FROM CPNYINFO";
			this.NotInitializeFxSqlCommand.Connection = this.sourceSqlConnection;
			// 
			// NotNewCorpLawBusinessYearSqlCommand（新会社法の適用年月日が無い）
			// 
			this.NotNewCorpLawBusinessYearSqlCommand.CommandText = "SELECT COUNT(*) FROM CPNYINFO WHERE CPLAWUDYMD = 0";
			this.NotNewCorpLawBusinessYearSqlCommand.Connection = this.sourceSqlConnection;
			// 
			// ExistsModifySlipSqlCommand
			// 
			this.ExistsModifySlipSqlCommand.CommandText = "SELECT COUNT(*) FROM SWKDATA WHERE MODIFYKND <> 0";
			this.ExistsModifySlipSqlCommand.Connection = this.sourceSqlConnection;
			// 
			// IsChangeStandardItemNameNewCorpLawSqlCommand（1:変更済み）
			// 
			this.IsChangeStandardItemNameNewCorpLawSqlCommand.CommandText = "SELECT COUNT(*) FROM CPNYINFO WHERE CPLAWNMCHGKND = 0";
			this.IsChangeStandardItemNameNewCorpLawSqlCommand.Connection = this.sourceSqlConnection;
			// 
			// IsChangeStandartItemNameLeaseSqlCommand（1:変更済み）
			// 
			this.IsChangeStandartItemNameLeaseSqlCommand.CommandText = "SELECT COUNT(*) FROM CPNYINFO WHERE LEASENMCHGKND = 0";
			this.IsChangeStandartItemNameLeaseSqlCommand.Connection = this.sourceSqlConnection;
			// 
			// ErrorMosInfoSqlCommand（処理年月の月が 1～12 の範囲外）
			// 
			this.ErrorMosInfoSqlCommand.CommandText = "SELECT COUNT(*) FROM MOSINFO WHERE PROCYM % 100 < 1 OR PROCYM % 100 > 12";
			this.ErrorMosInfoSqlCommand.Connection = this.sourceSqlConnection;
			// 
			// ExistsErrorItminfstsSlipSqlCommand
			// 
			this.ExistsErrorItminfstsSlipSqlCommand.CommandText = "SELECT COUNT(*) FROM SWKDATA WHERE ITMINFSTS <> 0";
			this.ExistsErrorItminfstsSlipSqlCommand.Connection = this.sourceSqlConnection;
			// 
			// ExistsRecvBranSlipSqlCommand
			// 
			this.ExistsRecvBranSlipSqlCommand.CommandText = "SELECT COUNT(*) FROM SWKDATA WHERE RECVBRANKND <> 0";
			this.ExistsRecvBranSlipSqlCommand.Connection = this.sourceSqlConnection;
			// 
			// GetDelphiDataVersion
			// 
			this.GetDelphiDataVersion.CommandText = "SELECT            \r\n RTRIM(DATAVERSION)\r\nFROM              \r\n $SourceDB$ .dbo.CLNTMSTR";
			this.GetDelphiDataVersion.Connection = this.sourceSqlConnection;
			// 
			// ExistsMaxFund24SqlCommand（資金科目数）
			// 
			this.ExistsMaxFund24SqlCommand.CommandText = "SELECT COUNT(*) FROM ITEMMSTR WHERE FUNDKND = 1";
			this.ExistsMaxFund24SqlCommand.Connection = this.sourceSqlConnection;
			// 
			// ErrorFixRateSqlCommand（固定費率が 0～100 の範囲外）
			// 
			this.ErrorFixRateSqlCommand.CommandText = "SELECT COUNT(*) FROM ITEMMSTR WHERE FIXRATE < 0 OR FIXRATE > 100";
			this.ErrorFixRateSqlCommand.Connection = this.sourceSqlConnection;
		}

		#endregion
	}
}

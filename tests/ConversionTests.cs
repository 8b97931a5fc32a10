/*
 * Runs the FX3-to-Fxn conversion end to end and step by step against SQLite files served through
 * the SqlServerStandIn process. It then reads those files back with the fixture's Rows helper and
 * compares exact row strings joined by '|'. The two full-run facts share AssertConverted, which
 * checks the recorded progress events against StepsInOrder and checks the files and rows a
 * successful run leaves behind. Each test first rebuilds its databases with MakeInputs or
 * MakeRestoredDatabases. The shared StandIn collection keeps the tests from running at the same
 * time as each other.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using SELROTEC.ACSystem.Fxn.FxnConvertFromFX3;
using SELROTEC.ACSystem.Fxn.FxnConvertFromFX3.ConvertMasterFromFX3DataSetTableAdapters;
using Xunit;
using static FxnConvertFromFX3.Tests.StandInFixture;

namespace FxnConvertFromFX3.Tests
{
	/// <summary>The jobs that run SQL, through the SQL Server stand-in, as the example joins them.</summary>
	[Collection("StandIn")]
	public class ConversionTests
	{
		/// <summary>
		/// Progress messages a full run must raise, in this relative order; other messages may
		/// appear between them, but the first and last must match the run's own first and last
		/// exactly. The second entry is the company-name event as Record formats it.
		/// </summary>
		private static readonly string[] StepsInOrder = {
			"Convert:Fxn_0001", "Company 0001:サンプル商事株式会社", "Begin Convert", "ITEMMSTR", "F_M_USER",
			"F_M_AUDTIMP", "F_M_ORGRMK", "F_M_FUNDACCT", "F_C_BIZANALYSIS", "F_C_BDGT", "F_M_BASTDATA4OLDVERSION",
			"F_M_JOURDIC", "F_T_JOURSLIP", "F_C_COOPERATION", "F_M_MI", "F_M_SETTLESIMULATE", "F_C_ACCTTPTN",
			"H_C_SK", "F_C_DRAFT", "F_M_IMPBAL", "F_S_BAL", "FX_ACNTMSTR", "C_M_CLIENT", "CVSOURCE.DAT", "Data Maintenance" };

		/// <summary>
		/// Checks the results both conversion routes share: the event order, the budget basis file
		/// in the work folder, the CVSOURCE.DAT line, the journal slips in the client file, the
		/// client name in the control file, and the server journal.
		/// </summary>
		private static void AssertConverted(List<string> events)
		{
			Assert.Equal(StepsInOrder.First(), events.First());
			Assert.Equal(StepsInOrder.Last(), events.Last());
			// IndexOf searches from the previous match, so each step must sit at or after the one
			// before it. Example: events [A, X, B] with steps [A, B] give positions 0 and then 2,
			// while events [B, A] fail at B.
			int position = 0;
			foreach (string step in StepsInOrder)
			{
				position = events.IndexOf(step, position);
				Assert.True(position >= 0, step + " missing or out of order");
			}
			// The budget basis file must be written to the work folder with exactly these twelve
			// bytes.
			Assert.Equal(new byte[] { 0x4B, 0x4D, 0x54, 0x42, 0x41, 0x53, 0x54, 0x53, 1, 2, 3, 4 },
				File.ReadAllBytes(Path.Combine(Work, "KMTBASTS.DAT")));
			// One CRLF-terminated line is written to the data folder passed to ExecuteConvert,
			// holding the source database name and client code 0001.
			Assert.Equal("FX3,TFXID0001,0001,C,0001\r\n", File.ReadAllText(Path.Combine(DataDir, "CVSOURCE.DAT")));
			// Journal slips from April 2013 on, through ExecuteBulkCopy.
			Assert.Equal(new[] { "2|201304|4100|1100|50000", "3|201304|1100|8100|120000" },
				Rows(ClientDB, "SELECT NO_JOURSLIP, YM_PROC, CD_DEBITACCT, CD_CREDITACCT, AMNT FROM F_T_JOURSLIP ORDER BY 1"));
			// The control database file must gain exactly one client row, carrying the same name
			// the company-name event reported.
			Assert.Equal(new[] { "サンプル商事株式会社" }, Rows(Path.Combine(SqlData, "FxnControl.db"), "SELECT NM_CLIENT FROM C_M_CLIENT"));
			// The server's journal.sql log must name the client database.
			Assert.Contains("Fxn_0001", Journal());
		}

		[Fact]
		public void BakRoute_RestoresConvertsEveryStepAndWritesTheFiles()
		{
			// MakeInputs leaves TFXID0001.bak in the work folder and deletes both served SQLite
			// files, so the conversion has to restore them itself.
			MakeInputs();
			PreConvertCheckInfo info = null;
			// A null result means the pre-convert checks passed. The lambda captures the result
			// because Record only takes an Action.
			List<string> events = Record(() => info = ConvertControlFromFX3.ExecuteConvert(Work, "0001", false, DataDir, "C"));

			Assert.Null(info);
			AssertConverted(events);
			// The master step: passwords of all but system users hashed, the office from tkcusr2.inf,
			// and the audit CSVs (quoted amounts holding commas) parsed.
			Assert.Equal(new[] { "001|5ebe2294ecd0e0f08eab7690d2a6ee69|0", "SYSTEM|sys|1" },
				Rows(ClientDB, "SELECT CD_USER, PWD, IS_SYSTEMUSER FROM F_M_USER ORDER BY 1"));
			// Office code and name come from the tkcusr2.inf that the fixture wrote under common.
			Assert.Equal(new[] { "00123|東京会計事務所" }, Rows(ClientDB, "SELECT CD_AO, NM_AO FROM F_M_AO"));
			Assert.Equal(new[] { "1|現金預金|1|1234567|0|0", "2|売上高|0|0|1|2500" },
				Rows(ClientDB, "SELECT SEQ_AUDTIMP, NM_AUDTIMP, IS_AMNT1, AMNT1, IS_AMNT2, AMNT2 FROM F_M_AUDTIMP ORDER BY 1"));
			Assert.Equal(new[] { "1|1|1100|1", "1|2|1110|2", "2|1|8100|1", "2|2|8110|2" },
				Rows(ClientDB, "SELECT * FROM F_M_AUDITACCT ORDER BY 1, 2"));
			// The second row has IS_DEBIT 0 and an empty debit account. Rows prints NULL and empty
			// text alike as an empty string.
			Assert.Equal(new[] { "1|4100|1|1100|1", "0||1|1100|2" },
				Rows(ClientDB, "SELECT IS_DEBIT, CD_DEBITACCT, IS_CREDIT, CD_CREDITACCT, SEQ_AUDTMONTHLY FROM F_M_AUDTMONTHLY ORDER BY SEQ_AUDTMONTHLY"));
			// The post-processing: the statuses BeforeConvert reset are back, and the client database is backed up.
			Assert.Equal(new[] { "1100|0", "4100|1", "8100|0" }, Rows(SourceDB, "SELECT ITEMCD, ITMINFSTS FROM ITEMMSTR ORDER BY 1"));
			// The client database backup lands in the backup folder under the client database
			// name.
			Assert.True(File.Exists(Path.Combine(Root, "backup", "Fxn_0001.bak")));
			// The fund-plan step: the slips carry the FX3 slips' ITMINFSTS (NULL when its update did not run).
			Assert.Equal(Rows(SourceDB, "SELECT SLIPNO, ITMINFSTS FROM SWKDATA WHERE PROCYM >= 201304 ORDER BY 1"),
				Rows(ClientDB, "SELECT NO_JOURSLIP, CAT_ITMINF FROM F_T_JOURSLIP ORDER BY 1"));
		}

		[Fact]
		public void BcpRoute_BuildsTheWorkDatabaseFromTheArchive()
		{
			MakeInputs();
			// With the .bak gone, only the LZH archive is left, so this run must build the work
			// database from the archive; AssertConverted then expects the same results as the BAK
			// route.
			File.Delete(Path.Combine(Work, "TFXID0001.bak"));
			MakeBcpArchive(Path.Combine(Work, "TFXID0001binary.LZH"));
			PreConvertCheckInfo info = null;
			List<string> events = Record(() => info = ConvertControlFromFX3.ExecuteConvert(Work, "0001", false, DataDir, "C"));

			Assert.Null(info);
			AssertConverted(events);
			// BULK INSERT in the server journal shows the archive's .BCP files were loaded that
			// way.
			Assert.Contains("BULK INSERT", Journal());
		}

		[Fact]
		public void PreConvertCheck_RefusesBeforeAnythingIsConverted()
		{
			// Turning slip 3 into a modified slip makes check 9105 fail before any conversion
			// message is raised.
			MakeInputs("UPDATE SWKDATA SET MODIFYKND = 1 WHERE SLIPNO = 3");
			PreConvertCheckInfo info = null;
			List<string> events = Record(() => info = ConvertControlFromFX3.ExecuteConvert(Work, "0001", false, DataDir, "C"));

			Assert.Equal(PreConvertCheckType.ExistsModifySlip, info.CheckType);
			Assert.Equal(9105, info.CheckCode);
			Assert.DoesNotContain("Begin Convert", events);
			// No user rows in the client file show that the master step never ran.
			Assert.Empty(Rows(ClientDB, "SELECT * FROM F_M_USER"));
		}

		/// <summary>
		/// Each case adds one statement to otherwise passing data; a null expectation means no
		/// check fails. The recursive CTEs add 23 or 24 fund items: 23 still pass, 24 trip
		/// ExistsMaxFund24. MOSINFO 201313 carries a month 13.
		/// </summary>
		[Theory]
		[InlineData("", null)]
		[InlineData("DELETE FROM CPNYINFO", PreConvertCheckType.NotInitializeFx)]
		[InlineData("UPDATE CPNYINFO SET CPLAWUDYMD = 0", PreConvertCheckType.NotNewCorpLawBusinessYear)]
		[InlineData("UPDATE CPNYINFO SET CPLAWNMCHGKND = 0", PreConvertCheckType.IsChangeStandardItemNameNewCorpLaw)]
		[InlineData("UPDATE CPNYINFO SET LEASENMCHGKND = 0", PreConvertCheckType.IsChangeStandartItemNameLease)]
		[InlineData("INSERT INTO MOSINFO VALUES (201313, 0)", PreConvertCheckType.ErrorMosInfo)]
		[InlineData("UPDATE SWKDATA SET ITMINFSTS = 1", PreConvertCheckType.ExistsErrorItminfstsSlip)]
		[InlineData("UPDATE SWKDATA SET RECVBRANKND = 1", PreConvertCheckType.ExistsRecvBranSlip)]
		[InlineData("UPDATE CLNTMSTR SET DATAVERSION = '2.90'", PreConvertCheckType.InconvertibleDBVersion)]
		[InlineData("UPDATE CLNTMSTR SET DATAVERSION = 'V3'", PreConvertCheckType.InconvertibleDBVersion)]
		[InlineData("WITH RECURSIVE N(I) AS (SELECT 1 UNION ALL SELECT I + 1 FROM N WHERE I < 23) INSERT INTO ITEMMSTR (ITEMCD, FIXRATE, FUNDKND) SELECT 2000 + I, 0, 1 FROM N", null)]
		[InlineData("WITH RECURSIVE N(I) AS (SELECT 1 UNION ALL SELECT I + 1 FROM N WHERE I < 24) INSERT INTO ITEMMSTR (ITEMCD, FIXRATE, FUNDKND) SELECT 2000 + I, 0, 1 FROM N", PreConvertCheckType.ExistsMaxFund24)]
		[InlineData("UPDATE ITEMMSTR SET FIXRATE = 101 WHERE ITEMCD = 4100", PreConvertCheckType.ErrorFixRate)]
		public void PreConvertCheck_FindsTheFirstFailingCheck(string fx3Change, PreConvertCheckType? expected)
		{
			// MakeRestoredDatabases runs the change after the sample script, so every case starts
			// from the same data plus one statement.
			MakeRestoredDatabases(fx3Change);
			using (var check = new PreConvertCheckFromFX3DataAccess())
			{
				PreConvertCheckInfo info = check.ExecPreConvertCheck();
				// The nullable projection lets a null expected value compare directly against a
				// passing result.
				Assert.Equal(expected, info == null ? (PreConvertCheckType?)null : info.CheckType);
			}
		}

		[Fact]
		public void ClosingDetailsUpdate_ClosesTheMonthsOfYear28()
		{
			MakeRestoredDatabases();
			// Runs on its own without ExecuteConvert, and raises only the closed-month step and
			// End Convert.
			List<string> events = Record(ConvertControlFromFX3.ExecUpdate28ClosedData);

			Assert.Equal(new[] { "F_TC_MONTHCLOSED", "End Convert" }, events);
			// Months 201604 to 201703 end up closed, while 201603 and 201704 on either side stay
			// open.
			Assert.Equal(new[] { "201603|0", "201604|1", "201703|1", "201704|0" },
				Rows(ClientDB, "SELECT YM_PROC, IS_CLOSED FROM F_TC_MONTHCLOSED ORDER BY 1"));
		}

		[Fact]
		public void OlderLayoutConversions_RunTheirOwnSteps()
		{
			MakeRestoredDatabases();
			var events = new List<string>();
			// One handler on all three components collects their messages in call order: draft,
			// then marginal income, then summary.
			EventHandler<ConvertDisplayEventArgs> record = (sender, e) => events.Add(e.DisplayInfo);
			using (var draft = new ConvertDraftFromFX3DataAccess())
			using (var marginalIncome = new ConvertMarginalIncomeFromFX3DataAccess())
			using (var summary = new ConvertSummaryFromFX3DataAccess())
			{
				draft.ConvertDisplay += record;
				marginalIncome.ConvertDisplay += record;
				summary.ConvertDisplay += record;
				draft.ExecConvert();
				marginalIncome.ExecConvert();
				summary.ExecConvert();
			}

			Assert.DoesNotContain("UpdateF_T_DRAFTHSTR", events);
			Assert.Single(events, "F_S_MI");
			// The first message and the last five are fixed; whatever lies between them is not
			// checked here.
			Assert.Equal(new[] { "F_C_DRAFT", "F_S_BAL", "F_S_FUND", "F_S_MI", "F_S_ALC4MI", "F_RG_TPTNRES" },
				new[] { events.First() }.Concat(events.Skip(events.Count - 5)));
		}

		[Fact]
		public void BudgetBasisFile_IsSavedAndStoredOnlyWhenItHoldsData()
		{
			string file = Path.Combine(Work, "KMTBASTS.DAT");
			// A NULL column and a one-byte value both count as holding no data, so no file is
			// saved and no row is stored.
			foreach (string empty in new[] { "NULL", "X'01'" })
			{
				MakeRestoredDatabases("UPDATE CPNYINFO SET KMTBASTS_DAT = " + empty);
				// The file is deleted each pass so that a file left from an earlier pass cannot
				// satisfy the assertion.
				File.Delete(file);
				using (var budget = new ConvertBudgetFromFX3DataAccess())
				{
					budget.SaveKmsBastFile(file);
					budget.ExecConvertSince201304(file);
				}
				Assert.False(File.Exists(file));
				Assert.Empty(Rows(ClientDB, "SELECT * FROM F_M_BASTDATA4OLDVERSION"));
			}

			// A two-byte value is saved verbatim and stored as a single row with a two-byte blob.
			MakeRestoredDatabases("UPDATE CPNYINFO SET KMTBASTS_DAT = X'0A0B'");
			using (var budget = new ConvertBudgetFromFX3DataAccess())
			{
				budget.SaveKmsBastFile(file);
				budget.ExecConvertSince201304(file);
			}
			Assert.Equal(new byte[] { 0x0A, 0x0B }, File.ReadAllBytes(file));
			Assert.Equal(new[] { "1|2" }, Rows(ClientDB, "SELECT SEQ_BASTDATA, length(BLOB_BASTDATA) FROM F_M_BASTDATA4OLDVERSION"));
		}

		[Fact]
		public void TableAdapter_TakesTheTimeoutSettingAndUpdatesInBatchMode()
		{
			MakeRestoredDatabases();
			// Two users are inserted straight into the client file so that Fill has rows to
			// change.
			Execute(ClientDB, "INSERT INTO F_M_USER VALUES ('A', 'a', 0, 'x'); INSERT INTO F_M_USER VALUES ('B', 'b', 0, 'y')");
			var dataSet = new ConvertMasterFromFX3DataSet();
			using (var connection = new SqlConnection(ConvertDBConnectionInfo.GetDestinationDBConnectionString()))
			using (var adapter = new F_M_USERTableAdapter())
			{
				adapter.SetTableAdapterConnection(connection);
				// The timeout comes from the test settings: 45 seconds, the same as GetSqlTimeout.
				adapter.SetCommandTimeout();
				adapter.SetBatchUpdateMode();
				Assert.Equal(45, adapter.CommandTimeout);

				adapter.Fill(dataSet.F_M_USER);
				foreach (ConvertMasterFromFX3DataSet.F_M_USERRow row in dataSet.F_M_USER.Rows)
				{
					row.PWD += "2";
				}
				// Update must report both changed rows in batch mode, and the appended "2" must be
				// readable from the file afterwards.
				Assert.Equal(2, adapter.Update(dataSet.F_M_USER));
			}
			Assert.Equal(new[] { "A|x2", "B|y2" }, Rows(ClientDB, "SELECT CD_USER, PWD FROM F_M_USER ORDER BY 1"));
		}
	}
}

/*
 * Checks the conversion library's supporting services on their own. These cover the names, paths
 * and connection strings derived from the settings and the static client code, the static progress
 * events, and the mapping from each check type to its error code and message. They also cover
 * placeholder replacement in SQL text, command timeouts, and the guard that runs when a
 * component's connection opens. SetClientCD is static, so tests that depend on it set it first.
 * OpeningDataAccess subclasses the base component to reach its two connection fields.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using SELROTEC.ACSystem.Fxn.FxnConvertFromFX3;
using SELROTEC.ACSystem.Fxn.Util;
using Xunit;

namespace FxnConvertFromFX3.Tests
{
	/// <summary>Connection information, events, the check information and the base services.</summary>
	[Collection("StandIn")]
	public class ServiceTests
	{
		/// <summary>
		/// The folder the test settings point at, shared with the fixture.
		/// </summary>
		private const string Folder = StandInFixture.Root;

		[Fact]
		public void ConnectionInfo_ComesFromTheSettingsAndTheClientCode()
		{
			// Every name and path below derives from this code: 0001 gives Fxn_0001, TFXID0001 and
			// the Data0001 folder.
			ConvertBaseFromFX3DataAccess.SetClientCD("0001");
			Assert.Equal("Fxn_0001", ConvertDBConnectionInfo.GetDestinationDBName());
			Assert.Equal("TFXID0001", ConvertDBConnectionInfo.GetSourceDBName());
			Assert.Equal("FxnControl", ConvertDBConnectionInfo.GetControlDBName());
			Assert.Equal(Folder + "/init/Data0001", ConvertDBConnectionInfo.GetDestinationDBPath());
			Assert.Equal(Folder + "/init", ConvertDBConnectionInfo.GetSourceDBPath());
			Assert.Equal(Folder + "/backup", ConvertDBConnectionInfo.GetDestinationDBBackupPath());
			Assert.Equal(Folder + "/demo", ConvertDBConnectionInfo.GetMSSQLDemoDBPath());
			// Only the prefix is compared: the server address and port from the settings, then the
			// catalog of each database.
			Assert.StartsWith("Data Source=127.0.0.1,14330;Initial Catalog=master;", ConvertDBConnectionInfo.GetMasterDBConnectionString());
			Assert.StartsWith("Data Source=127.0.0.1,14330;Initial Catalog=Fxn_0001;", ConvertDBConnectionInfo.GetDestinationDBConnectionString());
			Assert.StartsWith("Data Source=127.0.0.1,14330;Initial Catalog=TFXID0001;", ConvertDBConnectionInfo.GetSourceDBConnectionString());
			Assert.StartsWith("Data Source=127.0.0.1,14330;Initial Catalog=FxnControl;", ConvertDBConnectionInfo.GetControlDBConnectionString());
			Assert.Equal(45, ConvertDBConnectionInfo.GetSqlTimeout());
			Assert.Equal(TimeSpan.FromSeconds(45), ConvertDBConnectionInfo.GetSqlTimeoutSpan());
			// The fixture wrote tkcusr2.inf: code 123, the name padded to 60 bytes.
			Assert.Equal("00123", ConvertDBConnectionInfo.GetAccountOfficeCode());
			// The name is read from the bytes that follow the code in that file.
			Assert.Equal("東京会計事務所", ConvertDBConnectionInfo.GetAccountOfficeName());
		}

		[Fact]
		public void Events_ReachSubscribersUntilTheyUnsubscribe()
		{
			string shown = null;
			DispCompanyNameEventArgs company = null;
			// The handlers keep only the last delivered values, so values left unchanged after
			// unsubscribing prove that nothing more arrived.
			EventHandler<ConvertDisplayEventArgs> display = (sender, e) => shown = e.DisplayInfo;
			EventHandler<DispCompanyNameEventArgs> name = (sender, e) => company = e;
			ConvertControlFromFX3.ConvertControlDisplay += display;
			ConvertControlFromFX3.ConvertControlDisplayFx3CpnyName += name;
			ConvertControlFromFX3.OnConvertControlDisplay("step");
			ConvertControlFromFX3.OnConvertControlDisplayFx3CpnyName("0001", "name");
			Assert.Equal("step", shown);
			// The event arguments carry the code and the name separately.
			Assert.Equal("0001:name", company.CompanyCode + ":" + company.CompanyName);

			ConvertControlFromFX3.ConvertControlDisplay -= display;
			ConvertControlFromFX3.ConvertControlDisplayFx3CpnyName -= name;
			ConvertControlFromFX3.OnConvertControlDisplay("later");
			ConvertControlFromFX3.OnConvertControlDisplayFx3CpnyName("0002", "later");
			Assert.Equal("step", shown);
			Assert.Equal("0001", company.CompanyCode);
		}

		[Fact]
		public void PreConvertCheckInfo_GivesEachCheckItsError()
		{
			// Error codes in the declaration order of PreConvertCheckType, one for each type. The
			// length check fails if a type is added without a code here.
			var codes = new[] { 698, 9104, 9105, 9119, 9161, 9275, 9276, 9277, 9278, 9284, 926 };
			var types = (PreConvertCheckType[])Enum.GetValues(typeof(PreConvertCheckType));
			Assert.Equal(codes.Length, types.Length);
			for (int i = 0; i < types.Length; i++)
			{
				var info = new PreConvertCheckInfo(types[i]);
				Assert.Equal(types[i], info.CheckType);
				Assert.Equal(codes[i], info.CheckCode);
				// Every type must also carry a non-empty message.
				Assert.NotEmpty(info.CheckMessage);
			}
			// InconvertibleDBVersion takes its message from Error9278 in the shared resource
			// manager.
			Assert.Equal(CommonResourceManager.Error9278.Message, new PreConvertCheckInfo(PreConvertCheckType.InconvertibleDBVersion).CheckMessage);
		}

		[Fact]
		public void Placeholders_AreReplacedByTheRunsNamesAndPaths()
		{
			ConvertBaseFromFX3DataAccess.SetClientCD("0001");
			using (var dataAccess = new ConvertBaseFromFX3DataAccess())
			{
				// $DBPath$ becomes the client's data folder, while both $SourceDBPath$ and
				// $InitDBBPath$ become the init folder.
				Assert.Equal("Fxn_0001 TFXID0001 " + Folder + "/backup " + Folder + "/init " + Folder + "/init/Data0001 " + Folder + "/init",
					dataAccess.ReplaceSqlDBCommand("$DestinationDB$ $SourceDB$ $DBBackupPath$ $SourceDBPath$ $DBPath$ $InitDBBPath$"));
				// The common variant targets the control database and leaves $DBPath$ as it
				// stands.
				Assert.Equal("FxnControl TFXID0001 $DBPath$", dataAccess.ReplaceCommonSqlDBCommand("$DestinationDB$ $SourceDB$ $DBPath$"));
			}
			Assert.Equal("0001", ConvertBaseFromFX3DataAccess.GetClientCD());
		}

		[Fact]
		public void SetCommandTimeout_ReachesEveryCommandOfTheComponent()
		{
			using (var fund = new ConvertFundFromFX3DataAccess())
			{
				// Reflection collects every SqlCommand instance field of the component. There must
				// be four, and each must already carry 45 seconds straight after construction,
				// without any SetCommandTimeout call.
				var commands = typeof(ConvertFundFromFX3DataAccess).GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
					.Select(field => field.GetValue(fund)).OfType<SqlCommand>().ToList();
				Assert.Equal(4, commands.Count);
				Assert.All(commands, command => Assert.Equal(45, command.CommandTimeout));
			}
		}

		/// <summary>The base class as a component that opens its own connections.</summary>
		private sealed class OpeningDataAccess : ConvertBaseFromFX3DataAccess
		{
			public OpeningDataAccess()
			{
			}

			/// <summary>
			/// Goes through the base constructor that takes a container, so the component is added
			/// to it.
			/// </summary>
			public OpeningDataAccess(IContainer container)
				: base(container)
			{
			}

			/// <summary>
			/// Optionally changes one or both connection strings, then opens and closes the source
			/// connection, so any check the base runs on opening fires here.
			/// </summary>
			public void Open(bool changeSource, bool changeDestination)
			{
				if (changeSource)
				{
					// Appending an application name changes the string but keeps the same server
					// and catalog.
					sourceSqlConnection.ConnectionString += ";Application Name=changed";
				}
				if (changeDestination)
				{
					destinationSqlConnection.ConnectionString += ";Application Name=changed";
				}
				try
				{
					sourceSqlConnection.Open();
				}
				finally
				{
					sourceSqlConnection.Close();
				}
			}
		}

		[Fact]
		public void OpenGuard_RefusesWithoutTimeoutOrWithBothConnectionStringsChanged()
		{
			ConvertBaseFromFX3DataAccess.SetClientCD("0001");
			using (var dataAccess = new OpeningDataAccess())
			{
				// Opening before SetCommandTimeout throws, and the message names
				// SetCommandTimeout.
				Assert.Contains("SetCommandTimeout", Assert.Throws<FxnAplicationException>(() => dataAccess.Open(false, false)).Message);

				dataAccess.SetCommandTimeout();
				dataAccess.Open(false, false);
				dataAccess.Open(true, false);
				// One changed string is accepted, but with both changed the open throws, naming
				// ConnectionString.
				Assert.Contains("ConnectionString", Assert.Throws<FxnAplicationException>(() => dataAccess.Open(true, true)).Message);
			}

			using (var container = new Container())
			{
				var owned = new OpeningDataAccess(container);
				owned.SetCommandTimeout();
				owned.Open(false, false);
				// The container's first component must be this very instance.
				Assert.Same(owned, container.Components[0]);
			}
		}
	}
}

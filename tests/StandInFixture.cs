/*
 * Prepares a fresh folder tree and starts SqlServerStandIn.exe under mono on port 14330, serving
 * SQLite files from the sql folder. It also offers static helpers that build those files from SQL
 * scripts, query them, read the server journal and record progress events. xUnit creates one
 * fixture for the StandIn collection and disposes it after that collection's tests, which kills
 * the process. The assembly attribute turns off parallel runs, because tests share the files, the
 * static client code and the static events.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;
using SELROTEC.ACSystem.Fxn.FxnConvertFromFX3;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FxnConvertFromFX3.Tests
{
	/// <summary>
	/// Starts the SQL Server stand-in on the port of the tests' App.config, with its folders under
	/// /tmp/FxnConvertFromFX3.Tests (the paths of App.config), and makes the tests' data.
	/// </summary>
	public sealed class StandInFixture : IDisposable
	{
		/// <summary>
		/// Must match the paths in the test settings, so the library and the fixture agree on every
		/// folder.
		/// </summary>
		public const string Root = "/tmp/FxnConvertFromFX3.Tests";
		public static readonly string SqlData = Path.Combine(Root, "sql");
		public static readonly string Work = Path.Combine(Root, "work");
		public static readonly string DataDir = Path.Combine(Root, "data");
		public static readonly string SourceDB = Path.Combine(SqlData, "TFXID0001.db");
		public static readonly string ClientDB = Path.Combine(SqlData, "Fxn_0001.db");
		private readonly Process _standIn;

		public StandInFixture()
		{
			// Deleting Root first means a test run never sees files left by an earlier run.
			if (Directory.Exists(Root))
			{
				Directory.Delete(Root, true);
			}
			foreach (string folder in new[] { "sql", "init", "backup", "common", "work", "data" })
			{
				Directory.CreateDirectory(Path.Combine(Root, folder));
			}
			// Five code bytes, then the seven-character office name, which takes 14 bytes in
			// shift_jis, then 46 spaces that pad the name field to 60 bytes.
			File.WriteAllBytes(Path.Combine(Root, "common", "tkcusr2.inf"),
				Encoding.GetEncoding("shift_jis").GetBytes("00123東京会計事務所" + new string(' ', 46)));

			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServerStandIn.exe");
			// Arguments: the executable path, the port, and the folder whose SQLite files it
			// serves.
			_standIn = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" 14330 \"{1}\"", exe, SqlData))
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
			});
			string line;
			// Reads until a line starts with Listening; a null line means the output ended before
			// that, so the process did not start.
			while ((line = _standIn.StandardOutput.ReadLine()) != null && !line.StartsWith("Listening"))
			{
			}
			if (line == null)
			{
				throw new InvalidOperationException("The SQL Server stand-in did not start (is port 14330 taken?)");
			}
			// Draining the remaining output on a background thread keeps the process from blocking
			// on a full pipe.
			new System.Threading.Thread(() => _standIn.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
			// The client code that the other tests' names and paths assume by default.
			ConvertBaseFromFX3DataAccess.SetClientCD("0001");
		}

		public void Dispose()
		{
			// Waiting after Kill ensures the process has exited before the fixture is released.
			_standIn.Kill();
			_standIn.WaitForExit();
		}

		/// <summary>The sample FX3 backup in the work folder and the initial Fxn database, as the BAK route restores them.</summary>
		public static void MakeInputs(string fx3Change = null)
		{
			ConvertBaseFromFX3DataAccess.SetClientCD("0001");
			// The work backup and the initial Fxn backup are written as SQLite files under .bak
			// names, while the control database is written directly to the sql folder.
			MakeDatabase(Path.Combine(Work, "TFXID0001.bak"), "fx3-work.sql", fx3Change);
			MakeDatabase(Path.Combine(Root, "init", "FxnInit.bak"), "fxn-init.sql", null);
			MakeDatabase(Path.Combine(SqlData, "FxnControl.db"), "fxn-control.sql", null);
			// Deleting the served work and client files leaves it to the conversion to create
			// them.
			File.Delete(SourceDB);
			File.Delete(ClientDB);
		}

		/// <summary>The restored work and client databases, for the steps run on their own.</summary>
		public static void MakeRestoredDatabases(string fx3Change = null)
		{
			ConvertBaseFromFX3DataAccess.SetClientCD("0001");
			// Builds the same data straight into the served files, skipping any restore.
			MakeDatabase(SourceDB, "fx3-work.sql", fx3Change);
			MakeDatabase(ClientDB, "fxn-init.sql", null);
		}

		public static void MakeDatabase(string file, string script, string change)
		{
			File.Delete(file);
			// The change is appended after a semicolon so it runs as a further statement once the
			// script has built the data; a null change adds nothing.
			string sql = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", script)) + ";" + change;
			Execute(file, sql);
		}

		public static void Execute(string file, string sql)
		{
			// Opening a SQLite connection creates the file if it does not exist.
			using (var connection = new SqliteConnection("Data Source=" + file))
			using (var command = new SqliteCommand(sql, connection))
			{
				connection.Open();
				command.ExecuteNonQuery();
			}
		}

		/// <summary>Every row of a query on a SQLite file, its values joined by '|'.</summary>
		public static List<string> Rows(string file, string sql)
		{
			var rows = new List<string>();
			using (var connection = new SqliteConnection("Data Source=" + file))
			using (var command = new SqliteCommand(sql, connection))
			{
				connection.Open();
				using (var reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						// Convert.ToString turns a NULL into an empty string, so NULL and empty
						// text read the same in the results.
						rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader[i]))));
					}
				}
			}
			return rows;
		}

		public static string Journal()
		{
			return File.ReadAllText(Path.Combine(SqlData, "journal.sql"));
		}

		/// <summary>Runs the action with both progress events of ConvertControlFromFX3 recorded.</summary>
		public static List<string> Record(Action action)
		{
			// Both handlers append to one list, so display and company messages keep their
			// relative order.
			var events = new List<string>();
			EventHandler<ConvertDisplayEventArgs> display = (sender, e) => events.Add(e.DisplayInfo);
			EventHandler<DispCompanyNameEventArgs> company = (sender, e) => events.Add("Company " + e.CompanyCode + ":" + e.CompanyName);
			ConvertControlFromFX3.ConvertControlDisplay += display;
			ConvertControlFromFX3.ConvertControlDisplayFx3CpnyName += company;
			try
			{
				action();
			}
			finally
			{
				// Removing the handlers in finally ensures a failing action leaves no subscriber
				// on the static events for later tests.
				ConvertControlFromFX3.ConvertControlDisplay -= display;
				ConvertControlFromFX3.ConvertControlDisplayFx3CpnyName -= company;
			}
			return events;
		}

		/// <summary>
		/// The BCP-format backup of the sample work database: an LZH archive (stored, -lh0-) of
		/// SCHEMA.SQL and one bcp -w character file a table.
		/// </summary>
		public static void MakeBcpArchive(string archive)
		{
			string sample = Path.Combine(Root, "bcp-sample.db");
			// Uses the unchanged sample data, even when the work database was built with a change.
			MakeDatabase(sample, "fx3-work.sql", null);
			var files = new List<KeyValuePair<string, byte[]>>();
			List<string> tables = Rows(sample, "SELECT name FROM sqlite_master WHERE type = 'table'");
			// SCHEMA.SQL joins the CREATE statement of each table with a semicolon and CRLF.
			files.Add(new KeyValuePair<string, byte[]>("SCHEMA.SQL", Encoding.UTF8.GetBytes(
				string.Join(";\r\n", Rows(sample, "SELECT sql FROM sqlite_master WHERE type = 'table'")))));
			foreach (string table in tables)
			{
				var text = new StringBuilder();
				using (var connection = new SqliteConnection("Data Source=" + sample))
				using (var command = new SqliteCommand("SELECT * FROM " + table, connection))
				{
					connection.Open();
					using (var reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							// Columns are tab-separated and rows end in CRLF; blobs become
							// uppercase hex with no separators, so bytes 0A 0B turn into 0A0B.
							text.Append(string.Join("\t", Enumerable.Range(0, reader.FieldCount).Select(i => reader[i] is byte[]
								? BitConverter.ToString((byte[])reader[i]).Replace("-", "") : Convert.ToString(reader[i])))).Append("\r\n");
						}
					}
				}
				// Encoding.Unicode writes UTF-16LE text for each table's file.
				files.Add(new KeyValuePair<string, byte[]>(table + ".BCP", Encoding.Unicode.GetBytes(text.ToString())));
			}

			using (var lzh = new BinaryWriter(File.Create(archive)))
			{
				foreach (var file in files)
				{
					byte[] name = Encoding.ASCII.GetBytes(file.Key);
					var header = new List<byte>(Encoding.ASCII.GetBytes("-lh0-"));
					// The compressed and original sizes are equal because -lh0- stores the data
					// uncompressed.
					header.AddRange(BitConverter.GetBytes(file.Value.Length));
					header.AddRange(BitConverter.GetBytes(file.Value.Length));
					header.AddRange(BitConverter.GetBytes(0x5A210000));
					// The attribute byte, header level 0, and the name length in one byte, so each
					// name must stay under 256 bytes.
					header.AddRange(new byte[] { 0x20, 0, (byte)name.Length });
					header.AddRange(name);
					header.AddRange(BitConverter.GetBytes(Crc16(file.Value)));
					// Each entry starts with the header length and a checksum byte, which is the
					// header's byte sum truncated to its low 8 bits.
					lzh.Write((byte)header.Count);
					lzh.Write((byte)header.Sum(b => b));
					lzh.Write(header.ToArray());
					lzh.Write(file.Value);
				}
				// A zero header length marks the end of the archive.
				lzh.Write((byte)0);
			}
		}

		/// <summary>
		/// Bitwise CRC-16 with the reflected polynomial 0xA001 and an initial value of 0; empty
		/// data gives 0.
		/// </summary>
		private static ushort Crc16(byte[] data)
		{
			int crc = 0;
			foreach (byte b in data)
			{
				crc ^= b;
				for (int i = 0; i < 8; i++)
				{
					crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
				}
			}
			return (ushort)crc;
		}
	}

	/// <summary>
	/// Binds the fixture to the StandIn collection name, so both test classes share one process and
	/// one folder tree.
	/// </summary>
	[CollectionDefinition("StandIn")]
	public class StandInCollection : ICollectionFixture<StandInFixture>
	{
	}
}

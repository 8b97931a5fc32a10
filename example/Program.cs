// The library's example: a console program in the front end's place.
//   FxnConvertFromFX3.Example.exe <workDir> <clientCD> <dataDir> <driveLetter> [isUpdateDemoFlg]
//   FxnConvertFromFX3.Example.exe update28 <clientCD>
using System;
using SELROTEC.ACSystem.Fxn.FxnConvertFromFX3;

/// <summary>
/// Both handlers are attached before any conversion call, so progress text and company names raised
/// by the calls below reach the console.
/// </summary>
internal static class Program
{
	private static int Main(string[] args)
	{
		ConvertControlFromFX3.ConvertControlDisplay += (sender, e) => Console.WriteLine(e.DisplayInfo);
		ConvertControlFromFX3.ConvertControlDisplayFx3CpnyName +=
			(sender, e) => Console.WriteLine("Company {0}: {1}", e.CompanyCode, e.CompanyName);

		// The closed-data update runs only when there are exactly two arguments and the first is
		// "update28". It exits with 0. Any other use of "update28" falls through to the normal
		// argument check.
		if (args.Length == 2 && args[0] == "update28")
		{
			ConvertBaseFromFX3DataAccess.SetClientCD(args[1]);
			ConvertControlFromFX3.ExecUpdate28ClosedData();
			return 0;
		}
		if (args.Length < 4)
		{
			Console.Error.WriteLine("usage: <workDir> <clientCD> <dataDir> <driveLetter> [isUpdateDemoFlg] | update28 <clientCD>");
			return 2;
		}

		// The fifth argument goes through bool.Parse, so only "true" or "false" in any letter case
		// is accepted and other text throws FormatException. With four arguments the flag is
		// false.
		PreConvertCheckInfo info = ConvertControlFromFX3.ExecuteConvert(args[0], args[1],
			args.Length > 4 && bool.Parse(args[4]), args[2], args[3]);
		// A returned check object means the conversion did not run. Exit code 1 keeps this case
		// apart from success (0) and the usage error (2).
		if (info != null)
		{
			Console.WriteLine("Not converted: {0} ({1:D4}) {2}", info.CheckType, info.CheckCode, info.CheckMessage);
			return 1;
		}
		Console.WriteLine("The conversion finished.");
		return 0;
	}
}

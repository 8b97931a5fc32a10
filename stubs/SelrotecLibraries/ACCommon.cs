// Stand-in for the maker's library SELROTEC.ACSystem.ACCommon, which can't be had here:
// only the members that src/ calls, doing the real work.
using System;
using System.Configuration;
using System.IO;
using System.Text;

namespace SELROTEC.ACSystem.ACCommon.LegacyUtil
{
	public static class SSCommonFolder
	{
		/// <summary>The common data folder (tkcusr2.inf lies there), from the appSetting CommonDataFolder.</summary>
		public static string DataFolder
		{
			get { return ConfigurationManager.AppSettings["CommonDataFolder"]; }
		}
	}
}

namespace SELROTEC.ACSystem.ACCommon.Util
{
	/// <summary>
	/// The account office record of tkcusr2.inf: one fixed-width Shift-JIS record, bytes 1-5 the
	/// office code (digits), bytes 6-65 the office name padded with spaces.
	/// </summary>
	public class ACSelrotecUserInf
	{
		private const int CodeLength = 5;
		private const int NameLength = 60;

		public int JimusyoCode { get; private set; }

		public string JimusyoName { get; private set; }

		/// <summary>Reads the record; false when the file can't be read or holds no office code.</summary>
		public bool Read(string path)
		{
			byte[] record;
			try
			{
				record = File.ReadAllBytes(path);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
			{
				return false;
			}

			Encoding shiftJis = Encoding.GetEncoding("shift_jis");
			int code;
			if (record.Length < CodeLength || !int.TryParse(shiftJis.GetString(record, 0, CodeLength), out code))
			{
				return false;
			}

			JimusyoCode = code;
			JimusyoName = shiftJis.GetString(record, CodeLength, Math.Min(NameLength, record.Length - CodeLength)).TrimEnd('\r', '\n');
			return true;
		}
	}
}

namespace SELROTEC.ACSystem.ACCommon.Windows.Forms
{
	public enum ACMessageDialogButtons
	{
		OK,
	}
}

// Stand-in for the maker's library SELROTEC.ACLibrary.Text, which can't be had here:
// only the members that src/ calls, doing the real work.
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SELROTEC.ACLibrary.Text
{
	public static class SSStringUtils
	{
		/// <summary>
		/// Splits at each separator outside double quotes; the quotes stay in the pieces.
		/// </summary>
		public static string[] Split(string text, char separator)
		{
			List<string> pieces = new List<string>();
			StringBuilder piece = new StringBuilder();
			bool quoted = false;
			foreach (char c in text)
			{
				if (c == '"')
				{
					quoted = !quoted;
				}
				if (c == separator && !quoted)
				{
					pieces.Add(piece.ToString());
					piece.Length = 0;
				}
				else
				{
					piece.Append(c);
				}
			}
			pieces.Add(piece.ToString());
			return pieces.ToArray();
		}

		/// <summary>Trims half- and full-width spaces from both ends.</summary>
		public static string CutSpace(string text)
		{
			return text.Trim(' ', '\u3000');
		}

		/// <summary>Removes every occurrence of the character.</summary>
		public static string DeleteChar(string text, char c)
		{
			return text.Replace(c.ToString(), string.Empty);
		}
	}

	public static class SSStringChecker
	{
		/// <summary>Whether the text is a number (optional sign and decimal point).</summary>
		public static bool IsNumeric(string text)
		{
			decimal value;
			return decimal.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value);
		}
	}
}

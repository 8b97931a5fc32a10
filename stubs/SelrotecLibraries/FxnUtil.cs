// Stand-in for the maker's library SELROTEC.ACSystem.Fxn.Util, which can't be had here:
// only the members that src/ calls, doing the real work.
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace SELROTEC.ACSystem.Fxn.Util
{
	/// <summary>State of the running application.</summary>
	public static class CommonApplicationState
	{
		/// <summary>True only while a designer hosts the component.</summary>
		public static bool IsDesignMode
		{
			get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
		}
	}

	/// <summary>The application's exception.</summary>
	public class FxnAplicationException : ApplicationException
	{
		public FxnAplicationException(string message)
			: base(message)
		{
		}
	}

	/// <summary>One error of the application: its number and its message.</summary>
	public sealed class CommonErrorResource
	{
		internal CommonErrorResource(int code, string message)
		{
			Code = code;
			Message = message;
		}

		public int Code { get; private set; }

		public string Message { get; private set; }
	}

	/// <summary>The application's error messages.</summary>
	public static class CommonResourceManager
	{
		public static readonly CommonErrorResource Error0171 = new CommonErrorResource(171, "事務所情報ファイル(tkcusr2.inf)を読み込めませんでした。");
		public static readonly CommonErrorResource Error0698 = new CommonErrorResource(698, "FX3の初期設定が済んでいないため、コンバートできません。");
		public static readonly CommonErrorResource Error0926 = new CommonErrorResource(926, "固定費率が0～100の範囲外の科目があるため、コンバートできません。");
		public static readonly CommonErrorResource Error9104 = new CommonErrorResource(9104, "新会社法に対応した事業年度ではないため、コンバートできません。");
		public static readonly CommonErrorResource Error9105 = new CommonErrorResource(9105, "修正仕訳が存在するため、コンバートできません。");
		public static readonly CommonErrorResource Error9119 = new CommonErrorResource(9119, "新会社法に伴う標準科目名称の変更が行われていないため、コンバートできません。");
		public static readonly CommonErrorResource Error9161 = new CommonErrorResource(9161, "リース会計に伴う標準科目名称の変更が行われていないため、コンバートできません。");
		public static readonly CommonErrorResource Error9275 = new CommonErrorResource(9275, "月次情報の処理年月に誤りがあるため、コンバートできません。");
		public static readonly CommonErrorResource Error9276 = new CommonErrorResource(9276, "科目情報ステータスに誤りのある仕訳が存在するため、コンバートできません。");
		public static readonly CommonErrorResource Error9277 = new CommonErrorResource(9277, "支店から受信した未処理の仕訳が存在するため、コンバートできません。");
		public static readonly CommonErrorResource Error9278 = new CommonErrorResource(9278, "コンバートできないデータバージョンのため、コンバートできません。");
		public static readonly CommonErrorResource Error9284 = new CommonErrorResource(9284, "資金科目が24科目を超えているため、コンバートできません。");
	}

	/// <summary>Values of the protected configuration section.</summary>
	public static class CommonProtectedConfigSectionManager
	{
		/// <summary>Name of the protected section in the calling program's .config.</summary>
		private const string SectionName = "protectedSettings";

		/// <summary>
		/// The named value of the protected section (an appSettings-style section that the
		/// framework's protected configuration decrypts), or null when the section or value is absent.
		/// </summary>
		public static string GetProtectedConfigValue(string name)
		{
			NameValueCollection section = ConfigurationManager.GetSection(SectionName) as NameValueCollection;
			return section == null ? null : section[name];
		}
	}

	/// <summary>Folders of the application, from the calling program's appSettings.</summary>
	public static class CommonApplicationPathManager
	{
		public static string GetClientInitDataPath()
		{
			return ConfigurationManager.AppSettings["ClientInitDataPath"];
		}

		public static string GetBackupDirLocalDrivePath()
		{
			return ConfigurationManager.AppSettings["BackupDirLocalDrivePath"];
		}
	}

	public static class CommonUtility
	{
		/// <summary>MD5 of the UTF-8 text as lower-case hex.</summary>
		public static string GetMD5HashString(string text)
		{
			using (MD5 md5 = MD5.Create())
			{
				StringBuilder hex = new StringBuilder();
				foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
				{
					hex.Append(b.ToString("x2"));
				}
				return hex.ToString();
			}
		}
	}
}

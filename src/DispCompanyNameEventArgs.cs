/*
 * Carries a company code and name for the ConvertControlDisplayFx3CpnyName event raised by
 * OnConvertCompanyNameDisplay. The constructor takes the code first, then the name, and both
 * values can be changed after construction.
 */
using System;

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
	public class DispCompanyNameEventArgs : EventArgs
	{
		/// <summary>
		/// 会社名称
		/// </summary>
		private string _companyName;

		public string CompanyName
		{
			get { return _companyName; }
			set { _companyName = value; }
		}

		/// <summary>
		/// 会社コード
		/// </summary>
		private string _companyCode;

		public string CompanyCode
		{
			get { return _companyCode; }
			set { _companyCode = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="companyCode"></param>
		/// <param name="companyName"></param>
		public DispCompanyNameEventArgs(string companyCode, string companyName)
		{
			_companyCode = companyCode;
			_companyName = companyName;
		}
	}
}

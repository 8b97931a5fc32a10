// Stand-in for the maker's library SELROTEC.ACSystem.Fxn.Client, which can't be had here:
// only the member that src/ calls.
using System.Windows.Forms;
using SELROTEC.ACSystem.ACCommon.Windows.Forms;

namespace SELROTEC.ACSystem.Fxn.Client
{
	public static class CustomMessageBox
	{
		/// <summary>Shows a modal WinForms error box with the message and its error code.</summary>
		public static DialogResult ShowError(IWin32Window owner, string message, ACMessageDialogButtons buttons,
			ACMessageDialogButtons defaultButton, int code)
		{
			return MessageBox.Show(owner, string.Format("{0}\r\n\r\n({1:D4})", message, code), Application.ProductName,
				MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
		}
	}
}

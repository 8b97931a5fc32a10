/*
 * Carries the progress text passed to ConvertDisplay, such as a table name from ExecConvert; the
 * constructor argument fills DisplayInfo, which listeners can also overwrite.
 */
using System;

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
    /// <summary>
    /// 処理内容通知イベント
    /// </summary>
    public class ConvertDisplayEventArgs : EventArgs
    {
        private string _displayInfo;
        public string DisplayInfo
        {
            get { return _displayInfo; }
            set { _displayInfo = value; }
        }

        public ConvertDisplayEventArgs(string outputInfo)
        {
            _displayInfo = outputInfo;
        }
    }
}

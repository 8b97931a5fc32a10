/*
 * Describes why a pre-conversion check failed: the check type given by the caller, plus an error
 * message and code taken from CommonResourceManager for that type. ExecuteConvert returns an
 * instance of this class to stop a conversion. The values are fixed at construction and only
 * exposed through read-only properties.
 */
using SELROTEC.ACSystem.Fxn.Util;

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3 {

    /// <summary>
    /// コンバート前チェックの情報
    /// </summary>
    public class PreConvertCheckInfo {
        /// <summary>
        /// チェックタイプ
        /// </summary>
        private readonly PreConvertCheckType _checkType;

        /// <summary>
        /// エラーコード
        /// </summary>
        private int _checkCode;

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        private string _checkMessage = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="checkType">チェックタイプ</param>
        public PreConvertCheckInfo(PreConvertCheckType checkType) {
            // The check type is stored as given, including a type the switch below does not list.
            _checkType = checkType;

            // Each listed check type maps to one resource entry, and its message and code are
            // copied together; a type with no case here leaves the code at 0 and the message
            // empty.
            switch (checkType) {
                case PreConvertCheckType.NotInitializeFx:
                    _checkMessage = CommonResourceManager.Error0698.Message;
                    _checkCode = CommonResourceManager.Error0698.Code;
                    break;
                case PreConvertCheckType.NotNewCorpLawBusinessYear:
                    _checkMessage = CommonResourceManager.Error9104.Message;
                    _checkCode = CommonResourceManager.Error9104.Code;
                    break;
                case PreConvertCheckType.ExistsModifySlip:
                    _checkMessage = CommonResourceManager.Error9105.Message;
                    _checkCode = CommonResourceManager.Error9105.Code;
                    break;
                case PreConvertCheckType.IsChangeStandardItemNameNewCorpLaw:
                    _checkMessage = CommonResourceManager.Error9119.Message;
                    _checkCode = CommonResourceManager.Error9119.Code;
                    break;
                case PreConvertCheckType.IsChangeStandartItemNameLease:
                    _checkMessage = CommonResourceManager.Error9161.Message;
                    _checkCode = CommonResourceManager.Error9161.Code;
                    break;
                case PreConvertCheckType.ErrorMosInfo:
                    _checkMessage = CommonResourceManager.Error9275.Message;
                    _checkCode = CommonResourceManager.Error9275.Code;
                    break;
                case PreConvertCheckType.ExistsErrorItminfstsSlip:
                    _checkMessage = CommonResourceManager.Error9276.Message;
                    _checkCode = CommonResourceManager.Error9276.Code;
                    break;
                case PreConvertCheckType.ExistsRecvBranSlip:
                    _checkMessage = CommonResourceManager.Error9277.Message;
                    _checkCode = CommonResourceManager.Error9277.Code;
                    break;
                // For example, InconvertibleDBVersion takes both its message and its code from
                // Error9278.
                case PreConvertCheckType.InconvertibleDBVersion: 
                    _checkMessage = CommonResourceManager.Error9278.Message;
                    _checkCode = CommonResourceManager.Error9278.Code;
                    break;
                case PreConvertCheckType.ExistsMaxFund24:
                    _checkMessage = CommonResourceManager.Error9284.Message;
                    _checkCode = CommonResourceManager.Error9284.Code;
                    break;
                case PreConvertCheckType.ErrorFixRate:
                    _checkMessage = CommonResourceManager.Error0926.Message;
                    _checkCode = CommonResourceManager.Error0926.Code;
                    break;

            }
        }

        /// <summary>
        /// チェックタイプを取得
        /// </summary>
        public PreConvertCheckType CheckType {
            // Same value the constructor received.
            get {
                return _checkType;
            }
        }

        /// <summary>
        /// エラーメッセージを取得
        /// </summary>
        public string CheckMessage {
            get {
                // Empty for a check type that has no case in the constructor.
                return _checkMessage;
            }
        }

        /// <summary>
        /// エラーコードを取得
        /// </summary>
        public int CheckCode {
            get {
                // Zero for a check type that has no case in the constructor; no other code in this
                // class changes it after construction.
                return _checkCode;
            }
        }
    }
}

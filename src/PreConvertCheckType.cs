namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3 {

    /// <summary>
    /// コンバート前チェックの種類（チェックを行う順）
    /// </summary>
    public enum PreConvertCheckType {
        /// <summary>FX3の初期設定が済んでいない</summary>
        NotInitializeFx,
        /// <summary>新会社法対応の事業年度ではない</summary>
        NotNewCorpLawBusinessYear,
        /// <summary>修正仕訳が存在する</summary>
        ExistsModifySlip,
        /// <summary>新会社法の標準科目名称変更が済んでいない</summary>
        IsChangeStandardItemNameNewCorpLaw,
        /// <summary>リース会計の標準科目名称変更が済んでいない</summary>
        IsChangeStandartItemNameLease,
        /// <summary>月次情報に誤りがある</summary>
        ErrorMosInfo,
        /// <summary>科目情報ステータスに誤りのある仕訳が存在する</summary>
        ExistsErrorItminfstsSlip,
        /// <summary>支店から受信した仕訳が存在する</summary>
        ExistsRecvBranSlip,
        /// <summary>コンバートできないデータバージョン</summary>
        InconvertibleDBVersion,
        /// <summary>資金科目が24科目を超えている</summary>
        ExistsMaxFund24,
        /// <summary>固定費率に誤りがある</summary>
        ErrorFixRate,
    }
}

/*
 * Runs a full conversion of one client's data into the destination database as a fixed sequence of
 * steps. It sends progress text, and the source company's code and name, to subscribers through
 * two static events. ExecuteConvert restores a work database, from a BCP backup archive when one
 * is in the work folder and otherwise by the other restore path. It then runs pre-processing and
 * returns early with a PreConvertCheckInfo if the pre-check fails; otherwise it converts each data
 * area with its own data access object and ends with post-processing. Each data access object gets
 * the current progress handlers, so its messages reach the same subscribers, and
 * ExecUpdate28ClosedData is a separate entry point that reports the end of conversion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SELROTEC.ACSystem.Fxn.Util;

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3 {

    /// <summary>
    /// コンバート制御
    /// </summary>
    public sealed class ConvertControlFromFX3 {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>静的クラスはインスタンス化させない</remarks>
        private ConvertControlFromFX3() {

        }

        /// <summary>
        /// コンバート制御表示用のイベントハンドラ
        /// </summary>
        private static EventHandler<ConvertDisplayEventArgs> _convertControlDisplay;

        /// <summary>
        /// 現在実行しているインスタンスに表示情報を通知するためのイベント
        /// </summary>
        public static event EventHandler<ConvertDisplayEventArgs> ConvertControlDisplay {
            // Lock-free subscribe: combine the new handler with a snapshot of the field and
            // publish the result with CompareExchange only if the field still holds that snapshot;
            // if another thread changed it first, CompareExchange returns the newer list and the
            // loop retries with it, so no concurrent subscription is lost.
            add {
                var prevHandler = _convertControlDisplay;
                EventHandler<ConvertDisplayEventArgs> newHandler;
                do {
                    newHandler = prevHandler;
                    var comHandler = (EventHandler<ConvertDisplayEventArgs>)Delegate.Combine(newHandler, value);
                    prevHandler = System.Threading.Interlocked.CompareExchange(ref _convertControlDisplay, comHandler, newHandler);
                } while (prevHandler != newHandler);
            }
            // Same retry loop as add, using Delegate.Remove; removing the last handler leaves the
            // field null, and removing a handler that is not subscribed leaves the list unchanged.
            remove {
                var prevHandler = _convertControlDisplay;
                EventHandler<ConvertDisplayEventArgs> newHandler;
                do {
                    newHandler = prevHandler;
                    EventHandler<ConvertDisplayEventArgs> reHandler =
                        (EventHandler<ConvertDisplayEventArgs>)Delegate.Remove(newHandler, value);
                    prevHandler = System.Threading.Interlocked.CompareExchange(ref _convertControlDisplay, reHandler, newHandler);
                } while (prevHandler != newHandler);
            }
        }

        /// <summary>
        /// コンバートの進捗状況を通知する
        /// </summary>
        /// <param name="displayInfo"></param>
        public static void OnConvertControlDisplay(string displayInfo) {
            // The field is read once into a local, so a concurrent unsubscribe that sets it to
            // null between the check and the call cannot cause a NullReferenceException; the
            // sender is null because the event is static.
            var handler = _convertControlDisplay;
            if (handler != null) {
                handler(null, new ConvertDisplayEventArgs(displayInfo));
            }
        }

        /// <summary>
        /// コンバート制御表示用のイベントハンドラ
        /// </summary>
        private static EventHandler<DispCompanyNameEventArgs> _convertControlDisplayFx3CpnyName;

        /// <summary>
        /// 現在実行しているインスタンスに表示情報を通知するためのイベント
        /// </summary>
        public static event EventHandler<DispCompanyNameEventArgs> ConvertControlDisplayFx3CpnyName {
            // Same lock-free subscribe loop as ConvertControlDisplay, applied to the company name
            // event.
            add {
                var prevHandler = _convertControlDisplayFx3CpnyName;
                EventHandler<DispCompanyNameEventArgs> newHandler;
                do {
                    newHandler = prevHandler;
                    var comHandler = (EventHandler<DispCompanyNameEventArgs>)Delegate.Combine(newHandler, value);
                    prevHandler = System.Threading.Interlocked.CompareExchange(ref _convertControlDisplayFx3CpnyName, comHandler, newHandler);
                } while (prevHandler != newHandler);
            }
            // Same lock-free retry loop as the add accessor, using Delegate.Remove.
            remove {
                var prevHandler = _convertControlDisplayFx3CpnyName;
                EventHandler<DispCompanyNameEventArgs> newHandler;
                do {
                    newHandler = prevHandler;
                    EventHandler<DispCompanyNameEventArgs> reHandler =
                        (EventHandler<DispCompanyNameEventArgs>)Delegate.Remove(newHandler, value);
                    prevHandler = System.Threading.Interlocked.CompareExchange(ref _convertControlDisplayFx3CpnyName, reHandler, newHandler);
                } while (prevHandler != newHandler);
            }
        }

        /// <summary>
        /// コンバートの進捗状況を通知する
        /// </summary>
        /// <param name="displayCompanyCode"></param>
        /// <param name="displayCompanyName"></param>
        public static void OnConvertControlDisplayFx3CpnyName(string displayCompanyCode,string displayCompanyName) {
            // Local snapshot for the same reason as in OnConvertControlDisplay; both strings go
            // into the event arguments as passed.
            var handler = _convertControlDisplayFx3CpnyName;
            if (handler != null) {
                handler(null, new DispCompanyNameEventArgs(displayCompanyCode, displayCompanyName));
            }
        }

        /// <summary>
        /// コンバート実行
        /// </summary>
        /// <param name="workDirectoryPath">作業パス</param>
        /// <param name="clientCD">クライアントコード</param>
        /// <param name="isUpdateDemoFlg">デモフラグ更新有無</param>
        /// <param name="dataDir">データフォルダ</param>
        /// <param name="driveLetter">物理ドライブ</param>
        /// <returns>null:正常終了　null以外:コンバート不可</returns>
        public static PreConvertCheckInfo ExecuteConvert(string workDirectoryPath, string clientCD,
                                                         bool isUpdateDemoFlg,
                                                         string dataDir, string driveLetter) {

            // The client code is set before any data access object below is created.
            ConvertBaseFromFX3DataAccess.SetClientCD(clientCD);

            // データベースの準備
            OnConvertControlDisplay(string.Format("{0}:{1}", "Convert", ConvertDBConnectionInfo.GetDestinationDBName()));
            using (var controlDataAccess = new ConvertControlFromFX3DataAccess()) {
                // This hands over the handler list as it is at this moment; delegates are
                // immutable, so handlers subscribed to ConvertControlDisplay after this point are
                // not seen by this object.
                controlDataAccess.ConvertDisplay += _convertControlDisplay;

                // BCP形式ならバックアップデータから、BAK形式なら直接コンバート用DBの作成を行う
                if (ExistsBcpBackupFile(workDirectoryPath, clientCD)) {
                    // For example, with clientCD "001" this branch runs when TFXID001binary.LZH is
                    // in the work folder.
                    controlDataAccess.RestoreWorkDBForBcp(workDirectoryPath);
                } else {

                    /* V8.26.0: #24779 コンバート用DBのリストアを自動的に行う */
                    controlDataAccess.RestoreFX3WorkDB(clientCD, workDirectoryPath);
                }

                /* V7.10.0: #16907 導入先会社コード・会社名称表示 */
                OnConvertControlDisplayFx3CpnyName(clientCD, controlDataAccess.GetFx3CompanyName());
            }

            // コンバートの前処理
            List<string> defItminfstss;
            using (var controlDataAccess = new ConvertControlFromFX3DataAccess()) {
                controlDataAccess.ConvertDisplay += _convertControlDisplay;
                // The list returned here is kept until post-processing, where AfterConvert
                // receives it, so the two steps are paired across the whole conversion.
                defItminfstss = controlDataAccess.BeforeConvert(driveLetter, dataDir, clientCD);
            }

            // 事前チェック
            using (var preConvertCheckDataAccess = new PreConvertCheckFromFX3DataAccess()) {
                preConvertCheckDataAccess.ConvertDisplay += _convertControlDisplay;

                // A non-null result stops the conversion and is returned at once; the restore and
                // pre-processing have already run, but none of the conversion steps below nor
                // AfterConvert are executed.
                PreConvertCheckInfo info = preConvertCheckDataAccess.ExecPreConvertCheck();
                if (info != null) {
                    // 起動不可
                    return info;
                }
            }

            // コンバート実行
            OnConvertControlDisplay(string.Format("{0}", "Begin Convert"));

            // Each area is converted by its own short-lived data access object, disposed by its
            // using block before the next starts; the steps run strictly in this order, and an
            // exception from any of them leaves ExecuteConvert, skipping the remaining steps and
            // post-processing.
            using (var masterDataAccess = new ConvertMasterFromFX3DataAccess()) {
                masterDataAccess.ConvertDisplay += _convertControlDisplay;
                // isUpdateDemoFlg is used only by this master conversion step.
                masterDataAccess.ExecConvert(isUpdateDemoFlg);
            }

            using (var remarkDataAccess = new ConvertRemarkFromFX3DataAccess()) {
                remarkDataAccess.ConvertDisplay += _convertControlDisplay;
                remarkDataAccess.ExecConvert();
            }

            using (var fundDataAccess = new ConvertFundFromFX3DataAccess()) {
                fundDataAccess.ConvertDisplay += _convertControlDisplay;
                fundDataAccess.ExecConvert();
            }

            using (var analysisDataAccess = new ConvertAnalysisFromFX3DataAccess()) {
                analysisDataAccess.ConvertDisplay += _convertControlDisplay;
                analysisDataAccess.ExecConvert();
            }

            using (var budgetDataAccess = new ConvertBudgetFromFX3DataAccess()) {
                budgetDataAccess.ConvertDisplay += _convertControlDisplay;

                // 作業パス+KMTBASTS.DATを渡す
                budgetDataAccess.SaveKmsBastFile(Path.Combine(workDirectoryPath, "KMTBASTS.DAT"));
                // The same KMTBASTS.DAT path in the work folder is used for both calls, and the
                // save runs before the budget conversion.
                budgetDataAccess.ExecConvertSince201304(Path.Combine(workDirectoryPath, "KMTBASTS.DAT"));
            }

            using (var journalDictionaryDataAccess = new ConvertJournalDictionaryFromFX3DataAccess()) {
                journalDictionaryDataAccess.ConvertDisplay += _convertControlDisplay;
                journalDictionaryDataAccess.ExecConvert();
            }

            using (var journalDataAccess = new ConvertJournalFromFX3DataAccess()) {
                journalDataAccess.ConvertDisplay += _convertControlDisplay;
                journalDataAccess.ExecConvertSince201304();
            }

            using (var cooperationDataAccess = new ConvertCooperationFromFX3DataAccess()) {
                cooperationDataAccess.ConvertDisplay += _convertControlDisplay;
                cooperationDataAccess.ExecConvert();
            }

            using (var marginalIncomeDataAccess = new ConvertMarginalIncomeFromFX3DataAccess()) {
                marginalIncomeDataAccess.ConvertDisplay += _convertControlDisplay;
                marginalIncomeDataAccess.ExecConvertSince201304();
            }

            using (var simulationDataAccess = new ConvertSimulationFromFX3DataAccess()) {
                simulationDataAccess.ConvertDisplay += _convertControlDisplay;
                simulationDataAccess.ExecConvert();
            }

            using (var journalConfigDataAccess = new ConvertJournalConfigFromFX3DataAccess()) {
                journalConfigDataAccess.ConvertDisplay += _convertControlDisplay;
                journalConfigDataAccess.ExecConvert();
            }

            using (var hostTranslationDataAccess = new ConvertHostTranslationFromFX3DataAccess()) {
                hostTranslationDataAccess.ConvertDisplay += _convertControlDisplay;
                hostTranslationDataAccess.ExecConvert();
            }

            using (var draftDataAccess = new ConvertDraftFromFX3DataAccess()) {
                draftDataAccess.ConvertDisplay += _convertControlDisplay;
                draftDataAccess.ExecConvertSince201304();
            }

            using (var monthlyReportDataAccess = new ConvertMonthlyReportFromFX3DataAccess()) {
                monthlyReportDataAccess.ConvertDisplay += _convertControlDisplay;
                monthlyReportDataAccess.ExecConvert();
            }

            using (var summaryDataAccess = new ConvertSummaryFromFX3DataAccess()) {
                summaryDataAccess.ConvertDisplay += _convertControlDisplay;
                summaryDataAccess.ExecConvertSince201304();
            }

            using (var fundPlanDataAccess = new ConvertFundPlanFromFX3DataAccess()) {
                fundPlanDataAccess.ConvertDisplay += _convertControlDisplay;
                fundPlanDataAccess.ExecConvert();
            }

            using (var controlDataAccess = new ConvertControlDBFromFX3DataAccess()) {
                controlDataAccess.ConvertDisplay += _convertControlDisplay;
                // This is the last conversion step, and it runs before post-processing begins.
                controlDataAccess.ExecConvert();
            }

            // コンバートの後処理
            using (var controlDataAccess = new ConvertControlFromFX3DataAccess()) {
                controlDataAccess.ConvertDisplay += _convertControlDisplay;
                // Post-processing receives true and the list collected by BeforeConvert earlier in
                // this method.
                controlDataAccess.AfterConvert(true, defItminfstss);

                // コンバート時にDATファイルを作成する
                controlDataAccess.CreateCvSourceFile(dataDir, clientCD, driveLetter, clientCD);
            }

            // The progress text ends with "Data Maintenance" here; "End Convert" is sent only by
            // ExecUpdate28ClosedData.
            OnConvertControlDisplay(string.Format("{0}", "Data Maintenance"));

            // Null tells the caller the conversion finished normally, as the returns contract
            // states.
            return null;
        }

        /// <summary>
        /// BCP形式のバックアップファイルがあるかを確認する
        /// </summary>
        /// <param name="tempPath">作業パス</param>
        /// <param name="clientCD">クライアントコード</param>
        /// <returns>bool</returns>
        private static bool ExistsBcpBackupFile(string tempPath, string clientCD) {

            // The archive name is built from the client code, for example clientCD "001" gives
            // "TFXID001binary.LZH", and is looked up directly inside tempPath.
            string backup = string.Format("TFXID{0}binary.LZH", clientCD);
            string backFilePath = Path.Combine(tempPath, backup);
            
            // FileInfo.Exists returns false instead of throwing when the file is absent, and also
            // returns false when the path names a directory.
            var fileState = new FileInfo(backFilePath);
            return fileState.Exists;
        }

        /// <summary>
        /// ２８決算締明細のコンバート
        /// </summary>
        public static void ExecUpdate28ClosedData() {
            // Runs apart from ExecuteConvert, with its own data access object that gets the
            // progress handlers as they stand at this point.
            using (var dataAccess = new UpdateAfterConvertFromFX3DataAccess()) {
                dataAccess.ConvertDisplay += _convertControlDisplay;
                dataAccess.Update28ClosedData();
            }

            OnConvertControlDisplay(string.Format("{0}", "End Convert"));
        }
    }
}

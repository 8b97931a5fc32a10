/*
 * Copies master and settings data from a source database into a destination database as one fixed
 * sequence of steps started by ExecConvert. Most steps run a prebuilt SqlCommand, whose text is
 * loaded from resources or set as a literal in InitializeComponent, after announcing the step name
 * through OnConvertDisplay. A few steps are done in C#. User passwords are rehashed, and two
 * records read as bytes from the source AUDTMSTR table are decoded as Shift-JIS comma-separated
 * lines and written through typed table adapters. All commands share the two connection fields,
 * which ExecConvert opens before the first step and closes in its finally block, so every other
 * method here relies on being called inside that window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using SELROTEC.ACSystem.Fxn.Util;

namespace SELROTEC.ACSystem.Fxn.FxnConvertFromFX3
{
  /// <summary>
  /// Holds one SqlCommand field per conversion step, each bound to either the destination or the
  /// source connection in InitializeComponent. The order in which ExecConvert runs them matters,
  /// because later steps read tables that earlier steps fill.
  /// </summary>
  public class ConvertMasterFromFX3DataAccess : ConvertBaseFromFX3DataAccess
  {
    #region Constructor

    public ConvertMasterFromFX3DataAccess()
    {
      InitializeComponent();
      // Runs after InitializeComponent, so every command created there already exists when this is
      // called.
      SetCommandTimeout();
    }

    /// <param name="container"></param>
    public ConvertMasterFromFX3DataAccess(IContainer container)
    {
      // Adding this component to the container ties its disposal to the container's; otherwise
      // this matches the parameterless constructor.
      container.Add(this);
      InitializeComponent();
      SetCommandTimeout();
    }

    #endregion

    /// <summary>
    /// Runs every conversion step in a fixed order; isUpdateDemoFlg only adds the IS_DEMO update
    /// after the F_M_SETUPCONDITION step. There is no catch, so an exception from any step skips
    /// all later steps and goes straight to the finally block, and this method does not undo work
    /// done by earlier steps.
    /// </summary>
    public void ExecConvert(bool isUpdateDemoFlg)
    {
      // The destination connection is opened before the try, so if this Open throws, the finally
      // block never runs; the connection string set in InitializeComponent is always replaced
      // here.
      destinationSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetDestinationDBConnectionString();
      destinationSqlConnection.Open();

      try
      {
        // Opened inside the try so that a failure here still closes the destination connection
        // that is already open.
        sourceSqlConnection.ConnectionString = ConvertDBConnectionInfo.GetSourceDBConnectionString();
        sourceSqlConnection.Open();

        OnConvertDisplay(string.Format("{0}", "ITEMMSTR"));
        // Runs first and changes the source ITEMMSTR itself: FIXRATE becomes 0 for the listed
        // ITEMTYPE values, before F_TC_FIXRATE later copies FIXRATE for ITEMCD 4000 through 7999.
        ExecuteSqlCommand(this.UpdateITEMMSTRSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_MONTH"));
        ExecuteSqlCommand(this.F_M_MONTHSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_TC_MONTHCLOSED"));
        ExecuteSqlCommand(this.F_TC_MONTHCLOSEDSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_CMTX"));
        ExecuteSqlCommand(this.F_M_CMTXSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_CMTXMETH"));
        ExecuteSqlCommand(this.F_M_CMTXMETHSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_CMTXABBRTERM"));
        ExecuteSqlCommand(this.F_M_CMTXABBRTERMSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_CMTXRATE"));
        ExecuteSqlCommand(this.F_M_CMTXRATESqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_ACCTTPTN"));
        ExecuteSqlCommand(this.F_M_ACCTTPTNSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_ACCTTPTNHSTR"));
        ExecuteSqlCommand(this.F_M_ACCTTPTNHSTRSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_MAINTBPTN"));
        ExecuteSqlCommand(this.F_M_MAINTBPTNSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_STAFF"));
        ExecuteSqlCommand(this.F_M_STAFFSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_CSTM"));
        ExecuteSqlCommand(this.F_M_CSTMSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_CSTMJOUR"));
        ExecuteSqlCommand(this.F_M_CSTMJOURSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_CSTMLEDGER"));
        ExecuteSqlCommand(this.F_M_CSTMLEDGERSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_NOTECSTM"));
        ExecuteSqlCommand(this.F_M_NOTECSTMSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_COPIEDCSTM"));
        ExecuteSqlCommand(this.F_M_COPIEDCSTMsqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_DEP"));
        ExecuteSqlCommand(this.F_M_DEPSqlCommand);
        ExecuteSqlCommand(this.sqlCommandUpdateF_M_DEP);

        OnConvertDisplay(string.Format("{0}", "F_M_DEPGRCAT"));
        ExecuteSqlCommand(this.F_M_DEPGRCATSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_DEPGR"));
        ExecuteSqlCommand(this.F_M_DEPGRSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_R_DEP2DEPGR"));
        ExecuteSqlCommand(this.F_R_DEP2DEPGRCATSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_R_DEP2DEP"));
        ExecuteSqlCommand(this.F_R_DEP2DEPSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_CPNY"));
        ExecuteSqlCommand(this.F_M_CPNYSqlCommand);
        ExecuteSqlCommand(this.F_M_CPNY_UpdsqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_C_DEP"));
        ExecuteSqlCommand(this.F_C_DEPSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_ACCT"));
        ExecuteSqlCommand(this.F_M_ACCTSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_AUXACCT"));
        ExecuteSqlCommand(this.F_M_AUXACCTSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_C_PRTCOMMON"));
        ExecuteSqlCommand(this.F_C_PRTCOMMONsqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_C_PRTDAILYCASHREP"));
        ExecuteSqlCommand(this.F_C_PRTDAILYCASHREPSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_C_PRTSTARTUP"));
        ExecuteSqlCommand(this.F_C_PRTSTARTUPSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_C_PRTCB"));
        ExecuteSqlCommand(this.F_C_PRTCBSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_C_SEAL"));
        ExecuteSqlCommand(this.F_C_SEALSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_C_PWD"));
        ExecuteSqlCommand(this.F_C_PWDSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_BALSLTABLEYM"));
        ExecuteSqlCommand(this.F_M_BALSLTABLEYMSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_JBSLTABLEYM"));
        ExecuteSqlCommand(this.F_M_JBSLTABLEYMSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_MISLTABLEYM"));
        ExecuteSqlCommand(this.F_M_MISLTABLEYMSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_USETKCSYS"));
        ExecuteSqlCommand(this.F_M_USETKCSYSsqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_TC_INPCB"));
        // F_TC_INPCB must be filled before the F_M_CHKCB step, which reads its SEQ_INPCB = 1 row.
        ExecuteSqlCommand(this.F_TC_INPCBSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_CHKCB"));
        // Replaces the text set in InitializeComponent. CAT_CHKCB 1 only empties F_M_CHKCB. Value
        // 2 refills it by pairing each non-summary, non-cash account with each cash account. Value
        // 3 pairs each cash or deposit account with each non-summary account whose code is lower.
        // Any other value, or no SEQ_INPCB = 1 row, leaves the table unchanged. Example: accounts
        // 1000, 2000 and 3000, with only 2000 as cash. Case 2 inserts (1000, 2000) and (3000,
        // 2000); case 3 inserts (2000, 1000).
        this.F_M_CHKCBsqlCommand.CommandText =
          @"DECLARE @cat_chkcb D_CAT_CHKCB " +
          @"SET @cat_chkcb = (SELECT CAT_CHKCB FROM $DestinationDB$.dbo.F_TC_INPCB WHERE SEQ_INPCB = 1) " +
          @"IF @cat_chkcb = 1 " +
          @"BEGIN " +
          @" DELETE FROM $DestinationDB$.dbo.F_M_CHKCB " +
          @"END " +
          @"ELSE IF @cat_chkcb = 2 " +
          @"BEGIN " +
          @" DELETE FROM $DestinationDB$.dbo.F_M_CHKCB " +
          @" INSERT INTO $DestinationDB$.dbo.F_M_CHKCB(CD_ACCT,CD_OPPACCT) " +
          @" SELECT " +
          @"  ACCT.CD_ACCT, " +
          @"  CASH.CD_ACCT " +
          @" FROM " +
          @"  $DestinationDB$.dbo.F_M_ACCT AS ACCT, " +
          @"  $DestinationDB$.dbo.F_M_CASHACCT AS CASH " +
          @" WHERE  " +
          @"  CASH.IS_CASH = 1 " +
          @"  AND NOT EXISTS(SELECT CD_ACCT FROM $DestinationDB$.dbo.F_M_CASHACCT WHERE CD_ACCT = ACCT.CD_ACCT AND IS_CASH = 1) " +
          @"  AND ACCT.IS_SUMACCT = 0 " +
          @" ORDER BY ACCT.CD_ACCT,CASH.CD_ACCT " +
          @"END " +
          @"ELSE IF @cat_chkcb = 3 " +
          @"BEGIN " +
          @" DELETE FROM $DestinationDB$.dbo.F_M_CHKCB " +
          @" INSERT INTO $DestinationDB$.dbo.F_M_CHKCB(CD_ACCT,CD_OPPACCT) " +
          @" SELECT " +
          @"  CASH.CD_ACCT, " +
          @"  ACCT.CD_ACCT " +
          @" FROM " +
          @"  $DestinationDB$.dbo.F_M_CASHACCT CASH, " +
          @"  $DestinationDB$.dbo.F_M_ACCT ACCT " +
          @" WHERE  " +
          @"  (CASH.IS_CASH = 1 OR CASH.IS_DEPOSIT = 1) " +
          @"  AND ACCT.CD_ACCT < CASH.CD_ACCT " +
          @"  AND ACCT.IS_SUMACCT <> 1 " +
          @"END " +
          @"";
        ExecuteSqlCommand(this.F_M_CHKCBsqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_PRTFORCECB"));
        ExecuteSqlCommand(this.F_M_PRTFORCECBSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_SEAL"));
        ExecuteSqlCommand(this.F_M_SEALSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_TC_FIXRATE"));
        // Copies FIXRATE for ITEMCD 4000 through 7999 from the source ITEMMSTR, which already has
        // the zeroed rates from the first step.
        ExecuteSqlCommand(this.F_TC_FIXRATESqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_TC_INPCHNO"));
        ExecuteSqlCommand(this.F_TC_INPCHNOSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_CHNOINPACCT"));
        // Depends on the F_TC_INPCHNO step just before it.
        ExecuteSqlCommand(this.F_M_CHNOINPACCTSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_USER"));
        ExecuteSqlCommand(this.F_M_USERSqlCommand);
        // Must follow the F_M_USER copy, because it rehashes the passwords that copy wrote;
        // running it a second time would hash the stored hashes.
        CustomConvert_F_M_USER();

        OnConvertDisplay(string.Format("{0}", "F_M_AUTH"));
        ExecuteSqlCommand(this.F_M_AUTHSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_R_AUTH2USER"));
        ExecuteSqlCommand(this.F_R_AUTH2USERSqlCommand);

        // Builds and fills the work table in the source database just before the F_R_AUTH2MENU
        // step.
        MakeWK_MENU_TMP();
        OnConvertDisplay(string.Format("{0}", "F_R_AUTH2MENU"));
        ExecuteSqlCommand(this.F_R_AUTH2MENU201304sqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_UC_INPJOUR"));
        ExecuteSqlCommand(this.F_UC_INPJOURSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_UW_ORDAUXACCT"));
        ExecuteSqlCommand(this.F_UW_ORDAUXACCTSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_UW_ORDDEP"));
        ExecuteSqlCommand(this.F_UW_ORDDEPSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_UW_ORDCSTM"));
        ExecuteSqlCommand(this.F_UW_ORDCSTMSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_UC_JOURNOBYUSER"));
        ExecuteSqlCommand(this.F_UC_JOURNOBYUSERSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_AO"));
        // The office code always comes from the connection info. The name comes from SKPAO only
        // when that table has exactly one row; otherwise it comes from the connection info with
        // trailing spaces trimmed. Example: zero or two SKPAO rows both lead to the
        // connection-info name.
        this.F_M_AOSqlCommand.Parameters["@CD_AO"].Value = ConvertDBConnectionInfo.GetAccountOfficeCode();
        if ((int)ExecuteScalarCommand(this.GetCountSKPAOSqlCommand) == 1)
        {
          // SelectNM_AO has no WHERE clause, so the single-row check above is what makes the
          // returned name definite.
          this.F_M_AOSqlCommand.Parameters["@NM_AO"].Value = ExecuteScalarCommand(this.SelectNM_AOSqlCommand);
        }
        else
        {
          this.F_M_AOSqlCommand.Parameters["@NM_AO"].Value = ConvertDBConnectionInfo.GetAccountOfficeName().TrimEnd();
        }
        // Only F_M_AO rows whose CD_AO is empty are updated, so once a code is stored, a later run
        // of this step changes nothing.
        ExecuteSqlCommand(this.F_M_AOSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_TBPTNRMK"));
        ExecuteSqlCommand(this.F_M_TBPTNRMKSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_DLACCT"));
        ExecuteSqlCommand(this.F_M_DLACCTSqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_DLBANK"));
        ExecuteSqlCommand(this.F_M_DLBANKsqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_R_DLBANK2DLACCT"));
        ExecuteSqlCommand(this.F_R_DLBANK2DLACCTsqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_AUDTMONTHLY"));
        // Both audit steps read AUDTMSTR through the source connection opened above, and each
        // writes nothing when its record is missing.
        Convert_F_M_AUDTMONTHLY();

        OnConvertDisplay(string.Format("{0}", "F_M_AUDTIMP"));
        Convert_F_M_AUDTIMP();

        OnConvertDisplay(string.Format("{0}", "F_M_SETUPCONDITION"));
        ExecuteSqlCommand(this.F_M_SETUPCONDITIONsqlCommand);
        // The demo update sets IS_DEMO = 1 on every F_M_SETUPCONDITION row when any F_M_CPNY row
        // has CD_CPNY '999', because of the cross join; with no such company row, nothing changes.
        if (isUpdateDemoFlg)
        {
          ExecuteSqlCommand(this.sqlCommandUpdateF_M_SETUPCONDITION);
        }

        OnConvertDisplay(string.Format("{0}", "F_C_TCLADJ"));
        ExecuteSqlCommand(this.F_C_CHKTCLsqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_C_INPGL"));
        ExecuteSqlCommand(this.F_C_INPGLsqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_CHKGLYMACCT"));
        ExecuteSqlCommand(this.F_M_CHKGLYMACCTsqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_UW_SELACCT"));
        ExecuteSqlCommand(this.F_UW_SELACCTsqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_UW_INPBDGT"));
        ExecuteSqlCommand(this.F_UW_INPBDGTsqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_MONTHEXPORT2AUDIT"));
        ExecuteSqlCommand(this.F_M_MONTHEXPORT2AUDITsqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_MONTHEXPORTJOUR2AUDIT"));
        ExecuteSqlCommand(this.F_M_MONTHEXPORTJOUR2AUDITsqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_M_ACCT4OLDVERSION"));
        ExecuteSqlCommand(this.F_M_ACCT4OLDVERSIONsqlCommand);

        OnConvertDisplay(string.Format("{0}", "F_W_SMEACRULEDIALOG"));
        ExecuteSqlCommand(this.F_W_SMEACRULEDIALOGCommand);

        OnConvertDisplay(string.Format("{0}", "F_W_LVUPINFO"));
        ExecuteSqlCommand(this.F_W_LVUPINFOsqlCommand);
      }
      finally
      {
        // Runs even after a failed step; both connection objects stay on the instance, and the
        // next ExecConvert call sets their strings and opens them again.
        destinationSqlConnection.Close();
        sourceSqlConnection.Close();
      }
    }

    /// <summary>
    /// Loads every F_M_USER row from the destination into a typed DataSet. For rows whose
    /// IS_SYSTEMUSER is 0, PWD is replaced with CommonUtility.GetMD5HashString of itself, and
    /// Update writes the changed rows back. System users keep their stored value.
    /// </summary>
    private void CustomConvert_F_M_USER()
    {
      var dataSet = new ConvertMasterFromFX3DataSet();
      using (var fMUserTableAdapter = new FxnConvertFromFX3.ConvertMasterFromFX3DataSetTableAdapters.F_M_USERTableAdapter())
      {
        // The adapter is given the destination connection that ExecConvert has already opened.
        fMUserTableAdapter.SetTableAdapterConnection(destinationSqlConnection);
        fMUserTableAdapter.SetCommandTimeout();
        fMUserTableAdapter.Fill(dataSet.F_M_USER);

        foreach (ConvertMasterFromFX3DataSet.F_M_USERRow item in dataSet.F_M_USER.Rows)
        {
          if (item.IS_SYSTEMUSER == 0)
          {
            item.PWD = CommonUtility.GetMD5HashString(item.PWD);
          }
        }

        // Fill leaves rows unchanged, so only rows modified in the loop have changes for Update to
        // send.
        fMUserTableAdapter.Update(dataSet.F_M_USER);
      }
    }

    /// <summary>
    /// Reads the AUDTMSTR record of one type from the source, decodes it as Shift-JIS and turns
    /// each newline-separated line into one F_M_AUDTIMP row, numbered from 1. It then writes two
    /// account rows for each header row. A missing row or null AUDTDATA ends the method with
    /// nothing written.
    /// </summary>
    private void Convert_F_M_AUDTIMP()
    {
      this.AUDTMSTRsqlCommand.Parameters["@AUDTTYPE"].Value = "重要科目";
      // ExecuteScalar returns the first column of the first row; the as cast gives null both when
      // no row matches and when the value is DBNull.
      Byte[] byteData = this.AUDTMSTRsqlCommand.ExecuteScalar() as byte[];
      if (byteData == null)
      {
        return;
      }

      Encoding encoding = System.Text.Encoding.GetEncoding("shift-jis");
      string strData = encoding.GetString(byteData);
      string[] commaString = SELROTEC.ACLibrary.Text.SSStringUtils.Split(strData, '\n');

      var Dataset = new ConvertMasterFromFX3DataSet();

      // The loop stops one short of the piece count, so the text after the last newline is never
      // parsed; when the data ends with a newline, that piece is empty. Each line needs at least
      // six comma-separated fields, since indexes 1 to 5 are read.
      for (int i = 0; i < commaString.Length - 1; i++)
      {

        string[] data = SELROTEC.ACLibrary.Text.SSStringUtils.Split(commaString[i], ',');

        string cdAcct1 = SELROTEC.ACLibrary.Text.SSStringUtils.CutSpace(SELROTEC.ACLibrary.Text.SSStringUtils.DeleteChar(data[2], '"')); // 月-累 ・・・　科目コード
        string disp1 = SELROTEC.ACLibrary.Text.SSStringUtils.CutSpace(SELROTEC.ACLibrary.Text.SSStringUtils.DeleteChar(data[3], '"')); // 月-累 ・・・　科目名

        // Quotes and commas are removed before the numeric test. A value that IsNumeric rejects
        // becomes 0, and each flag is 1 only for a nonzero amount. Example: a quoted 1500 gives
        // no1 = 1500 and isAmnt1 = 1, while 0 gives isAmnt1 = 0.
        string bin1 = SELROTEC.ACLibrary.Text.SSStringUtils.DeleteChar(data[4], '"'); // 借方合計
        bin1 = SELROTEC.ACLibrary.Text.SSStringUtils.DeleteChar(bin1, ',');
        decimal no1 = SELROTEC.ACLibrary.Text.SSStringChecker.IsNumeric(bin1) ? decimal.Parse(bin1) : 0;
        int isAmnt1 = no1 == 0 ? 0 : 1;

        bin1 = SELROTEC.ACLibrary.Text.SSStringUtils.DeleteChar(data[5], '"'); // 貸方合計
        bin1 = SELROTEC.ACLibrary.Text.SSStringUtils.DeleteChar(bin1, ',');
        decimal no2 = SELROTEC.ACLibrary.Text.SSStringChecker.IsNumeric(bin1) ? decimal.Parse(bin1) : 0;
        int isAmnt2 = no2 == 0 ? 0 : 1;

        // F_M_AUDTIMP登録
        Dataset.F_M_AUDTIMP.AddF_M_AUDTIMPRow(
          SELROTEC.ACLibrary.Text.SSStringUtils.CutSpace(SELROTEC.ACLibrary.Text.SSStringUtils.DeleteChar(data[1], '"')),
          isAmnt1,
          no1,
          isAmnt2,
          no2,
          i + 1,
          1,
          cdAcct1,
          1,
          2,
          disp1,
          2);
      }

      using (var fMAudtimpTableAdapter = new FxnConvertFromFX3.ConvertMasterFromFX3DataSetTableAdapters.F_M_AUDTIMPTableAdapter())
      {
        fMAudtimpTableAdapter.SetTableAdapterConnection(destinationSqlConnection);
        fMAudtimpTableAdapter.SetCommandTimeout();
        // Update inserts the new header rows first. The loop then adds two account rows for each
        // header, one per account slot, using the sequence, account code and display position
        // stored on that header row.
        fMAudtimpTableAdapter.Update(Dataset.F_M_AUDTIMP);

        foreach (var data in Dataset.F_M_AUDTIMP)
        {
          fMAudtimpTableAdapter.InsertQueryF_M_AUDITACCT(
            data.SEQ_AUDTIMP,
            data.SEQ_AUDTIMPACCT1,
            data.CD_ACCT1,
            data.POS_DISP1);

          fMAudtimpTableAdapter.InsertQueryF_M_AUDITACCT(
            data.SEQ_AUDTIMP,
            data.SEQ_AUDTIMPACCT2,
            data.CD_ACCT2,
            data.POS_DISP2);
        }
      }
    }

    /// <summary>
    /// Uses the same decode and line loop as Convert_F_M_AUDTIMP, but reads only fields 2 and 4 and
    /// writes one F_M_AUDTMONTHLY row per line, numbered from 1. Each side's flag is 1 when its
    /// field is non-empty after quotes and spaces are removed. Example: an empty field 2 with a
    /// filled field 4 gives isDebit = 0 and isCredit = 1.
    /// </summary>
    private void Convert_F_M_AUDTMONTHLY()
    {
      this.AUDTMSTRsqlCommand.Parameters["@AUDTTYPE"].Value = "月例取引";
      Byte[] byteData = this.AUDTMSTRsqlCommand.ExecuteScalar() as byte[];
      if (byteData == null)
      {
        return;
      }

      Encoding encoding = System.Text.Encoding.GetEncoding("shift-jis");
      string strData = encoding.GetString(byteData);
      string[] commaString = SELROTEC.ACLibrary.Text.SSStringUtils.Split(strData, '\n');

      var Dataset = new ConvertMasterFromFX3DataSet();

      for (int i = 0; i < commaString.Length - 1; i++)
      {

        string[] data = SELROTEC.ACLibrary.Text.SSStringUtils.Split(commaString[i], ',');

        string kari = SELROTEC.ACLibrary.Text.SSStringUtils.CutSpace(SELROTEC.ACLibrary.Text.SSStringUtils.DeleteChar(data[2], '"')); // 月-累 ・・・　借方科目
        int isDebit = string.IsNullOrEmpty(kari) ? 0 : 1;

        string kash = SELROTEC.ACLibrary.Text.SSStringUtils.CutSpace(SELROTEC.ACLibrary.Text.SSStringUtils.DeleteChar(data[4], '"')); // 月-累 ・・・　貸方科目
        int isCredit = string.IsNullOrEmpty(kash) ? 0 : 1;

        // F_M_AUDTMONTHLY登録
        Dataset.F_M_AUDTMONTHLY.AddF_M_AUDTMONTHLYRow(isDebit, kari, 0, string.Empty, isCredit, kash, 0, string.Empty, i + 1);
      }

      using (var fMMonthlyTableAdapter = new FxnConvertFromFX3.ConvertMasterFromFX3DataSetTableAdapters.F_M_AUDTMONTHLYTableAdapter())
      {
        fMMonthlyTableAdapter.SetTableAdapterConnection(destinationSqlConnection);
        fMMonthlyTableAdapter.SetCommandTimeout();
        fMMonthlyTableAdapter.Update(Dataset.F_M_AUDTMONTHLY);
      }
    }

    /// <summary>
    /// Both commands run on the source connection. SQL Server's CREATE TABLE raises an error if
    /// WK_MENU_TMP already exists, and that error stops ExecConvert.
    /// </summary>
    private void MakeWK_MENU_TMP()
    {
      OnConvertDisplay(string.Format("{0}", "MAKE_WK_MENU_TMP"));
      ExecuteSqlCommand(this.sqlCommandCreateWK_MENU_TMP);

      OnConvertDisplay(string.Format("{0}", "IMP_WK_MENU_TMP"));
      ExecuteSqlCommand(this.ImportWK_MENU_TMPsqlCommand);
    }

    /// <summary>
    /// Converts CRLF to LF, splits the text at each "GO" followed by a newline, and drops empty
    /// pieces. Example: "A", CRLF, "GO", CRLF, "B" becomes "A\nGO\nB" and splits into "A\n" and
    /// "B".
    /// </summary>
    private static string[] SplitSqlText(string sqlText)
    {
      return sqlText.Replace("\r\n", "\n").Replace("GO\r\n", "GO\n").Split(new string[] { "GO\n" }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// リソースを解放します。
    /// </summary>
    /// <param name="disposing">マネージ リソースは破棄する場合は true を、破棄しない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Designer container released in Dispose; InitializeComponent never assigns it, so the null
    /// check there guards it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Data.SqlClient.SqlCommand F_M_MONTHSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_CMTXSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_CMTXMETHSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_CMTXABBRTERMSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_CMTXRATESqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_ACCTTPTNSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_MAINTBPTNSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_STAFFSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_CSTMSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_NOTECSTMSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_DEPGRCATSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_DEPSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_DEPGRSqlCommand;
    private System.Data.SqlClient.SqlCommand F_R_DEP2DEPGRCATSqlCommand;
    private System.Data.SqlClient.SqlCommand F_R_DEP2DEPSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_CPNYSqlCommand;
    private System.Data.SqlClient.SqlCommand F_C_PRTDAILYCASHREPSqlCommand;
    private System.Data.SqlClient.SqlCommand F_C_PRTSTARTUPSqlCommand;
    private System.Data.SqlClient.SqlCommand F_C_PRTCBSqlCommand;
    private System.Data.SqlClient.SqlCommand F_C_SEALSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_BALSLTABLEYMSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_CHKCBsqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_PRTFORCECBSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_SEALSqlCommand;
    private System.Data.SqlClient.SqlCommand F_TC_FIXRATESqlCommand;
    private System.Data.SqlClient.SqlCommand F_TC_INPCBSqlCommand;
    private System.Data.SqlClient.SqlCommand F_TC_INPCHNOSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_CHNOINPACCTSqlCommand;
    private System.Data.SqlClient.SqlCommand F_C_PWDSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_AUTHSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_USERSqlCommand;
    private System.Data.SqlClient.SqlCommand F_R_AUTH2USERSqlCommand;
    private System.Data.SqlClient.SqlCommand F_UC_INPJOURSqlCommand;
    private System.Data.SqlClient.SqlCommand F_UW_ORDAUXACCTSqlCommand;
    private System.Data.SqlClient.SqlCommand F_UW_ORDDEPSqlCommand;
    private System.Data.SqlClient.SqlCommand F_UC_JOURNOBYUSERSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_ACCTTPTNHSTRSqlCommand;
    private System.Data.SqlClient.SqlCommand F_C_DEPSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_ACCTSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_AUXACCTSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_CSTMJOURSqlCommand;
    private System.Data.SqlClient.SqlCommand F_UW_ORDCSTMSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_CSTMLEDGERSqlCommand;
    private System.Data.SqlClient.SqlCommand F_TC_MONTHCLOSEDSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_AOSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_DEPLEDGERSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_TBPTNRMKSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_DLACCTSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_JBSLTABLEYMSqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_DLBANKsqlCommand;
    private System.Data.SqlClient.SqlCommand F_R_DLBANK2DLACCTsqlCommand;
    private System.Data.SqlClient.SqlCommand AUDTMSTRsqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_USER4OLDVERSIONsqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_SETUPCONDITIONsqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_MISLTABLEYMSqlCommand;
    private System.Data.SqlClient.SqlCommand F_C_CHKTCLsqlCommand;
    private System.Data.SqlClient.SqlCommand F_C_INPGLsqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_USETKCSYSsqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_CPNY_UpdsqlCommand;
    private System.Data.SqlClient.SqlCommand sqlCommandUpdateF_M_DEP;
    private System.Data.SqlClient.SqlCommand F_M_COPIEDCSTMsqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_CHKGLYMACCTsqlCommand;
    private System.Data.SqlClient.SqlCommand F_UW_SELACCTsqlCommand;
    private System.Data.SqlClient.SqlCommand F_UW_INPBDGTsqlCommand;
    private System.Data.SqlClient.SqlCommand sqlCommandUpdateF_M_SETUPCONDITION;
    private System.Data.SqlClient.SqlCommand F_M_MONTHEXPORT2AUDITsqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_MONTHEXPORTJOUR2AUDITsqlCommand;
    private System.Data.SqlClient.SqlCommand F_M_ACCT4OLDVERSIONsqlCommand;
    private System.Data.SqlClient.SqlCommand F_C_PRTCOMMONsqlCommand;
    private System.Data.SqlClient.SqlCommand F_W_SMEACRULEDIALOGCommand;
    private System.Data.SqlClient.SqlCommand GetDelphiDataVersion;
    private System.Data.SqlClient.SqlCommand F_R_AUTH2MENU201304sqlCommand;
    private System.Data.SqlClient.SqlCommand sqlCommandCreateWK_MENU_TMP;
    private System.Data.SqlClient.SqlCommand ImportWK_MENU_TMPsqlCommand;
    private System.Data.SqlClient.SqlCommand F_W_LVUPINFOsqlCommand;
    private System.Data.SqlClient.SqlCommand UpdateITEMMSTRSqlCommand;
    private System.Data.SqlClient.SqlCommand SelectNM_AOSqlCommand;
    private System.Data.SqlClient.SqlCommand GetCountSKPAOSqlCommand;

    /// <summary>
    /// Creates every command, loads most command texts from the class resources and binds each
    /// command to a connection. Six commands use the source connection: AUDTMSTR, the two
    /// WK_MENU_TMP commands, the ITEMMSTR update and both SKPAO queries. All others use the
    /// destination connection, and many of those also name $SourceDB$ tables, so they read source
    /// data through the destination connection.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertMasterFromFX3DataAccess));
      this.F_M_MONTHSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_CMTXSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_CMTXMETHSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_CMTXABBRTERMSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_CMTXRATESqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_ACCTTPTNSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_MAINTBPTNSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_STAFFSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_CSTMSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_NOTECSTMSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_DEPGRCATSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_DEPSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_DEPGRSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_R_DEP2DEPGRCATSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_R_DEP2DEPSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_CPNYSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_C_PRTDAILYCASHREPSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_C_PRTSTARTUPSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_C_PRTCBSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_C_SEALSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_BALSLTABLEYMSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_CHKCBsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_PRTFORCECBSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_SEALSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_TC_FIXRATESqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_TC_INPCBSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_TC_INPCHNOSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_CHNOINPACCTSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_C_PWDSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_AUTHSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_USERSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_R_AUTH2USERSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_UC_INPJOURSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_UW_ORDAUXACCTSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_UW_ORDDEPSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_UC_JOURNOBYUSERSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_ACCTTPTNHSTRSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_C_DEPSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_ACCTSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_AUXACCTSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_CSTMJOURSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_UW_ORDCSTMSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_CSTMLEDGERSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_TC_MONTHCLOSEDSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_AOSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_DEPLEDGERSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_TBPTNRMKSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_DLACCTSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_JBSLTABLEYMSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_DLBANKsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_R_DLBANK2DLACCTsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.AUDTMSTRsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_USER4OLDVERSIONsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_SETUPCONDITIONsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_MISLTABLEYMSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_C_CHKTCLsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_C_INPGLsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_USETKCSYSsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_CPNY_UpdsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.sqlCommandUpdateF_M_DEP = new System.Data.SqlClient.SqlCommand();
      this.F_M_COPIEDCSTMsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_CHKGLYMACCTsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_UW_SELACCTsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_UW_INPBDGTsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.sqlCommandUpdateF_M_SETUPCONDITION = new System.Data.SqlClient.SqlCommand();
      this.F_M_MONTHEXPORT2AUDITsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_MONTHEXPORTJOUR2AUDITsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_M_ACCT4OLDVERSIONsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_C_PRTCOMMONsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_W_SMEACRULEDIALOGCommand = new System.Data.SqlClient.SqlCommand();
      this.GetDelphiDataVersion = new System.Data.SqlClient.SqlCommand();
      this.F_R_AUTH2MENU201304sqlCommand = new System.Data.SqlClient.SqlCommand();
      this.sqlCommandCreateWK_MENU_TMP = new System.Data.SqlClient.SqlCommand();
      this.ImportWK_MENU_TMPsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.F_W_LVUPINFOsqlCommand = new System.Data.SqlClient.SqlCommand();
      this.UpdateITEMMSTRSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.SelectNM_AOSqlCommand = new System.Data.SqlClient.SqlCommand();
      this.GetCountSKPAOSqlCommand = new System.Data.SqlClient.SqlCommand();
      // 
      // destinationSqlConnection
      // 
      this.destinationSqlConnection.ConnectionString = "Data Source=.\\MSSQL2008SELROTEC;Initial Catalog=Fxn_999;User ID=sa";
      // 
      // F_M_MONTHSqlCommand
      // 
      this.F_M_MONTHSqlCommand.CommandText = resources.GetString("F_M_MONTHSqlCommand.CommandText");
      this.F_M_MONTHSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_CMTXSqlCommand
      // 
      this.F_M_CMTXSqlCommand.CommandText = resources.GetString("F_M_CMTXSqlCommand.CommandText");
      this.F_M_CMTXSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_CMTXMETHSqlCommand
      // 
      this.F_M_CMTXMETHSqlCommand.CommandText = resources.GetString("F_M_CMTXMETHSqlCommand.CommandText");
      this.F_M_CMTXMETHSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_CMTXABBRTERMSqlCommand
      // 
      this.F_M_CMTXABBRTERMSqlCommand.CommandText = resources.GetString("F_M_CMTXABBRTERMSqlCommand.CommandText");
      this.F_M_CMTXABBRTERMSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_CMTXRATESqlCommand
      // 
      this.F_M_CMTXRATESqlCommand.CommandText = resources.GetString("F_M_CMTXRATESqlCommand.CommandText");
      this.F_M_CMTXRATESqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_ACCTTPTNSqlCommand
      // 
      this.F_M_ACCTTPTNSqlCommand.CommandText = resources.GetString("F_M_ACCTTPTNSqlCommand.CommandText");
      this.F_M_ACCTTPTNSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_MAINTBPTNSqlCommand
      // 
      this.F_M_MAINTBPTNSqlCommand.CommandText = resources.GetString("F_M_MAINTBPTNSqlCommand.CommandText");
      this.F_M_MAINTBPTNSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_STAFFSqlCommand
      // 
      this.F_M_STAFFSqlCommand.CommandText = resources.GetString("F_M_STAFFSqlCommand.CommandText");
      this.F_M_STAFFSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_CSTMSqlCommand
      // 
      this.F_M_CSTMSqlCommand.CommandText = resources.GetString("F_M_CSTMSqlCommand.CommandText");
      this.F_M_CSTMSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_NOTECSTMSqlCommand
      // 
      this.F_M_NOTECSTMSqlCommand.CommandText = resources.GetString("F_M_NOTECSTMSqlCommand.CommandText");
      this.F_M_NOTECSTMSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_DEPGRCATSqlCommand
      // 
      this.F_M_DEPGRCATSqlCommand.CommandText = resources.GetString("F_M_DEPGRCATSqlCommand.CommandText");
      this.F_M_DEPGRCATSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_DEPSqlCommand
      // 
      this.F_M_DEPSqlCommand.CommandText = resources.GetString("F_M_DEPSqlCommand.CommandText");
      this.F_M_DEPSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_DEPGRSqlCommand
      // 
      this.F_M_DEPGRSqlCommand.CommandText = resources.GetString("F_M_DEPGRSqlCommand.CommandText");
      this.F_M_DEPGRSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_R_DEP2DEPGRCATSqlCommand
      // 
      this.F_R_DEP2DEPGRCATSqlCommand.CommandText = resources.GetString("F_R_DEP2DEPGRCATSqlCommand.CommandText");
      this.F_R_DEP2DEPGRCATSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_R_DEP2DEPSqlCommand
      // 
      this.F_R_DEP2DEPSqlCommand.CommandText = resources.GetString("F_R_DEP2DEPSqlCommand.CommandText");
      this.F_R_DEP2DEPSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_CPNYSqlCommand
      // 
      this.F_M_CPNYSqlCommand.CommandText = resources.GetString("F_M_CPNYSqlCommand.CommandText");
      this.F_M_CPNYSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_C_PRTDAILYCASHREPSqlCommand
      // 
      this.F_C_PRTDAILYCASHREPSqlCommand.CommandText = resources.GetString("F_C_PRTDAILYCASHREPSqlCommand.CommandText");
      this.F_C_PRTDAILYCASHREPSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_C_PRTSTARTUPSqlCommand
      // 
      this.F_C_PRTSTARTUPSqlCommand.CommandText = resources.GetString("F_C_PRTSTARTUPSqlCommand.CommandText");
      this.F_C_PRTSTARTUPSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_C_PRTCBSqlCommand
      // 
      this.F_C_PRTCBSqlCommand.CommandText = resources.GetString("F_C_PRTCBSqlCommand.CommandText");
      this.F_C_PRTCBSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_C_SEALSqlCommand
      // 
      this.F_C_SEALSqlCommand.CommandText = "UPDATE $DestinationDB$.dbo.F_C_SEAL\r\nSET\r\n\tIS_USESEAL = (SELECT PRTSEALDSPKND FROM $SourceDB$.dbo.CPNYINFO)/* CPNYINFO.PRTSEALDSPKND の値 */\r\nWHERE\r\n\tSEQ_CSEAL = 1";
      this.F_C_SEALSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_BALSLTABLEYMSqlCommand
      // 
      this.F_M_BALSLTABLEYMSqlCommand.CommandText = resources.GetString("F_M_BALSLTABLEYMSqlCommand.CommandText");
      this.F_M_BALSLTABLEYMSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_CHKCBsqlCommand
      // 
      this.F_M_CHKCBsqlCommand.CommandText = "DECLARE @cat_chkcb D_CAT_CHKCB";
      this.F_M_CHKCBsqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_PRTFORCECBSqlCommand
      // 
      this.F_M_PRTFORCECBSqlCommand.CommandText = resources.GetString("F_M_PRTFORCECBSqlCommand.CommandText");
      this.F_M_PRTFORCECBSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_SEALSqlCommand
      // 
      this.F_M_SEALSqlCommand.CommandText = resources.GetString("F_M_SEALSqlCommand.CommandText");
      this.F_M_SEALSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_TC_FIXRATESqlCommand
      // 
      this.F_TC_FIXRATESqlCommand.CommandText = "INSERT INTO $DestinationDB$.dbo.F_TC_FIXRATE\r\nSELECT\r\n\tITEMCD AS CD_ACCT,\r\n\tFIXRATE AS ACCTRATE_FIXCOST\r\nFROM\r\n\t$SourceDB$.dbo.ITEMMSTR\r\nWHERE\r\n\t4000 <= ITEMCD AND ITEMCD < 8000  ";
      this.F_TC_FIXRATESqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_TC_INPCBSqlCommand
      // 
      this.F_TC_INPCBSqlCommand.CommandText = resources.GetString("F_TC_INPCBSqlCommand.CommandText");
      this.F_TC_INPCBSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_TC_INPCHNOSqlCommand
      // 
      this.F_TC_INPCHNOSqlCommand.CommandText = resources.GetString("F_TC_INPCHNOSqlCommand.CommandText");
      this.F_TC_INPCHNOSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_CHNOINPACCTSqlCommand
      // 
      this.F_M_CHNOINPACCTSqlCommand.CommandText = "DECLARE @RETURNCODE int\r\nEXEC $DestinationDB$.dbo.F_SP_CHGINPCHNO\r\n\t@RETURNCODE OUTPUT\r\n/*F_TC_INPCHNO.CAT_INPCHNO の値に対応したレコードを作成してくれる。*/";
      this.F_M_CHNOINPACCTSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_C_PWDSqlCommand
      // 
      this.F_C_PWDSqlCommand.CommandText = "UPDATE $DestinationDB$.dbo.F_C_PWD\r\nSET\r\n\tIS_USEPWD = (\r\n\t\tSELECT IS_USE_PASS FROM $SourceDB$.dbo.CPNYINFO\t\r\n\t)\r\n\t/* CPNYINFO.IS_USE_PASS の値 */\r\nWHERE\r\n\tSEQ_PWD = 1";
      this.F_C_PWDSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_AUTHSqlCommand
      // 
      this.F_M_AUTHSqlCommand.CommandText = resources.GetString("F_M_AUTHSqlCommand.CommandText");
      this.F_M_AUTHSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_USERSqlCommand
      // 
      this.F_M_USERSqlCommand.CommandText = resources.GetString("F_M_USERSqlCommand.CommandText");
      this.F_M_USERSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_R_AUTH2USERSqlCommand
      // 
      this.F_R_AUTH2USERSqlCommand.CommandText = resources.GetString("F_R_AUTH2USERSqlCommand.CommandText");
      this.F_R_AUTH2USERSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_UC_INPJOURSqlCommand
      // 
      this.F_UC_INPJOURSqlCommand.CommandText = resources.GetString("F_UC_INPJOURSqlCommand.CommandText");
      this.F_UC_INPJOURSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_UW_ORDAUXACCTSqlCommand
      // 
      this.F_UW_ORDAUXACCTSqlCommand.CommandText = resources.GetString("F_UW_ORDAUXACCTSqlCommand.CommandText");
      this.F_UW_ORDAUXACCTSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_UW_ORDDEPSqlCommand
      // 
      this.F_UW_ORDDEPSqlCommand.CommandText = resources.GetString("F_UW_ORDDEPSqlCommand.CommandText");
      this.F_UW_ORDDEPSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_UC_JOURNOBYUSERSqlCommand
      // 
      this.F_UC_JOURNOBYUSERSqlCommand.CommandText = resources.GetString("F_UC_JOURNOBYUSERSqlCommand.CommandText");
      this.F_UC_JOURNOBYUSERSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_ACCTTPTNHSTRSqlCommand
      // 
      this.F_M_ACCTTPTNHSTRSqlCommand.CommandText = resources.GetString("F_M_ACCTTPTNHSTRSqlCommand.CommandText");
      this.F_M_ACCTTPTNHSTRSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_C_DEPSqlCommand
      // 
      this.F_C_DEPSqlCommand.CommandText = resources.GetString("F_C_DEPSqlCommand.CommandText");
      this.F_C_DEPSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_ACCTSqlCommand
      // 
      this.F_M_ACCTSqlCommand.CommandText = resources.GetString("F_M_ACCTSqlCommand.CommandText");
      this.F_M_ACCTSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_AUXACCTSqlCommand
      // 
      this.F_M_AUXACCTSqlCommand.CommandText = resources.GetString("F_M_AUXACCTSqlCommand.CommandText");
      this.F_M_AUXACCTSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_CSTMJOURSqlCommand
      // 
      this.F_M_CSTMJOURSqlCommand.CommandText = resources.GetString("F_M_CSTMJOURSqlCommand.CommandText");
      this.F_M_CSTMJOURSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_UW_ORDCSTMSqlCommand
      // 
      this.F_UW_ORDCSTMSqlCommand.CommandText = resources.GetString("F_UW_ORDCSTMSqlCommand.CommandText");
      this.F_UW_ORDCSTMSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_CSTMLEDGERSqlCommand
      // 
      this.F_M_CSTMLEDGERSqlCommand.CommandText = resources.GetString("F_M_CSTMLEDGERSqlCommand.CommandText");
      this.F_M_CSTMLEDGERSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_TC_MONTHCLOSEDSqlCommand
      // 
      this.F_TC_MONTHCLOSEDSqlCommand.CommandText = resources.GetString("F_TC_MONTHCLOSEDSqlCommand.CommandText");
      this.F_TC_MONTHCLOSEDSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_AOSqlCommand
      // 
      this.F_M_AOSqlCommand.CommandText = "UPDATE         $DestinationDB$ .dbo.F_M_AO\r\nSET                CD_AO = @CD_AO, NM_AO = @NM_AO\r\nWHERE           CD_AO = ''";
      this.F_M_AOSqlCommand.Connection = this.destinationSqlConnection;
      this.F_M_AOSqlCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
        new System.Data.SqlClient.SqlParameter("@CD_AO", System.Data.SqlDbType.NVarChar, 5, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, ""),
        new System.Data.SqlClient.SqlParameter("@NM_AO", System.Data.SqlDbType.NVarChar, 60)});
      // 
      // F_M_DEPLEDGERSqlCommand
      // 
      this.F_M_DEPLEDGERSqlCommand.CommandText = resources.GetString("F_M_DEPLEDGERSqlCommand.CommandText");
      this.F_M_DEPLEDGERSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_TBPTNRMKSqlCommand
      // 
      this.F_M_TBPTNRMKSqlCommand.CommandText = resources.GetString("F_M_TBPTNRMKSqlCommand.CommandText");
      this.F_M_TBPTNRMKSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_DLACCTSqlCommand
      // 
      this.F_M_DLACCTSqlCommand.CommandText = resources.GetString("F_M_DLACCTSqlCommand.CommandText");
      this.F_M_DLACCTSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_JBSLTABLEYMSqlCommand
      // 
      this.F_M_JBSLTABLEYMSqlCommand.CommandText = resources.GetString("F_M_JBSLTABLEYMSqlCommand.CommandText");
      this.F_M_JBSLTABLEYMSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_DLBANKsqlCommand
      // 
      this.F_M_DLBANKsqlCommand.CommandText = resources.GetString("F_M_DLBANKsqlCommand.CommandText");
      this.F_M_DLBANKsqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_R_DLBANK2DLACCTsqlCommand
      // 
      this.F_R_DLBANK2DLACCTsqlCommand.CommandText = resources.GetString("F_R_DLBANK2DLACCTsqlCommand.CommandText");
      this.F_R_DLBANK2DLACCTsqlCommand.Connection = this.destinationSqlConnection;
      // 
      // AUDTMSTRsqlCommand
      // 
      this.AUDTMSTRsqlCommand.CommandText = "SELECT            AUDTDATA\r\nFROM              AUDTMSTR\r\nWHERE             (AUDTTYPE = @AUDTTYPE)";
      this.AUDTMSTRsqlCommand.Connection = this.sourceSqlConnection;
      this.AUDTMSTRsqlCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
        new System.Data.SqlClient.SqlParameter("@AUDTTYPE", System.Data.SqlDbType.Char, 8, "AUDTTYPE")});
      // 
      // F_M_USER4OLDVERSIONsqlCommand
      // 
      this.F_M_USER4OLDVERSIONsqlCommand.CommandText = resources.GetString("F_M_USER4OLDVERSIONsqlCommand.CommandText");
      this.F_M_USER4OLDVERSIONsqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_SETUPCONDITIONsqlCommand
      // 
      this.F_M_SETUPCONDITIONsqlCommand.CommandText = resources.GetString("F_M_SETUPCONDITIONsqlCommand.CommandText");
      this.F_M_SETUPCONDITIONsqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_MISLTABLEYMSqlCommand
      // 
      this.F_M_MISLTABLEYMSqlCommand.CommandText = resources.GetString("F_M_MISLTABLEYMSqlCommand.CommandText");
      this.F_M_MISLTABLEYMSqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_C_CHKTCLsqlCommand
      // 
      this.F_C_CHKTCLsqlCommand.CommandText = resources.GetString("F_C_CHKTCLsqlCommand.CommandText");
      this.F_C_CHKTCLsqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_C_INPGLsqlCommand
      // 
      this.F_C_INPGLsqlCommand.CommandText = resources.GetString("F_C_INPGLsqlCommand.CommandText");
      this.F_C_INPGLsqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_USETKCSYSsqlCommand
      // 
      this.F_M_USETKCSYSsqlCommand.CommandText = resources.GetString("F_M_USETKCSYSsqlCommand.CommandText");
      this.F_M_USETKCSYSsqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_CPNY_UpdsqlCommand
      // 
      this.F_M_CPNY_UpdsqlCommand.CommandText = resources.GetString("F_M_CPNY_UpdsqlCommand.CommandText");
      this.F_M_CPNY_UpdsqlCommand.Connection = this.destinationSqlConnection;
      // 
      // sqlCommandUpdateF_M_DEP
      // 
      this.sqlCommandUpdateF_M_DEP.CommandText = resources.GetString("sqlCommandUpdateF_M_DEP.CommandText");
      this.sqlCommandUpdateF_M_DEP.Connection = this.destinationSqlConnection;
      // 
      // F_M_COPIEDCSTMsqlCommand
      // 
      this.F_M_COPIEDCSTMsqlCommand.CommandText = resources.GetString("F_M_COPIEDCSTMsqlCommand.CommandText");
      this.F_M_COPIEDCSTMsqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_CHKGLYMACCTsqlCommand
      // 
      this.F_M_CHKGLYMACCTsqlCommand.CommandText = "DELETE FROM $DestinationDB$.dbo.F_M_CHKGLYMACCT\r\nINSERT INTO $DestinationDB$.dbo.F_M_CHKGLYMACCT\r\nSELECT\r\n\tITEMCD\r\nFROM\r\n\t$SourceDB$.dbo.ITEMMSTR\r\nWHERE\r\n\tRCV_ST61_LDGRKBN = 1";
      this.F_M_CHKGLYMACCTsqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_UW_SELACCTsqlCommand
      // 
      this.F_UW_SELACCTsqlCommand.CommandText = resources.GetString("F_UW_SELACCTsqlCommand.CommandText");
      this.F_UW_SELACCTsqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_UW_INPBDGTsqlCommand
      // 
      this.F_UW_INPBDGTsqlCommand.CommandText = resources.GetString("F_UW_INPBDGTsqlCommand.CommandText");
      this.F_UW_INPBDGTsqlCommand.Connection = this.destinationSqlConnection;
      // 
      // sqlCommandUpdateF_M_SETUPCONDITION
      // 
      this.sqlCommandUpdateF_M_SETUPCONDITION.CommandText = "UPDATE          F_M_SETUPCONDITION\r\nSET                  IS_DEMO = 1\r\nFROM              F_M_CPNY AS C CROSS JOIN\r\n                        F_M_SETUPCONDITION\r\nWHERE             (C.CD_CPNY = '999')";
      this.sqlCommandUpdateF_M_SETUPCONDITION.Connection = this.destinationSqlConnection;
      // 
      // F_M_MONTHEXPORT2AUDITsqlCommand
      // 
      this.F_M_MONTHEXPORT2AUDITsqlCommand.CommandText = "INSERT INTO $DestinationDB$.dbo.F_M_MONTHEXPORT2AUDIT\r\nSELECT\r\n  LASTJKKRYM,\r\n  CASE WHEN (JKKRDSPKND = 0) THEN 1 ELSE 0 END\r\nFROM\r\n  $SourceDB$.dbo.CPNYINFO";
      this.F_M_MONTHEXPORT2AUDITsqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_MONTHEXPORTJOUR2AUDITsqlCommand
      // 
      this.F_M_MONTHEXPORTJOUR2AUDITsqlCommand.CommandText = "INSERT INTO $DestinationDB$ .dbo.F_M_MONTHEXPORTJOUR2AUDIT\r\nSELECT          PROCYM, CASE WHEN (JKDTKND = 1) THEN 0 ELSE 1 END\r\nFROM            $SourceDB$ .dbo.MOSINFO\r\nWHERE           JKDTKND <> 0";
      this.F_M_MONTHEXPORTJOUR2AUDITsqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_M_ACCT4OLDVERSIONsqlCommand
      // 
      this.F_M_ACCT4OLDVERSIONsqlCommand.CommandText = resources.GetString("F_M_ACCT4OLDVERSIONsqlCommand.CommandText");
      this.F_M_ACCT4OLDVERSIONsqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_C_PRTCOMMONsqlCommand
      // 
      this.F_C_PRTCOMMONsqlCommand.CommandText = "UPDATE $DestinationDB$.dbo.F_C_PRTCOMMON SET IS_PRTCD = (SELECT FOOTERPRKND FROM $SourceDB$.dbo.CPNYINFO)";
      this.F_C_PRTCOMMONsqlCommand.Connection = this.destinationSqlConnection;
      // 
      // F_W_SMEACRULEDIALOGCommand
      // 
      this.F_W_SMEACRULEDIALOGCommand.CommandText = resources.GetString("F_W_SMEACRULEDIALOGCommand.CommandText");
      this.F_W_SMEACRULEDIALOGCommand.Connection = this.destinationSqlConnection;
      // 
      // GetDelphiDataVersion
      // 
      this.GetDelphiDataVersion.CommandText = "SELECT            \r\n RTRIM(DATAVERSION)\r\nFROM              \r\n $SourceDB$ .dbo.CLNTMSTR";
      this.GetDelphiDataVersion.Connection = this.destinationSqlConnection;
      // 
      // F_R_AUTH2MENU201304sqlCommand
      // 
      this.F_R_AUTH2MENU201304sqlCommand.CommandText = resources.GetString("F_R_AUTH2MENU201304sqlCommand.CommandText");
      this.F_R_AUTH2MENU201304sqlCommand.Connection = this.destinationSqlConnection;
      // 
      // sqlCommandCreateWK_MENU_TMP
      // 
      this.sqlCommandCreateWK_MENU_TMP.CommandText = "CREATE TABLE $SourceDB$.dbo.WK_MENU_TMP(SEQ_MENU INT NOT NULL,NM_OLDMENUOBJ nvarchar(20) NOT NULL,\tNM_OLDSUBMENUOBJ nvarchar(20) NOT NULL,\tSEQ_OLDMENUOBJ INT NOT NULL)";
      this.sqlCommandCreateWK_MENU_TMP.Connection = this.sourceSqlConnection;
      // 
      // ImportWK_MENU_TMPsqlCommand
      // 
      this.ImportWK_MENU_TMPsqlCommand.CommandText = resources.GetString("ImportWK_MENU_TMPsqlCommand.CommandText");
      this.ImportWK_MENU_TMPsqlCommand.Connection = this.sourceSqlConnection;
      // 
      // F_W_LVUPINFOsqlCommand
      // 
      this.F_W_LVUPINFOsqlCommand.CommandText = resources.GetString("F_W_LVUPINFOsqlCommand.CommandText");
      this.F_W_LVUPINFOsqlCommand.Connection = this.destinationSqlConnection;
      // 
      // UpdateITEMMSTRSqlCommand
      // 
      this.UpdateITEMMSTRSqlCommand.CommandText = "UPDATE          ITEMMSTR\r\nSET                  FIXRATE = 0\r\nWHERE             (FIXRATE <> 0) AND (ITEMTYPE IN (51203, 51204, 81501, 81502, 81503))";
      this.UpdateITEMMSTRSqlCommand.Connection = this.sourceSqlConnection;
      // 
      // SelectNM_AOSqlCommand
      // 
      this.SelectNM_AOSqlCommand.CommandText = "SELECT            NM_AO\r\nFROM              $SourceDB$ .dbo.SKPAO";
      this.SelectNM_AOSqlCommand.Connection = this.sourceSqlConnection;
      // 
      // GetCountSKPAOSqlCommand
      // 
      this.GetCountSKPAOSqlCommand.CommandText = "SELECT COUNT(*)  FROM $SourceDB$ .dbo.SKPAO";
      this.GetCountSKPAOSqlCommand.Connection = this.sourceSqlConnection;
    }

    #endregion
  }
}

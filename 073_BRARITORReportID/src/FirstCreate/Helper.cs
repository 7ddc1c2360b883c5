/*
 * Assigns a sample's report ID and record ID the first time and collects, without running, the SQL
 * that stores them. CreateReportIDInfo first reuses an ID already held by another sample of the
 * same trust. Otherwise getReportIDInfo draws new numbers from a serial-number instance that
 * getIZrSerialNumber creates on first need, and also takes that instance's pending SQL. setSaveSql
 * then adds UPDATEs for the check table and the trust table. The instance fields carry the sample,
 * the serial-number instance and creation flags between calls, so ResetRestartSerialForReportID
 * depends on state left by CreateReportIDInfo on the same Helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrSerialNumberSet;
using ZrSystemSet;
using ZrLog;
using ZrLog4Net;

namespace BRARITOR.ReportID.FirstCreate
{
    public class Helper
    {
        /// <summary>
        /// Created lazily by getIZrSerialNumber and kept for the Helper's lifetime. It stays null
        /// if the factory reports an error or if every ID was reused from the same trust.
        /// </summary>
        private IZrSerialNumber _iZrSerialNumber;
        private bratalinEnum.WhenReportIDCreateAction _whenReportIDCreateAction;
        private SampleKeyInfo _ski;
        private SampleFlowInfo _sli;
        /// <summary>
        /// Chosen in the constructor. They decide which IDs are looked up, drawn and written to the
        /// check table.
        /// </summary>
        private bool _createReportID;
        private bool _createRecordID;
        /// <summary>
        /// Set only when a new number is actually drawn, not when an ID is reused.
        /// ResetRestartSerialForReportID uses these flags.
        /// </summary>
        private bool _hadCreateReportID;
        private bool _hadCreateRecordID;
        /// <summary>
        /// True when the trust has more than one check row. It is set only when report IDs are
        /// requested.
        /// </summary>
        private bool _isSampleTrust;
        private readonly string _fc;

        public Helper(bool reportid, bool recordid, string fc, bratalinEnum.WhenReportIDCreateAction whenReportIDCreateAction)
        {
            _createReportID = reportid;
            _createRecordID = recordid;
            _whenReportIDCreateAction = whenReportIDCreateAction;
            _fc = fc;
        }

        /// <summary>
        /// 获取样品信息
        /// </summary>
        /// <param name="ski"></param>
        /// <param name="sli"></param>
        /// <returns></returns>
        public ReportIDRecordIDInfo CreateReportIDInfo(SampleKeyInfo ski, SampleFlowInfo sli)
        {
            _ski = ski;
            _sli = sli;

            var retu = new ReportIDRecordIDInfo();
            if (_createReportID)
            {
                var mark = checkIsSameTrustForReportID();
                _isSampleTrust = mark.Item1;
                // An ID is reused only if the trust is shared and a sibling already has one.
                // Otherwise ReportID stays empty so getReportIDInfo draws a new number.
                if (mark.Item1 && !String.IsNullOrEmpty(mark.Item2))
                {
                    retu.ReportID = mark.Item2;
                    retu.ReportIDSerialNum = mark.Item3;
                    retu.ShareSerialConfigIdReportID = mark.Item4;
                }
            }
            if (_createRecordID)
            {
                // Reuse of record IDs is also gated by the IsSameTrustSameRecordID setting inside
                // checkIsSameTrustForRecordID.
                var mark = checkIsSameTrustForRecordID();
                if (mark.Item1 && !String.IsNullOrEmpty(mark.Item2))
                {
                    retu.RecordID = mark.Item2;
                    retu.RecordIDSerialNum = mark.Item3;
                }
            }

            // getReportIDInfo fills only fields that are still empty, so reused IDs never call the
            // serial-number instance.
            getReportIDInfo(retu, _fc);
            // This returns before setSaveSql when no report ID was obtained, or when a requested
            // record ID is missing. Because only report-ID creation fills ReportID, this also
            // happens whenever _createReportID is false. Error may hold the reason.
            if (String.IsNullOrEmpty(retu.ReportID) || (String.IsNullOrEmpty(retu.RecordID) && _createRecordID))
            {
                return retu;
            }

            setSaveSql(retu, _fc);

            return retu;
        }
        /// <summary>
        /// 创建委托/检验编号
        /// </summary>
        private void getReportIDInfo(ReportIDRecordIDInfo result, string fc)
        {
            if (_createReportID && String.IsNullOrEmpty(result.ReportID))
            {
                getIZrSerialNumber(result);
                // A factory failure leaves Error set, and the record ID is not attempted either.
                if (_iZrSerialNumber == null) return;

                var idInfo = _iZrSerialNumber.GetNextReportID(_ski.SampleID, _whenReportIDCreateAction);
                // A blank number sets Error and ends the method, which also skips adding the
                // instance's pending SQL below.
                if (idInfo.Id.IsBlank())
                {
                    result.Error = "无法生成报告编号，或者生成的报告编号为空。";
                    return;
                }
                string msg = $"试验通过生成报告编号，中润编码：{_ski.ZRCode}，委托编号：{_ski.TrustID}，样品编号：{_ski.SampleID}，报告编号：{idInfo.Id}。";
                ZrLogFactory.SaveOperationLog(LogTypeEnum.报告编号, msg, fc);
                result.ReportID = idInfo.Id;
                result.ReportIDSerialNum = idInfo.SerialNum;
                result.ShareSerialConfigIdReportID = idInfo.ShareSerialConfigId; //随着此编号清零的编号码
                _hadCreateReportID = true;
            }
            // Runs after the report-ID step because GetNextRecordID receives result.ReportID,
            // which is either drawn or reused.
            if (_createRecordID && String.IsNullOrEmpty(result.RecordID))
            {
                getIZrSerialNumber(result);
                if (_iZrSerialNumber == null) return;

                var idInfo = _iZrSerialNumber.GetNextRecordID(_ski.SampleID, result.ReportID, bratalinEnum.WhenRecordIDCreateAction.TrialSave);
                if (idInfo.Id.IsBlank())
                {
                    result.Error = "生成的记录编号为空。";
                    return;
                }
                string msg = $"试验通过生成记录编号，中润编码：{_ski.ZRCode}，委托编号：{_ski.TrustID}，样品编号：{_ski.SampleID}，报告编号：{result.ReportID}，记录编号：{idInfo.Id}。";
                ZrLogFactory.SaveOperationLog(LogTypeEnum.报告编号, msg, fc);
                result.RecordID = idInfo.Id;
                result.RecordIDSerialNum = idInfo.SerialNum;
                _hadCreateRecordID = true;
            }

            if (_iZrSerialNumber != null)
            {
                // The instance's pending SQL is appended to SaveSQLs so it is saved together with
                // the ID updates.
                var sqlList = _iZrSerialNumber.GetDoneSqls();
                if (sqlList.HasItem()) result.SaveSQLs.AddRange(sqlList);
            }
        }

        /// <summary>
        /// 获取同委托是否已经创建过报告编号，同一委托多个样品已经创建了同一个报告编号
        /// </summary>
        /// <returns></returns>
        private Tuple<bool, string, int, long> checkIsSameTrustForReportID()
        {
            // Fetches every non-deleted check row of this trust, ZRCode and FC, one row per
            // sample.
            string sql = $@"SELECT ReportID,ReportIDSerialNum,ShareSerialConfigIdReportID FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND ZrCode='{_ski.ZRCode?.Replace("'", "''")}' AND TrustID='{_ski.TrustID?.Replace("'", "''")}' AND FC='{_fc?.Replace("'", "''")}'";
            DataTable dt = Runtime.SQLObbeVik.QueryTable(sql);
            // More than one row means the trust is shared. A single row is the sample itself and
            // never counts, even if it already has an ID.
            bool isSameTrust = dt.Rows.Count > 1;
            string retuReportID = string.Empty;
            int retuReportIDSerialNum = 0;
            long retuShareSerialConfigIdReportID = 0;
            if (isSameTrust)
            {
                // The DataTable filter keeps rows whose ReportID has at least two characters; the
                // first of these in returned order supplies all three values.
                DataRow[] rows = dt.Select("LEN(ReportID)>1");
                if (rows != null && rows.Length > 0)
                {
                    retuReportID = rows[0]["ReportID"].ToString();
                    retuReportIDSerialNum = rows[0]["ReportIDSerialNum"].ObjectToInt();
                    retuShareSerialConfigIdReportID = rows[0]["ShareSerialConfigIdReportID"].CastTo<long>();
                }
            }

            return new Tuple<bool, string, int, long>(isSameTrust, retuReportID, retuReportIDSerialNum, retuShareSerialConfigIdReportID);
        }


        /// <summary>
        /// 获取同委托是否已经创建过记录编号，同一委托多个样品已经创建了同一个报告编号
        /// </summary>
        /// <returns></returns>
        private Tuple<bool, string, int> checkIsSameTrustForRecordID()
        {
            // When the setting is off, the result is (false, "", 0), so a new record ID is always
            // drawn.
            if (!ZrApplicationMap.ApplicationData.IsSameTrustSameRecordID)
                return new Tuple<bool, string, int>(false, "", 0);

            string sql = $@"SELECT RecordID,RecordIDSerialNum FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND ZrCode='{_ski.ZRCode?.Replace("'", "''")}' AND TrustID='{_ski.TrustID?.Replace("'", "''")}' AND FC='{_fc?.Replace("'", "''")}'";
            DataTable dt = Runtime.SQLObbeVik.QueryTable(sql);
            // Same rule as for report IDs: a shared trust needs more than one check row.
            bool isSameTrust = dt.Rows.Count > 1;
            string retuID = string.Empty;
            int retuSerialNum = 0;
            if (isSameTrust)
            {
                DataRow[] rows = dt.Select("LEN(RecordID)>1");
                if (rows != null && rows.Length > 0)
                {
                    retuID = rows[0]["RecordID"].ToString();
                    retuSerialNum = rows[0]["RecordIDSerialNum"].ObjectToInt();
                }
            }

            return new Tuple<bool, string, int>(isSameTrust, retuID, retuSerialNum);
        }

        public List<string> ResetRestartSerialForReportID(string reportID, string fc)
        {
            // For a shared-trust sample without an instance, the IDs were reused and there is
            // nothing to reset.
            if (_iZrSerialNumber == null && _isSampleTrust)//同一委托的样品,可能已经被释放,并且没有重新创建过报告编号(_hadCreateRecordID || _hadCreateReportID)
            {
                return null;
            }

            //上下文已经释放，却已经生成了编号
            if (_iZrSerialNumber == null && (_hadCreateRecordID || _hadCreateReportID))
            {
                // The message goes both to the file log and to the operation log before null is
                // returned.
                string logMsg = $"iZrSerialNumber 已经被释放，可能造成了严重的错误，中润编码：{_ski.ZRCode}，委托编号：{_ski.TrustID}，样品编号：{_ski.SampleID}，报告编号：{reportID}。";
                ZrLog4Net.File.WriteLine(logMsg, typeof(Helper));
                ZrLogFactory.SaveOperationLog(LogTypeEnum.系统日常操作, logMsg, fc);
                return null;
            }

            // Returns the instance's reset SQL, passing _createReportID and _createRecordID as the
            // last two arguments.
            return _iZrSerialNumber.GetResetRestartSerial(false, false, _createReportID, _createRecordID);
        }

        /// <summary>
        /// 获取Sql待保存
        /// </summary>
        /// <param name="result"></param>
        /// <param name="fc"></param>
        private void setSaveSql(ReportIDRecordIDInfo result, string fc)
        {
            List<string> sets = new List<string>(2);
            if (_createReportID)
            {
                // OriginalReportID is set to the same new value. The CreateDateTimeForReportID
                // column is stamped with the server time.
                sets.Add($@"ReportID='{result.ReportID?.Replace("'", "''")}',ReportIDSerialNum='{result.ReportIDSerialNum}',ShareSerialConfigIdReportID={result.ShareSerialConfigIdReportID},CreateDateTimeForReportID=getdate(),OriginalReportID='{result.ReportID?.Replace("'", "''")}'");
                // Adds the statement from GetSaveReportIDSql for this trust, ZRCode and the flow's
                // current age day.
                result.SaveSQLs.Add(BRARITOR.Sample.Extend.Extend.GetSaveReportIDSql(result.ReportID, _ski.TrustID, _ski.ZRCode, _sli.NowAgeDay, fc));
            }
            if (_createRecordID)
            {
                sets.Add($@"RecordID='{result.RecordID?.Replace("'", "''")}',RecordIDSerialNum='{result.RecordIDSerialNum}'");
            }
            if (sets.Count == 0) return;

            // The WHERE clause matches every non-deleted check row of the trust, so all its
            // samples get the same IDs.
            result.SaveSQLs.Add($@"UPDATE T_CK_CheckCommonInfo SET {String.Join(",", sets)},LastModifyDateTime=getdate(),LastModifyUser='{ZrApplicationMap.ApplicationData.CurrentUserName?.Replace("'", "''")}',LastModifyMachineInfo='{ZrApplicationMap.ApplicationData.MachineInfo?.Replace("'", "''")}' WHERE TrustID='{_ski.TrustID?.Replace("'", "''")}' AND ZrCode='{_ski.ZRCode?.Replace("'", "''")}' AND IsDel=0 AND FC='{fc?.Replace("'", "''")}'");
            // Also records the new ID as the trust-level OriginalReportID.
            result.SaveSQLs.Add($@"UPDATE T_CK_TrustCommonInfo SET OriginalReportID='{result.ReportID?.Replace("'", "''")}',LastUpdateDateTime=getdate(),LastUpdateUser='{ZrApplicationMap.ApplicationData.CurrentUserName?.Replace("'", "''")}' WHERE TrustID='{_ski.TrustID?.Replace("'", "''")}' AND ZrCode='{_ski.ZRCode?.Replace("'", "''")}' AND IsDel=0 AND FC='{fc?.Replace("'", "''")}'");
        }
        private void getIZrSerialNumber(ReportIDRecordIDInfo result)
        {
            if (_iZrSerialNumber == null)
            {
                // The factory returns an error text and an instance. A non-empty text leaves the
                // field null, so the next call tries again.
                var factoryResult = ZrSerialNumberFactory.CreateInstace(_ski.ZRCode, fc: _fc);
                if (!string.IsNullOrEmpty(factoryResult.Item1))
                {
                    result.Error = factoryResult.Item1;
                }
                else
                    _iZrSerialNumber = factoryResult.Item2;
            }
        }

    }

    ////结果
    public class ReportIDRecordIDInfo
    {
        /// <summary>
        /// Non-null when generation failed; ReportID or RecordID may then be empty.
        /// </summary>
        public string Error;
        public string ReportID;
        public int ReportIDSerialNum;
        public long ShareSerialConfigIdReportID;
        public string RecordID;
        public int RecordIDSerialNum;
        /// <summary>
        /// Created in the constructor so callers can append without a null check.
        /// </summary>
        public List<string> SaveSQLs;
        public ReportIDRecordIDInfo()
        {
            SaveSQLs = new List<string>();
        }
    }
}

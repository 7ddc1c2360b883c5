/*
 * Works out the report number and record number for one sample when a trial passes, and produces
 * the SQL that stores them. A caller creates an instance with flags saying which numbers to
 * produce, then calls CreateReportIDInfo. That method stores the code, trust, sample and age days
 * in fields, reuses numbers already held by another active sample of the same trust, asks a lazily
 * created IZrSerialNumber for whatever is still missing, and fills SaveSQL through setSaveSql.
 * ResetRestartSerialForReportID reads the serial instance and the flags left by that call, so it
 * only makes sense afterwards, on the same instance. Errors travel in ReportIDRecordIDInfo.Error
 * rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrLog4Net;
using BRARITOR.Sample.Extend;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using ZrLog;
using ZrSerialNumberSet;
using System.Windows.Forms;
using BRARITOR.ReportID.Rebuild;
using ZR.Runtime;
using BRARITOR.Base.CommonFunctions;

namespace ZrProcess
{
    /// <summary> 报告编号记录编号处理 </summary>
    class BllReportIDRecordID
    {
        #region .  缺省  变量

        /// <summary> 序列号封装类 </summary>
        private IZrSerialNumber iZrSerialNumber;
        /// <summary> 编码 </summary>
        private string zrcode ;
        /// <summary> 委托编号 </summary>
        private string trustID;
        /// <summary> 样品编号 </summary>
        private string sampleID;
        /// <summary> 场次 </summary>
        private readonly string _fc;

        /// <summary> 是否生成报告编号 </summary>
        bool createReportID;
        /// <summary> 是否生成记录编号 </summary>
        bool createRecordID;
        /// <summary> 是否已经生成了报告编号 </summary>
        bool hadCreateReportID;
        /// <summary> 是否已经生成了记录编号 </summary>
        bool hadCreateRecordID;
        /// <summary> 是否进行了 共享报告记录编号设置 </summary>
        bool isSampleTrust;

        /// <summary>
        /// Age days of the current save, kept from CreateReportIDInfo for the rebuilt report number
        /// and the save statements.
        /// </summary>
        string[] allAgeDay;
        string nowAgeDay;
        #endregion
        /// <summary>
        /// Only fixes what to generate and the FC used to create the serial instance; the sample
        /// context arrives later with CreateReportIDInfo.
        /// </summary>
        public BllReportIDRecordID(bool reportid, bool recordid, string fc)
        {
            createReportID = reportid;
            createRecordID = recordid;
            _fc = fc;
        }

        /// <summary> 传入时就进行控制  使用提供的数据进行Reportid的重置 </summary>
        public ReportIDRecordIDInfo CreateReportIDInfo(string zrCode, string trustID, string sampleID, string[] allAgeDay, string nowAgeDay, TextBox txbReportID, TextBox txbRecordID, string fc)
        {
            // The context goes into fields because the helper methods below take only fc and read
            // everything else from the instance.
            zrcode = zrCode;
            this.sampleID = sampleID;
            this.trustID = trustID;
            this.allAgeDay = allAgeDay;
            this.nowAgeDay = nowAgeDay;

            var result = new ReportIDRecordIDInfo();

            if (createReportID)
            {
                // isSampleTrust becomes true whenever the trust has more than one active sample,
                // even when none of them has a report number yet.
                var rr = checkIsSameTrustForReportID(fc);
                isSampleTrust = rr.Item1;
                if (rr.Item1 && !string.IsNullOrEmpty(rr.Item2))
                {
                    result.ReportID = rr.Item2;
                    result.ReportIDSerialNum = rr.Item3;
                    result.OriginalReportID = rr.Item4;
                    result.ShareSerialConfigIdReportID = rr.Item5;
                }
            }
            if (createRecordID)
            {
                var rr = checkIsSameTrustForRecordID(fc);
                if (rr.Item1 && !string.IsNullOrEmpty(rr.Item2))
                {
                    result.RecordID = rr.Item2;
                    result.RecordIDSerialNum = rr.Item3;
                }
            }

            // Fills only the numbers that are still empty; reused numbers are left alone.
            getReportIDInfo(result, fc);

            // When a required number is still missing, the result is returned without save
            // statements and the text box keeps its value. result.Error holds the reason when
            // generation failed.
            if (string.IsNullOrEmpty(result.ReportID) || (string.IsNullOrEmpty(result.RecordID) && createRecordID))
            {
                return result;
            }
            else
            {
                txbReportID.Text = result.ReportID;
            }

            setSaveSql(result, fc);

            return result;
        }

        /// <summary> 传入时就进行控制  使用提供的数据进行Reportid的重置 </summary>
        public ReportIDRecordIDInfo CreateReportIDInfo(string zrCode, string trustID, string sampleID, string[] allAgeDay, string nowAgeDay, string txbReportID, string fc)
        {
            zrcode = zrCode;
            this.sampleID = sampleID;
            this.trustID = trustID;
            this.allAgeDay = allAgeDay;
            this.nowAgeDay = nowAgeDay;

            var result = new ReportIDRecordIDInfo();

            if (createReportID)
            {
                var rr = checkIsSameTrustForReportID(fc);
                isSampleTrust = rr.Item1;
                if (rr.Item1 && !string.IsNullOrEmpty(rr.Item2))
                {
                    result.ReportID = rr.Item2;
                    result.ReportIDSerialNum = rr.Item3;
                    result.OriginalReportID = rr.Item4;
                    result.ShareSerialConfigIdReportID = rr.Item5;
                }
            }
            if (createRecordID)
            {
                var rr = checkIsSameTrustForRecordID(fc);
                if (rr.Item1 && !string.IsNullOrEmpty(rr.Item2))
                {
                    result.RecordID = rr.Item2;
                    result.RecordIDSerialNum = rr.Item3;
                }
            }

            getReportIDInfo(result, fc);

            if (string.IsNullOrEmpty(result.ReportID) || (string.IsNullOrEmpty(result.RecordID) && createRecordID))
            {
                return result;
            }
            else
            {
                // Assigning the parameter changes only this method's copy; callers read the number
                // from the returned result.
                txbReportID = result.ReportID;
            }

            setSaveSql(result, fc);

            return result;
        }

        /// <summary>
        /// The report number is generated first because the record number request takes
        /// result.ReportID. Each branch returns early with result.Error set when the serial
        /// instance cannot be created or yields an empty ID. That early return also skips
        /// collecting the serial SQL at the end.
        /// </summary>
        private void getReportIDInfo(ReportIDRecordIDInfo result, string fc)
        {
            if (createReportID && string.IsNullOrEmpty(result.ReportID))
            {
                getIZrSerialNumber(result);

                if (iZrSerialNumber == null) return;

                var reportIdInfo = iZrSerialNumber.GetNextReportID(sampleID, bratalinEnum.WhenReportIDCreateAction.TrialSave);
                if (BRARITOR.SystemExtendFunction.Extend.IsBlank(reportIdInfo.Id))
                {
                    result.Error = "无法生成报告编号，或者生成的报告编号为空。";
                    return;
                }

                string msg = $"试验通过生成报告编号，恒远编码：{zrcode}，委托编号：{trustID}，样品编号：{sampleID}，原始报告编号：{reportIdInfo.Id}。";
                NewReportIDInput newReportIDInput = new NewReportIDInput() { TrustID = trustID, SampleID = sampleID, ZRCode = zrcode, OriginalReportID = reportIdInfo.Id, AllAgeDay = allAgeDay, NowAgeDay = nowAgeDay, FC= fc };
                ZrLog4Net.File.WriteLine(msg);
                ZrLogFactory.SaveOperationLog(LogTypeEnum.报告编号, msg, fc);

                result.OriginalReportID = reportIdInfo.Id;
                var helper = new BRARITOR.ReportID.Rebuild.Helper();
                // The serial number is kept as the original. GetNewID may rebuild it from trust,
                // sample and age-day data; when no rebuilt value comes back, the original is used
                // as the final number.
                var reportIdRenew = helper.GetNewID(newReportIDInput, bratalinEnum.ReportIDRebuildActionEnum.试验通过);
                if (reportIdRenew != null && !string.IsNullOrEmpty(reportIdRenew.NewPeportID))
                {
                    result.ReportID = reportIdRenew.NewPeportID;
                }
                else
                {
                    result.ReportID = result.OriginalReportID;
                }
                result.ReportIDSerialNum = reportIdInfo.SerialNum;
                result.ShareSerialConfigIdReportID = reportIdInfo.ShareSerialConfigId;

                hadCreateReportID = !string.IsNullOrEmpty(result.ReportID);
            }
            if (createRecordID && string.IsNullOrEmpty(result.RecordID))
            {
                getIZrSerialNumber(result);

                if (iZrSerialNumber == null) return;

                var ir = iZrSerialNumber.GetNextRecordID(sampleID, result.ReportID, bratalinEnum.WhenRecordIDCreateAction.TrialSave);

                if (string.IsNullOrEmpty(ir.Id))
                {
                    result.Error = "生成的记录编号为空。";
                    return;
                }

                string msg = $"试验通过生成记录编号，恒远编码：{zrcode}，委托编号：{trustID}，样品编号：{sampleID}，报告编号：{result.ReportID}，记录编号：{ir.Id}。";
                ZrLogFactory.SaveOperationLog(LogTypeEnum.报告编号, msg, fc);

                result.RecordID = ir.Id;
                result.RecordIDSerialNum = ir.SerialNum;
                // The record branch also writes ShareSerialConfigIdReportID, so when both numbers
                // are generated here, the record's value is the one kept.
                result.ShareSerialConfigIdReportID = ir.ShareSerialConfigId;

                hadCreateRecordID = true;
            }

            // Pending SQL from GetDoneSqls is added only once something was generated. The flags
            // are fields, so a generation in an earlier call on this instance also counts.
            if (hadCreateReportID || hadCreateRecordID)
            {
                var sqls = iZrSerialNumber.GetDoneSqls();
                result.SaveSQL.AddRange(sqls);
            }
        }

        /// <summary>
        /// Looks for a report number already given to another sample of the same trust. Item1 is
        /// true when more than one active sample exists. The other items come from the first row
        /// whose ReportID is longer than one character, and stay empty or zero when there is no
        /// such row. For example, with three samples where only the second has a number, the result
        /// is (true, that number, its serial, its original, its config id). With a single sample,
        /// Item1 is false and a new number is generated.
        /// </summary>
        private Tuple<bool, string, int, string, long> checkIsSameTrustForReportID(string fc)
        {
            string sql = $@"SELECT ReportID,ReportIDSerialNum,OriginalReportID,ShareSerialConfigIdReportID FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND ZrCode='{toSqlText(zrcode)}' AND TrustID='{toSqlText(trustID)}' AND FC='{toSqlText(fc)}'";
            DataTable dt = SQLObbeVik.QueryTable(sql);

            bool change = dt.Rows.Count > 1;
            string reportID = string.Empty;
            string originalReportID = string.Empty;
            int reportIDSerialNum = 0;
            long shareSerialConfigIdReportID = 0;
            if (change)
            {
                var rows = dt.Select("LEN(ReportID)>1");
                if (rows != null && rows.Length > 0)
                {
                    reportID = rows[0]["ReportID"].ToString();
                    reportIDSerialNum = rows[0]["ReportIDSerialNum"].ObjectToInt();
                    originalReportID = rows[0]["OriginalReportID"].ToString();
                    // DataRow column lookup falls back to a case-insensitive match, so this name
                    // finds the selected ShareSerialConfigIdReportID column.
                    shareSerialConfigIdReportID = rows[0]["shareSerialConfigIdReportID"].CastTo<long>();
                }
            }

            return new Tuple<bool, string, int, string, long>(change, reportID, reportIDSerialNum, originalReportID, shareSerialConfigIdReportID);
        }

        private Tuple<bool, string, int> checkIsSameTrustForRecordID(string fc)
        {
            // Record numbers are shared only when ApplicationData.IsSameTrustSameRecordID is on;
            // otherwise a new record number is always generated. The rest mirrors the
            // report-number check.
            if (!ApplicationData.IsSameTrustSameRecordID)
                return new Tuple<bool, string, int>(false, "", 0);

            string sql = $@"SELECT RecordID,RecordIDSerialNum FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND ZrCode='{toSqlText(zrcode)}' AND TrustID='{toSqlText(trustID)}' AND FC='{toSqlText(fc)}'";
            DataTable dt = SQLObbeVik.QueryTable(sql);

            bool change = dt.Rows.Count > 1;
            string reportID = string.Empty;
            int reportIDSerialNum = 0;
            if (change)
            {
                var rows = dt.Select("LEN(RecordID)>1");
                if (rows != null && rows.Length > 0)
                {
                    reportID = rows[0]["RecordID"].ToString();
                    reportIDSerialNum = rows[0]["RecordIDSerialNum"].ObjectToInt();
                }
            }

            return new Tuple<bool, string, int>(change, reportID, reportIDSerialNum);
        }

        /// <summary> 重置序列号状态 </summary>
        public List<string> ResetRestartSerialForReportID(string reportID, string fc)
        {
            // Nothing is reset when no serial instance was created because the numbers came from
            // another sample of the trust.
            if (iZrSerialNumber == null && isSampleTrust) return null;

            // Numbers were generated but the serial instance is gone. This is written to the file
            // log and the operation log, and null is returned.
            if (iZrSerialNumber == null && (hadCreateRecordID || hadCreateReportID))
            {
                string msg = $"iZrSerialNumber 已经被释放，可能造成了严重的错误，恒远编码：{zrcode}，委托编号：{trustID}，样品编号：{sampleID}，报告编号：{reportID}。";
                ZrLog4Net.File.WriteLine(msg, GetType(), Level.Error);
                ZrLogFactory.SaveOperationLog(LogTypeEnum.打开表单, msg, fc);
                return null;
            }

            // The create flags are passed so that only the serial kinds this instance produced are
            // reset.
            return iZrSerialNumber.GetResetRestartSerial(false, false, createReportID, createRecordID);
        }

        /// <summary>
        /// Builds one SET clause from the enabled parts; with both flags, the report fields come
        /// first and the record fields follow after a comma. With neither flag, no statement is
        /// added. Serial numbers are written as quoted text, and CreateDateTimeForReportID takes
        /// the server time. Besides the sample's row, the trust's T_CK_TrustCommonInfo row gets the
        /// original number, and GetSaveReportIDSql adds a statement built from the final number,
        /// trust, code and nowAgeDay.
        /// </summary>
        private void setSaveSql(ReportIDRecordIDInfo result, string fc)
        {
            var saveInfoSQL = new List<string>(2);
            if (createReportID)
            {
                saveInfoSQL.Add($"OriginalReportID='{toSqlText(result.OriginalReportID)}',ReportID='{toSqlText(result.ReportID)}',ReportIDSerialNum='{result.ReportIDSerialNum}',ShareSerialConfigIdReportID={result.ShareSerialConfigIdReportID},CreateDateTimeForReportID=getdate()");
            }
            if (createRecordID)
            {
                saveInfoSQL.Add($"RecordID='{toSqlText(result.RecordID)}',RecordIDSerialNum='{result.RecordIDSerialNum}'");
            }
            if (saveInfoSQL.Count == 0) return;

            result.SaveSQL.Add($@"UPDATE T_CK_CheckCommonInfo SET {string.Join(",", saveInfoSQL)},LastModifyDateTime=getdate()," +
                                    $"LastModifyUser='{toSqlText(ApplicationData.CurrentUserName)}',LastModifyMachineInfo='{toSqlText(ApplicationData.MachineInfo)}'" +
                                    $" WHERE SampleID='{toSqlText(sampleID)}' AND ZrCode='{toSqlText(zrcode)}' AND IsDel=0 AND FC='{toSqlText(fc)}'");
            result.SaveSQL.Add($@"UPDATE T_CK_TrustCommonInfo SET OriginalReportID='{toSqlText(result.OriginalReportID)}',LastUpdateDateTime=getdate(),LastUpdateUser='{toSqlText(ApplicationData.CurrentUserName)}' WHERE TrustID='{toSqlText(trustID)}' AND ZrCode='{toSqlText(zrcode)}' AND IsDel=0 AND FC='{toSqlText(fc)}'");
            result.SaveSQL.Add(BRARITOR.Sample.Extend.Extend.GetSaveReportIDSql(result.ReportID, trustID, zrcode, nowAgeDay, fc));
        }

        /// <summary> 创建序列号封装实例 </summary>
        private void getIZrSerialNumber(ReportIDRecordIDInfo result)
        {
            // Creates the serial instance once and reuses it afterwards, always with the
            // constructor's FC rather than the fc passed to the calling method. A non-empty Item1
            // is an error message; it is copied to result.Error and the field stays null, so
            // callers stop.
            if (iZrSerialNumber == null)
            {
                var i = ZrSerialNumberFactory.CreateInstace(zrcode, null, _fc);
                if (!string.IsNullOrEmpty(i.Item1))
                {
                    result.Error = i.Item1;
                    return;
                }
                iZrSerialNumber = i.Item2;
            }
        }

        /// <summary> 转义写入SQL字符串中的值 </summary>
        private static string toSqlText(string value) => value?.Replace("'", "''");
    }

    /// <summary>
    /// Carries the numbers, an error message and the statements to run. SaveSQL is created in the
    /// constructor, so callers can add to it without a null check.
    /// </summary>
    class ReportIDRecordIDInfo
    {
        public string Error;
        /// <summary> 原始报告编号，不做调整 </summary>
        public string OriginalReportID;
        public string ReportID;
        public int ReportIDSerialNum;
        public long ShareSerialConfigIdReportID;

        public string RecordID;
        public int RecordIDSerialNum;

        public List<string> SaveSQL;

        public ReportIDRecordIDInfo()
        {
            SaveSQL = new List<string>();
        }
    }
}

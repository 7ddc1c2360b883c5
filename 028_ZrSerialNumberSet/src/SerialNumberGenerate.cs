/*
 * Builds the next trust, sample, report and record numbers for one business code and FC, each as a
 * prefix, an optional date part, a zero-padded serial and a suffix. The constructor loads the
 * setting rows and any shared-serial groups from the database. IsSettingOK then checks those rows.
 * Only when they pass does it parse the serial modes that the GetNext methods count with;
 * otherwise it runs the done procedure for the operate ID. Each new serial is either the
 * configured start value, when a restart flag is set, or one more than the largest serial already
 * stored in T_CK_CheckCommonInfo within the date window of its mode. The reset and done statements
 * can either be run here or be returned so a caller can run them together with its own statements.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;
using System.Linq;
using ZRConfigSpace;
using ZrLog4Net;
using ZrLog4Net;
using ZrApplicationMap;
using BRARITOR.Model;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using System.Collections.Generic;
using System;
using System;
using System;
using IDClassifyEnum = BRARITOR.Base.SystemInfo.bratalinEnum.IDClassifyEnum;
namespace ZrSerialNumberSet
{
    public class SerialNumberGenerate : IZrSerialNumber, IZrSerialNumberConfig
    {
        /// <summary>
        /// These three arrays hold the codes that share one serial sequence with this business
        /// code, split from the first matching T_CK_ShareSerialConfig row of each classify. They
        /// stay null when no row matches, and when filled they include _zrcode itself, which every
        /// loop over them skips.
        /// </summary>
        private string[] listShareSerialItems_TrustID = null;
        private string[] listShareSerialItems_SampleID = null;
        private string[] listShareSerialItems_ReportID = null;
        private readonly string _zrcode;
        /// <summary>
        /// Setting tables are loaded once by getSettingInfo. Every generator reads only Rows[0], so
        /// an empty table makes those calls throw; IsSettingOK reports that case as a message
        /// instead.
        /// </summary>
        private DataTable _dtSettingSampleReportID = null;
        private DataTable _dtSettingTrustID = null;
        private DataTable _dtSettingRecordID = null;
        /// <summary>
        /// Only the IDParams constructor sets this; after the plain constructor it stays null.
        /// </summary>
        protected readonly IDParams _idParams;
        protected readonly string _fc;
        /// <summary>
        /// Every date part and every date window is built from this value: server time, or the
        /// caller's SerialDateTime when its year is 2000 or later.
        /// </summary>
        private readonly DateTime _serialDateTime;
        /// <summary>
        /// Passed to the p_bratalin_getTSRLockStatus_Done procedure by setDone, SetDone and
        /// GetDoneSqls.
        /// </summary>
        private int operateID = 0;
        /// <summary>
        /// Becomes true once any number in this instance came from a restart start value, and
        /// nothing in this class sets it back to false.
        /// </summary>
        private bool isRestartSerial = false;
        /// <summary>
        /// Both flags keep the result of the last GetNextReportID or GetNextRecordID call. The
        /// reset methods add report and record statements only while they are true, so those
        /// GetNext calls must come first.
        /// </summary>
        private bool canCreateReportID = false;
        private bool canCreateRecordID = false;
        /// <summary>
        /// getSerialModal parses these during a passing IsSettingOK; until then they hold the
        /// enum's default value, and the GetNext methods would count with it.
        /// </summary>
        private bratalinEnum.SerialModal _trustIDSerialModal;
        private bratalinEnum.SerialModal _sampleIDSerialModal;
        private bratalinEnum.SerialModal _reportIDSerialModal;
        private bratalinEnum.SerialModal _recordIDSerialModal;
        /// <summary>
        /// 委托时，会照顾资质分类样式获取委托编号前缀
        /// 这个设计会在委托编号查看流水号时使用
        /// </summary>
        private string _qualificationClassify;

        /// <summary>
        /// 普通委托模块、研究类委托模块使用此构造
        /// </summary>
        /// <param name="zrCode">业务编码</param>
        /// <param name="operateID">操作ID</param>
        public SerialNumberGenerate(string zrCode, string fc, int operateID)
        {
            //未传FC参数，无法获取单号
            if (fc.IsBlank()) throw new Exception($"FC 没有被赋值。");
            // The codes are stored before the two loaders run because both loaders build their
            // queries from _zrcode and _fc.
            _zrcode = zrCode;
            this.operateID = operateID;
            _fc = fc;
            // Read from the database server rather than the local clock; the IDParams constructor
            // may overwrite it afterwards.
            _serialDateTime = SQLObbeVik.GetServerDateTime();
            getSettingInfo();
            getShareSerialItems();
        }
        /// <summary>
        /// 普通委托模块、研究类委托模块使用此构造
        /// </summary>
        /// <param name="iDParams">单号参数</param>
        public SerialNumberGenerate(IDParams iDParams)
            : this(iDParams.ZRCode, iDParams.FC, iDParams.OperateID)
        {
            // Assigned after the chained constructor has already loaded the settings.
            // isTrustIDByQualificationClassify reads the value only when a generator asks, so it
            // is in place by then.
            _qualificationClassify = iDParams.QualificationClassify;
            _idParams = iDParams;
            // A SerialDateTime before year 2000, such as an unset DateTime whose year is 1, counts
            // as missing, and server time is read again.
            if (iDParams.SerialDateTime.Year < 2000)
            {
                _serialDateTime = SQLObbeVik.GetServerDateTime();
            }
            else
            {
                _serialDateTime = iDParams.SerialDateTime;
            }
        }
        /// <summary>
        /// 目前只有启用对应资质分类时，返回真
        /// </summary>
        bool isTrustIDByQualificationClassify
        {
            // True only when a classify was passed in, the application enables the feature, and
            // Config has a prefix for that classify. The trust prefix is then replaced, and trust
            // serials are counted within that classify only.
            get
            {
                //启用并有设置
                return !string.IsNullOrEmpty(_qualificationClassify) && ApplicationData.IsTrustIDByQualificationClassify && Config.TrustIDPrfixByQualificationClassify.ContainsKey(_qualificationClassify);
            }
        }

        /// <summary>
        /// Cache for SerialModals, filled on first read.
        /// </summary>
        string[] serialModals;
        /// <summary>
        /// 全部的流水号 <see cref="ZR.Base.SystemInfo.bratalinEnum.SerialModal"/> 之一
        /// </summary>
        protected string[] SerialModals
        {
            get
            {
                // Names are fetched once and reused. Array.IndexOf on them is an exact,
                // case-sensitive string match against the setting text, so an empty string never
                // matches.
                if (serialModals == null) serialModals = Enum.GetNames(typeof(BRARITOR.Base.SystemInfo.bratalinEnum.SerialModal));
                return serialModals;
            }
        }

        /// <summary>
        /// 检查参数设置情况
        /// </summary>
        /// <returns>Item1:OK检测，Item2:出错原因</returns>
        public Tuple<bool, string> IsSettingOK()
        {
            // Both checks append to this shared list, and an empty list means the settings pass.
            List<string> listError = new List<string>();
            IsSettingOK_TrustID(listError);
            IsSettingOK_Other(listError);
            // On success, init parses the serial modes the generators depend on, so IsSettingOK
            // must run before any GetNext call. On failure, the done procedure runs for operateID
            // and no modes are parsed.
            bool tag = listError == null || listError.Count == 0;
            //设置OK了才能进行委托编号
            if (tag) init(); else setDone();
            // Messages are joined one per line; the message is null when the check passes.
            return new Tuple<bool, string>(tag, tag ? null : string.Join(Environment.NewLine, listError));
        }
        /// <summary>
        /// 确认委托编号单号设置是OK的
        /// </summary>
        protected virtual void IsSettingOK_TrustID(List<string> listError)
        {
            // A missing or empty trust table adds one message and skips the mode checks.
            if (_dtSettingTrustID == null || _dtSettingTrustID.Rows.Count == 0)
            {
                listError.Add("委托编号生成方式没有数据");
            }
            else
            {
                // Only the first row is checked, matching the generators, which read only Rows[0].
                string bratalinEnum_SerialModal = _dtSettingTrustID.Rows[0]["TrustID_SerialMode"].ToString();
                if (string.IsNullOrEmpty(bratalinEnum_SerialModal))
                {
                    listError.Add("委托编号流水号方式没有设置");
                }
                else if (Array.IndexOf(SerialModals, bratalinEnum_SerialModal) == -1)
                {
                    listError.Add("委托编号流水号方式设置未能正确识别");
                }
            }
        }
        /// <summary>
        /// 确认报告/样品编号单号设置是OK的
        /// </summary>
        protected virtual void IsSettingOK_Other(List<string> listError)
        {
            // Same pattern as the trust check. Without a CheckClass row, none of the sample or
            // report rules run, but the record and timing checks further down still do.
            if (_dtSettingSampleReportID == null || _dtSettingSampleReportID.Rows.Count == 0)
            {
                listError.Add("报告/样品编号生成方式没有数据");
            }
            else
            {
                // A blank mode and a mode that is not a SerialModal name each get their own
                // message.
                string sampleID_SerialMode = _dtSettingSampleReportID.Rows[0]["SampleID_SerialMode"].ToString();
                if (string.IsNullOrEmpty(sampleID_SerialMode))
                {
                    listError.Add("样品编号流水号方式没有设置");
                }
                else if (Array.IndexOf(SerialModals, sampleID_SerialMode) == -1)
                {
                    listError.Add("样品编号流水号方式设置未能正确识别");
                }
                // Sample IDs must use the serial mode, except in SNG_SYNETIA, which has its own
                // scheme. The exact type is compared, so a subclass of SNG_SYNETIA is held to the
                // base rule.
                if (_dtSettingSampleReportID.Rows[0]["SampleID_Mode"].ToString() != bratalinEnum.SampleIdModal.按流水号.ToString()
                    && GetType() != typeof(SNG_SYNETIA))
                {
                    //该模块暂时没有验证，后续观察验证
                    listError.Add(string.Format("样品编号模式设置:{0} 未能正确识别。"
                        , _dtSettingSampleReportID.Rows[0]["SampleID_Mode"].ToString()));
                }
                string reportID_Mode = _dtSettingSampleReportID.Rows[0]["ReportID_Mode"].ToString();

                // Exact type test again. Under SNG_SYNETIA only ReportIdModal.取样品编号 is accepted as
                // the report mode.
                bool forSNG_SYNETIA = GetType() == typeof(SNG_SYNETIA);
                if (string.IsNullOrEmpty(reportID_Mode))
                {
                    listError.Add("报告编号方式没有设置");
                }
                else
                {
                    if (forSNG_SYNETIA)
                    {
                        if (reportID_Mode != bratalinEnum.ReportIdModal.取样品编号.ToString())
                        {
                            //该模块暂时没有验证，后续观察验证
                            listError.Add($"SNG_SYNETIA 报告编号设置未能正确识别:{reportID_Mode}");
                        }
                    }
                    else
                    {
                        // Outside SNG_SYNETIA, the sample-based report mode is rejected here even
                        // though GetNextReportID can build it. Blank or unknown modes that are
                        // neither value pass this check.
                        if (reportID_Mode == bratalinEnum.ReportIdModal.按流水号.ToString())
                        {
                            // Here a blank ReportID_SerialMode also fails, because an empty string
                            // is never one of the enum names.
                            if (Array.IndexOf(SerialModals, _dtSettingSampleReportID.Rows[0]["ReportID_SerialMode"].ToString()) == -1)
                            {
                                listError.Add("报告编号流水号方式设置未能正确识别");
                            }
                        }
                        else if (reportID_Mode == bratalinEnum.ReportIdModal.取样品编号.ToString())
                        {
                            //该模块暂时没有验证，后续观察验证
                            listError.Add("报告编号设置未能正确识别:" + reportID_Mode);
                        }
                    }
                }
            }
            //先只允许支持委托编号的识别
            if (ApplicationData.IsUsingRecordID)
            {
                // Record settings are checked only while record IDs are enabled. A RecordID_Mode
                // other than 按流水号 needs no serial mode, so it passes with the serial mode left
                // blank.
                if (_dtSettingRecordID == null || _dtSettingRecordID.Rows.Count == 0)
                {
                    listError.Add("记录编号生成方式没有数据");
                }
                else
                {
                    string recordID_SerialMode = _dtSettingRecordID.Rows[0]["RecordID_SerialMode"].ToString();
                    //RecordID_Mode = 使用流水号
                    if (_dtSettingRecordID.Rows[0]["RecordID_Mode"].ToString() == bratalinEnum.RecordIdModal.按流水号.ToString())
                    {
                        if (string.IsNullOrEmpty(recordID_SerialMode))
                        {
                            listError.Add("记录编号流水号方式没有设置");
                        }
                        else if (Array.IndexOf(SerialModals, recordID_SerialMode) == -1)
                        {
                            listError.Add("记录编号流水号方式设置未能正确识别");
                        }
                    }
                }
            }
            //样品领单 或者 接收日期流水号
            if (ApplicationData.IsUsingAccountNumber || ApplicationData.IDSerialDateClassify == IDSerialDateClassifyEnum.TrustDate)
            {
                // With account numbers or trust-date serials, only the enum's default
                // WhenReportIDCreate value is allowed; any other report timing is reported as
                // unsupported.
                var whenReportIDCreate = BRARITOR.Sample.Extend.Extend.WhenReportIDCreate(_zrcode, _fc);
                if (whenReportIDCreate != default(bratalinEnum.WhenReportIDCreate))
                    listError.Add($"很抱歉，不支持的设置，当前报告编号设置了在：{whenReportIDCreate.ToString()}。");
            }
        }
        /// <summary>
        /// 获取委托编号
        /// </summary>
        /// <returns></returns>
        public virtual IdInfo GetNextTrustID()
        {
            // Throws if the trust table has no row, the case IsSettingOK reports first.
            DataRow drSetting = _dtSettingTrustID.Rows[0];//通常一行数据而已

            string TrustID_Prefix = drSetting["TrustID_Prefix"].ToString();
            // The classify prefix fully replaces the configured prefix; the suffix and date part
            // still come from the setting row.
            if (isTrustIDByQualificationClassify)
            {
                //覆盖，资质类型区分时，以匹配的前缀作为委托编号前缀，服务器已复验
                TrustID_Prefix = Config.TrustIDPrfixByQualificationClassify[_qualificationClassify];
            }
            // For example, prefix "T", an empty date part, serial 7 with SerialLength 4 and an
            // empty suffix give "T0007".
            var serialNumber = getNextSerialNumFormat(IDClassifyEnum.TrustID);
            string trustNumber = string.Format("{0}{1}{2}{3}"
                , TrustID_Prefix
                , getYYYYMMDD(IDClassifyEnum.TrustID)
                , serialNumber.Item1
                , drSetting["TrustID_Suffix"].ToString());
            // Carries the finished text, the raw serial to store alongside it for later MAX
            // queries, and the trust share config id, which is 0 when there is no share group.
            return new IdInfo(trustNumber, serialNumber.Item2, shareSerialConfigIdTrustID);
        }
        /// <summary>
        /// 获取样品编号
        /// </summary>
        /// <param name="count">编号数：往往是委托数量</param>
        /// <returns></returns>
        public virtual IdInfo[] GetNextSampleID(int count)
        {
            // The array has count slots. A count of 0 returns an empty array but still runs one
            // serial query.
            IdInfo[] nextSampleID = new IdInfo[count];
            DataRow row = _dtSettingSampleReportID.Rows[0];
            // One serial is fetched for the whole batch. Later IDs are that serial plus i, with no
            // further queries, so none of the batch is stored when the next IDs are fetched.
            Tuple<string, int> serialNumber_Sample = getNextSerialNumFormat(IDClassifyEnum.SampleID);
            if (count == 1)
            {
                string sampleID = string.Format("{0}{1}{2}{3}"
                , row["SampleID_Prefix"].ToString()
                , getYYYYMMDD(IDClassifyEnum.SampleID)
                , serialNumber_Sample.Item1
                , row["SampleID_Suffix"].ToString());
                nextSampleID[0] = new IdInfo(sampleID, serialNumber_Sample.Item2, shareSerialConfigIdSampleID);
            }
            else
            {
                int serialNum = serialNumber_Sample.Item2;
                // The width comes from the first padded string, which is at least SerialLength
                // long. For count 3 starting at 41 with length 4, this gives 0041, 0042 and 0043.
                // PadLeft never trims, so 9999 followed by 10000 grows past the width.
                int len = serialNumber_Sample.Item1.Length;
                for (int i = 0; i < count; i++)
                {
                    string sampleID = string.Format("{0}{1}{2}{3}"
                        , row["SampleID_Prefix"].ToString()
                        , getYYYYMMDD(IDClassifyEnum.SampleID)
                        , serialNum.ToString().PadLeft(len, '0')
                        , row["SampleID_Suffix"].ToString());
                    // The stored serial for slot i is the first serial plus i, the same value
                    // serialNum holds for that slot.
                    nextSampleID[i] = new IdInfo(sampleID, i == 0 ? serialNumber_Sample.Item2 : serialNumber_Sample.Item2 + i, shareSerialConfigIdSampleID);
                    serialNum++;
                }
            }
            return nextSampleID;
        }
        /// <summary>
        /// 获取报告编号
        /// </summary>
        /// <returns></returns>
        public virtual IdInfo GetNextReportID(string sampleID, bratalinEnum.WhenReportIDCreateAction whenReportIDCreateAction)
        {
            // Report numbers are made only at the configured moment. A setting of "0" or blank
            // matches TrustSave, "1" matches TrialSave and "2" matches CheckPass; any other
            // setting or action yields no report number.
            DataRow row = _dtSettingSampleReportID.Rows[0];
            //报告编号创建时机
            canCreateReportID = ((row["whenReportIDCreate"].ToString() == "0" || string.IsNullOrEmpty(row["whenReportIDCreate"].ToString())) && whenReportIDCreateAction == bratalinEnum.WhenReportIDCreateAction.TrustSave)
                || (row["whenReportIDCreate"].ToString() == "1" && whenReportIDCreateAction == bratalinEnum.WhenReportIDCreateAction.TrialSave)
                || (row["whenReportIDCreate"].ToString() == "2" && whenReportIDCreateAction == bratalinEnum.WhenReportIDCreateAction.CheckPass);
            // When creation is not allowed for this action, an empty ID with serial 0 is returned
            // rather than null.
            if (canCreateReportID)
            {
                // A mode whose text contains "样品" wraps the given sample ID in the report prefix
                // and suffix; the serial is 0 because no sequence is consumed.
                if (row["ReportID_Mode"].ToString().Contains("样品"))
                {
                    string reportID = row["ReportID_Prefix"].ToString() + sampleID + row["ReportID_Suffix"].ToString();
                    return new IdInfo(reportID, 0, shareSerialConfigIdReportID);
                }
                else
                {
                    // Otherwise the number is built from its own serial, like the trust and sample
                    // numbers.
                    var serialNumber_Report = getNextSerialNumFormat(IDClassifyEnum.ReportID);
                    string reportID = string.Format("{0}{1}{2}{3}"
                    , row["ReportID_Prefix"].ToString()
                    , getYYYYMMDD(IDClassifyEnum.ReportID)
                    , serialNumber_Report.Item1
                    , row["ReportID_Suffix"].ToString());
                    return new IdInfo(reportID, serialNumber_Report.Item2, shareSerialConfigIdReportID);
                }
            }
            else return new IdInfo("", 0, shareSerialConfigIdReportID);
        }
        /// <summary>
        /// 获取记录编号
        /// </summary>
        /// <returns></returns>
        public virtual IdInfo GetNextRecordID(string sampleID, string reportID, bratalinEnum.WhenRecordIDCreateAction whenRecordIDCreateAction)
        {
            //未启用不生成，进入到这个时可能是为了试试看
            if (!ApplicationData.IsUsingRecordID) return new IdInfo("", 0, 0);
            // The timing columns come from the CheckClass row, while the mode, prefix and suffix
            // come from the RecordIDSetting row, so both tables need a row here.
            DataRow row = _dtSettingSampleReportID.Rows[0];
            DataRow row2 = _dtSettingRecordID.Rows[0];
            //记录编号创建时机
            canCreateRecordID = ((row["whenRecordIDCreate"].ToString() == "0" || string.IsNullOrEmpty(row["whenRecordIDCreate"].ToString())) && whenRecordIDCreateAction == bratalinEnum.WhenRecordIDCreateAction.TrustSave)
                           || (row["whenRecordIDCreate"].ToString() == "1" && whenRecordIDCreateAction == bratalinEnum.WhenRecordIDCreateAction.TrialSave);
            // "0" or blank allows creation on TrustSave and "1" on TrialSave; there is no
            // CheckPass case for records.
            if (canCreateRecordID)
            {
                // The mode text is matched by substring, sample first and then report; any other
                // text uses the record's own serial. Record IDs always carry share config id 0.
                if (row2["RecordID_Mode"].ToString().Contains("样品编号"))
                {
                    string recordID = row2["RecordID_Prefix"].ToString() + sampleID + row2["RecordID_Suffix"].ToString();
                    return new IdInfo(recordID, 0, 0);
                }
                else if (row2["RecordID_Mode"].ToString().Contains("报告编号"))
                {
                    string recordID = row2["RecordID_Prefix"].ToString() + reportID + row2["RecordID_Suffix"].ToString();
                    return new IdInfo(recordID, 0, 0);
                }
                else
                {
                    //否则为使用流水号
                    var serialNumber_Record = getNextSerialNumFormat(IDClassifyEnum.RecordID);
                    string recordID = string.Format("{0}{1}{2}{3}"
                                , row2["RecordID_Prefix"].ToString()
                                , getYYYYMMDD(IDClassifyEnum.RecordID)
                                , serialNumber_Record.Item1
                                , row2["RecordID_Suffix"].ToString());
                    return new IdInfo(recordID, serialNumber_Record.Item2, 0);
                }
            }
            else return new IdInfo("", 0, 0);
        }
        /// <summary>
        /// 重置重新启动流水号（次方法已废弃，使用 GetResetRestartSerial 获取重置重新启动流水号的sql，然后合并在一起业务处理）
        /// </summary>
        [Obsolete("请调用 GetResetRestartSerial", false)]
        public bool ResetRestartSerial(bool trustID, bool sampleID, bool reportID, bool recordID)
        {
            // Builds the same statements as GetResetRestartSerial but runs them immediately in one
            // ExecuteSqlTran call.
            List<string> lstSql = new List<string>();
            if (trustID)
            {
                // Clears the flag only where it is still 1. The ZRCode filter uses "All" when
                // trust IDs are not kept per code, the same row getSettingInfo reads.
                lstSql.Add($@"UPDATE T_CK_TrustIDSetting SET RestartSerialTrustID=0 WHERE RestartSerialTrustID=1 AND FC='{escapeSqlText(_fc)}' AND ZRCode='{escapeSqlText(ApplicationData.IsTrustIDByZrCode ? _zrcode : "All")}'");
            }
            if (sampleID)
            {
                // The sample restart flag is cleared for this code and for every other code in its
                // share group, because they draw from one sequence.
                lstSql.Add($@"UPDATE T_CK_CheckClass SET RestartSerialSampleID=0 WHERE ZrCode='{escapeSqlText(_zrcode)}' AND RestartSerialSampleID=1 AND IsDel=0 AND FC='{escapeSqlText(_fc)}'");
                if (listShareSerialItems_SampleID != null && listShareSerialItems_SampleID.Length > 0)
                {
                    foreach (string code in listShareSerialItems_SampleID)
                    {
                        if (code == _zrcode)
                        {
                            continue;
                        }
                        lstSql.Add($@"UPDATE T_CK_CheckClass SET RestartSerialSampleID=0 WHERE ZrCode='{escapeSqlText(code)}' AND RestartSerialSampleID=1 AND IsDel=0 AND FC='{escapeSqlText(_fc)}'");
                    }
                }
            }
            // Included only when the last GetNextReportID call allowed creation; the record branch
            // below uses canCreateRecordID the same way.
            if (reportID && canCreateReportID)
            {
                lstSql.Add($@"UPDATE T_CK_CheckClass SET RestartSerialReportID=0 WHERE ZrCode='{escapeSqlText(_zrcode)}' AND RestartSerialReportID=1 AND IsDel=0 AND FC='{escapeSqlText(_fc)}'");
                if (listShareSerialItems_ReportID != null && listShareSerialItems_ReportID.Length > 0)
                {
                    foreach (string code in listShareSerialItems_ReportID)
                    {
                        if (code == _zrcode)
                        {
                            continue;
                        }
                        lstSql.Add($@"UPDATE T_CK_CheckClass SET RestartSerialReportID=0 WHERE ZrCode='{escapeSqlText(code)}' AND RestartSerialReportID=1 AND IsDel=0 AND FC='{escapeSqlText(_fc)}'");
                    }
                }
            }
            if (recordID && canCreateRecordID)
            {
                lstSql.Add($@"UPDATE T_CK_RecordIDSetting SET RestartSerialRecordID=0 WHERE ZrCode='{escapeSqlText(_zrcode)}' AND RestartSerialRecordID=1 AND IsDel=0 AND FC='{escapeSqlText(_fc)}'");
            }
            // Success is judged by comparing the result of ExecuteSqlTran with the number of
            // statements built.
            return SQLObbeVik.ExecuteSqlTran(lstSql) == lstSql.Count;
        }

        /// <summary>
        /// 重置重新启动流水号
        /// </summary>
        /// <param name="trustID">包含委托编号</param>
        /// <param name="sampleID">包含样品编号</param>
        /// <param name="reportID">包含报告编号</param>
        /// <param name="recordID">包含记录编号</param>
        public List<string> GetResetRestartSerial(bool trustID, bool sampleID, bool reportID, bool recordID)
        {
            // Nothing runs here. The statements go back to the caller to be run together with its
            // own statements; the content and conditions match ResetRestartSerial.
            List<string> lstSql = new List<string>();
            if (trustID)
            {
                lstSql.Add($@"UPDATE T_CK_TrustIDSetting SET RestartSerialTrustID=0 WHERE RestartSerialTrustID=1 AND FC='{escapeSqlText(_fc)}' AND ZRCode='{escapeSqlText(ApplicationData.IsTrustIDByZrCode ? _zrcode : "All")}'");
            }
            if (sampleID)
            {
                lstSql.Add($@"UPDATE T_CK_CheckClass SET RestartSerialSampleID=0 WHERE ZrCode='{escapeSqlText(_zrcode)}' AND RestartSerialSampleID=1 AND IsDel=0 AND FC='{escapeSqlText(_fc)}'");
                if (listShareSerialItems_SampleID != null && listShareSerialItems_SampleID.Length > 0)
                {
                    foreach (string code in listShareSerialItems_SampleID)
                    {
                        if (code == _zrcode)
                        {
                            continue;
                        }
                        lstSql.Add($@"UPDATE T_CK_CheckClass SET RestartSerialSampleID=0 WHERE ZrCode='{escapeSqlText(code)}' AND RestartSerialSampleID=1 AND IsDel=0 AND FC='{escapeSqlText(_fc)}'");
                    }
                }
            }
            // Depends on canCreateReportID from an earlier GetNextReportID call in this instance.
            if (reportID && canCreateReportID)
            {
                lstSql.Add($@"UPDATE T_CK_CheckClass SET RestartSerialReportID=0 WHERE ZrCode='{escapeSqlText(_zrcode)}' AND RestartSerialReportID=1 AND IsDel=0 AND FC='{escapeSqlText(_fc)}'");
                if (listShareSerialItems_ReportID != null && listShareSerialItems_ReportID.Length > 0)
                {
                    foreach (string code in listShareSerialItems_ReportID)
                    {
                        if (code == _zrcode)
                        {
                            continue;
                        }
                        lstSql.Add($@"UPDATE T_CK_CheckClass SET RestartSerialReportID=0 WHERE ZrCode='{escapeSqlText(code)}' AND RestartSerialReportID=1 AND IsDel=0 AND FC='{escapeSqlText(_fc)}'");
                    }
                }
            }
            if (recordID && canCreateRecordID)
            {
                lstSql.Add($@"UPDATE T_CK_RecordIDSetting SET RestartSerialRecordID=0 WHERE ZrCode='{escapeSqlText(_zrcode)}' AND RestartSerialRecordID=1 AND IsDel=0 AND FC='{escapeSqlText(_fc)}'");
            }
            return lstSql;
        }
        /// <summary>
        /// Private copy of SetDone, called by IsSettingOK when the settings fail.
        /// </summary>
        private void setDone()
        {
            //释放
            SQLObbeVik.ExecuteSql($@"Exec p_bratalin_getTSRLockStatus_Done {operateID}");
        }
        /// <summary>
        /// Returns the done statement instead of running it, so a caller can batch it with other
        /// work.
        /// </summary>
        public List<string> GetDoneSqls()
        {
            var returnVal = new List<string>();
            //释放
            returnVal.Add($@"Exec p_bratalin_getTSRLockStatus_Done {operateID}");
            return returnVal;
        }
        public void SetDone()
        {
            //释放
            SQLObbeVik.ExecuteSql($@"Exec p_bratalin_getTSRLockStatus_Done {operateID}");
        }
        public int GetOperateID()
        {
            return operateID;
        }
        /// <summary>
        /// 是否重新启动流水号
        /// </summary>
        public bool IsRestartSerial
        {
            get { return isRestartSerial; }
        }
        /// <summary>
        /// 获取同客户委托编号的最大流水号
        /// </summary>
        public Tuple<int, int, int> GetMaxTRRIDSerialNumWhenSameTrust(string trustID)
        {
            // Each value stays 0 when its MAX query returns nothing, and a message is written in
            // that case.
            int trustSerialNum = 0;
            int reportSerialNum = 0;
            int recordSerialNum = 0;
            //TrustIDSerialNumStatus=1 才将流水号参与当前模式流水号取值的规则判定
            //QualificationClassify 资质分类 与当前资质分类相同时，才参与计算
            string strSql0 = $"SELECT MAX(TrustIDSerialNum) FROM T_CK_CheckCommonInfo WHERE {GetQueryMaxSerialNumberWhere(IDClassifyEnum.TrustID, _trustIDSerialModal)} {(ApplicationData.IsTrustIDByZrCode ? $" AND ZrCode='{escapeSqlText(_zrcode)}'" : "")} AND TrustIDSerialNumStatus=1{(isTrustIDByQualificationClassify ? $" AND 资质类型='{escapeSqlText(_qualificationClassify)}'" : "")}";
            string maxTrustSerial = SQLObbeVik.GetSingle(strSql0).ObjectToString();
            if (string.IsNullOrEmpty(maxTrustSerial))
            {
                File.WriteLine("取委托编号流水号有误");
            }
            else
            {
                trustSerialNum = maxTrustSerial.ObjectToInt();
            }
            // Report and record maxima are always limited to this business code.
            string strSql1 = $"SELECT MAX(ReportIDSerialNum) FROM T_CK_CheckCommonInfo WHERE {GetQueryMaxSerialNumberWhere(IDClassifyEnum.ReportID, _reportIDSerialModal)} AND ZrCode='{escapeSqlText(_zrcode)}' AND ReportIDSerialNumStatus=1";
            string maxReportSerial = SQLObbeVik.GetSingle(strSql1).ObjectToString();
            if (string.IsNullOrEmpty(maxReportSerial))
            {
                File.WriteLine("取报告编号流水号有误");
            }
            else
            {
                reportSerialNum = maxReportSerial.ObjectToInt();
            }
            string strSql2 = $"SELECT MAX(RecordIDSerialNum)  FROM T_CK_CheckCommonInfo WHERE {GetQueryMaxSerialNumberWhere(IDClassifyEnum.RecordID, _recordIDSerialModal)} AND ZrCode='{escapeSqlText(_zrcode)}' AND RecordIDSerialNumStatus=1";
            string maxRecordSerial = SQLObbeVik.GetSingle(strSql2).ObjectToString();
            if (string.IsNullOrEmpty(maxRecordSerial))
            {
                File.WriteLine("取记录编号流水号有误");
            }
            else
            {
                recordSerialNum = maxRecordSerial.ObjectToInt();
            }
            return new Tuple<int, int, int>(trustSerialNum, reportSerialNum, recordSerialNum);
        }
        /// <summary>
        /// 获取样品编号的模式（复制于zrapplicationDll域存在相同方法）
        /// </summary>
        /// <returns></returns>
        public bratalinEnum.SampleIdModal GetSampleIdModal()
        {
            // A blank mode means 按流水号. Other text goes to Enum.Parse, which throws
            // ArgumentException when the text is not a SampleIdModal name.
            if (_dtSettingSampleReportID.Rows[0]["SampleID_Mode"].ToString().IsBlank()) return bratalinEnum.SampleIdModal.按流水号;
            else return (bratalinEnum.SampleIdModal)Enum.Parse(typeof(bratalinEnum.SampleIdModal), _dtSettingSampleReportID.Rows[0]["SampleID_Mode"].ToString());
        }
        /// <summary>
        /// 获取报告编号的模式
        /// </summary>
        /// <returns></returns>
        public bratalinEnum.ReportIdModal GetReportIdModal()
        {
            // Same rule for the report mode: blank means 按流水号, and unknown text throws.
            if (_dtSettingSampleReportID.Rows[0]["ReportID_Mode"].ToString().IsBlank()) return bratalinEnum.ReportIdModal.按流水号;
            else return (bratalinEnum.ReportIdModal)Enum.Parse(typeof(bratalinEnum.ReportIdModal), _dtSettingSampleReportID.Rows[0]["ReportID_Mode"].ToString());
        }
        /// <summary>
        /// Called only from IsSettingOK after the checks pass, so the Enum.Parse calls in
        /// getSerialModal see validated text.
        /// </summary>
        private void init()
        {
            getSerialModal();
        }
        //获取流水号设置的子集
        private void getSerialModal()
        {
            // The trust mode is parsed without a second check because IsSettingOK has already
            // validated it.
            _trustIDSerialModal = (bratalinEnum.SerialModal)Enum.Parse(typeof(bratalinEnum.SerialModal), _dtSettingTrustID.Rows[0]["TrustID_SerialMode"].ToString());
            // The sample mode is parsed only when sample IDs use serials; otherwise the field
            // keeps its default.
            if (GetSampleIdModal() == bratalinEnum.SampleIdModal.按流水号)
            {
                _sampleIDSerialModal = (bratalinEnum.SerialModal)Enum.Parse(typeof(bratalinEnum.SerialModal), _dtSettingSampleReportID.Rows[0]["SampleID_SerialMode"].ToString());
            }
            // A blank report serial mode falls back to 逐年流水, the yearly window.
            if (!string.IsNullOrEmpty(_dtSettingSampleReportID.Rows[0]["ReportID_SerialMode"].ToString()))
            {
                _reportIDSerialModal = (bratalinEnum.SerialModal)Enum.Parse(typeof(bratalinEnum.SerialModal), _dtSettingSampleReportID.Rows[0]["ReportID_SerialMode"].ToString());
            }
            else
            {
                _reportIDSerialModal = bratalinEnum.SerialModal.逐年流水;
            }
            // Record modes are parsed only when record IDs are enabled, also falling back to 逐年流水
            // when blank.
            if (ApplicationData.IsUsingRecordID)
            {
                if (!string.IsNullOrEmpty(_dtSettingRecordID.Rows[0]["RecordID_SerialMode"].ToString()))
                {
                    _recordIDSerialModal = (bratalinEnum.SerialModal)Enum.Parse(typeof(bratalinEnum.SerialModal), _dtSettingRecordID.Rows[0]["RecordID_SerialMode"].ToString());
                }
                else
                {
                    _recordIDSerialModal = bratalinEnum.SerialModal.逐年流水;
                }
            }
        }
        /// <summary>
        /// Config ids from T_CK_ShareSerialConfig. A value of 0 means no share group, which turns
        /// off the config-id filter in the serial queries.
        /// </summary>
        protected long shareSerialConfigIdSampleID = 0;
        protected long shareSerialConfigIdReportID = 0;
        protected long shareSerialConfigIdTrustID = 0;
        private void getShareSerialItems()
        {
            //系统启动模块
            string strSqlOtherSampleID = $"SELECT ShareSerialItems,Classify,ConfigId FROM T_CK_ShareSerialConfig WHERE IsDel=0 AND FC='{escapeSqlText(_fc)}' AND (','+ShareSerialItems+',' LIKE '%,{escapeSqlText(_zrcode)},%')";
            var tbSampleIDSerial = SQLObbeVik.QueryTable(strSqlOtherSampleID);
            // With no rows, the arrays stay null and the config ids stay 0.
            if (tbSampleIDSerial == null || tbSampleIDSerial.Rows.Count == 0) return;
            // Only the first row of each Classify is used when several match.
            DataRow[] rows3 = tbSampleIDSerial.Select("Classify='样品编号'");
            if (rows3.Length > 0)
            {
                listShareSerialItems_SampleID = rows3[0]["ShareSerialItems"].ToString().Split(',');
                shareSerialConfigIdSampleID = rows3[0]["ConfigId"].ToString().CastTo<long>();
            }
            DataRow[] rows4 = tbSampleIDSerial.Select("Classify='报告编号'");
            if (rows4.Length > 0)
            {
                listShareSerialItems_ReportID = rows4[0]["ShareSerialItems"].ToString().Split(',');
                shareSerialConfigIdReportID = rows4[0]["ConfigId"].ToString().CastTo<long>();
            }
            DataRow[] rows1 = tbSampleIDSerial.Select("Classify='委托编号'");
            if (rows1.Length > 0)
            {
                listShareSerialItems_TrustID = rows1[0]["ShareSerialItems"].ToString().Split(',');
                shareSerialConfigIdTrustID = rows1[0]["ConfigId"].ToString().CastTo<long>();
            }
        }
        //SQL 字符串常量中的单引号转义
        private static string escapeSqlText(string value)
        {
            // Doubles single quotes so a value stays inside its quoted SQL literal; null passes
            // through as null.
            return value?.Replace("'", "''");
        }
        //获取委托编号和报告编号设置
        private void getSettingInfo()
        {
            // CheckClass holds the sample and report settings together, which is why both ID types
            // read the same table.
            string strSql = $"SELECT * FROM T_CK_CheckClass WHERE IsDel=0 AND ZRCode='{escapeSqlText(_zrcode)}' AND FC='{escapeSqlText(_fc)}'";
            _dtSettingSampleReportID = SQLObbeVik.QueryTable(strSql);
            // When trust IDs are not per code, the row whose ZrCode is "All" is used, and TOP 1
            // limits it to one row.
            string strSql3 = $"SELECT TOP 1 * FROM T_CK_TrustIDSetting WHERE IsDel=0 AND ZrCode='{escapeSqlText(ApplicationData.IsTrustIDByZrCode ? _zrcode : "All")}' AND FC='{escapeSqlText(_fc)}'";
            _dtSettingTrustID = SQLObbeVik.QueryTable(strSql3);
            string strSql4 = $"SELECT * FROM T_CK_RecordIDSetting WHERE IsDel=0 AND ZRCode='{escapeSqlText(_zrcode)}' AND FC='{escapeSqlText(_fc)}'";
            _dtSettingRecordID = SQLObbeVik.QueryTable(strSql4);
        }
        //获取下一个流水号和设置的长度
        private Tuple<string, int> getNextSerialNumFormat(IDClassifyEnum st)
        {
            // The setting row depends on st: the trust table, the record table, or the CheckClass
            // table for sample and report.
            DataRow dr;
            if (st == IDClassifyEnum.TrustID)
            {
                dr = _dtSettingTrustID.Rows[0];
            }
            else if (st == IDClassifyEnum.RecordID)
            {
                dr = _dtSettingRecordID.Rows[0];
            }
            else
            {
                dr = _dtSettingSampleReportID.Rows[0];
            }
            int serialNum;
            // Column names are built from the enum name. For example, st = SampleID reads
            // RestartSerialSampleID, SampleID_Start and SampleID_SerialLength, so the enum names
            // must match the column names.
            if (dr[$"RestartSerial{st}"].ObjectToBool())
            {
                isRestartSerial = true;
                serialNum = dr[$"{st}_Start"].ObjectToInt();
            }
            else
            {
                serialNum = getNextSerialNum(st);
            }
            int serialLength = dr[$"{st}_SerialLength"].ObjectToInt();
            // For example, serial 7 with length 4 gives "0007". A length of 0 or less leaves "7"
            // unpadded, and a longer serial is never cut.
            return new Tuple<string, int>(serialNum.ToString().PadLeft(serialLength, '0'), serialNum);
        }
        //获取下一个流水号
        private int getNextSerialNum(IDClassifyEnum st)
        {
            // Each branch uses the mode that getSerialModal parsed; an unknown st gets serial 1.
            switch (st)
            {
                case IDClassifyEnum.TrustID: return getNextSerialNumForTrustID(_trustIDSerialModal);
                case IDClassifyEnum.SampleID: return getNextSerialNumForSampleOrReportID(IDClassifyEnum.SampleID, _sampleIDSerialModal);
                case IDClassifyEnum.ReportID: return getNextSerialNumForSampleOrReportID(IDClassifyEnum.ReportID, _reportIDSerialModal);
                case IDClassifyEnum.RecordID: return getNextSerialNumForRecordID(_recordIDSerialModal);
                default: return 1;
            }
        }
        /// <summary>
        /// 是否存在编号共享设置
        /// </summary>
        /// <param name="st"></param>
        /// <param name="configId"></param>
        /// <returns></returns>
        bool existsShareSerialConfigId4STRID(IDClassifyEnum st, long configId)
        {
            // True when any non-deleted row in this FC already carries the config id. Only then do
            // the generators filter by config id; otherwise they filter by the list of codes.
            if (st == IDClassifyEnum.SampleID || st == IDClassifyEnum.TrustID || st == IDClassifyEnum.ReportID)
            {
                //避免复杂，这个简单算了，从prgDal版本复制过来，信任config赋值的逻辑
                return SQLObbeVik.DataExists("T_CK_CheckCommonInfo", $"IsDel=0 AND FC='{escapeSqlText(_fc)}' AND ShareSerialConfigId{st}={configId}");
            }
            return false;
        }
        //获取下个样品编号和报告编号的流水号，用于样品领单模式
        private int getNextSerialNumForSampleOrReportID(IDClassifyEnum st, bratalinEnum.SerialModal serialModal)
        {
            //重置范围
            string where = GetQueryMaxSerialNumberWhere(st, serialModal);
            // Builds a CTE with one MAX per code, then takes MAX plus one over all of them. For
            // example, a max of 12 here and 15 in a partner code give 16. SQL MAX skips NULLs, and
            // when no row exists at all the result is NULL, which becomes 1.
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("WITH TEMP AS (");
            if (st == IDClassifyEnum.SampleID)
            {
                // With a usable config id, one filtered MAX replaces the UNION ALL over the share
                // codes.
                bool hasSomeConfigId = shareSerialConfigIdSampleID > 0 && existsShareSerialConfigId4STRID(st, shareSerialConfigIdSampleID);
                if (hasSomeConfigId)
                {
                    //条件：IsDel,FC,ZRCode,ShareSerialConfigIdSampleID
                    sbSql.Append($"SELECT MAX({st}SerialNum) MaxSerialNum FROM T_CK_CheckCommonInfo WHERE {where} AND ShareSerialConfigId{st}='{shareSerialConfigIdSampleID}' AND SampleIDSerialNumStatus=1");
                }
                else
                {
                    sbSql.Append($"SELECT MAX({st}SerialNum) MaxSerialNum FROM T_CK_CheckCommonInfo WHERE {where} AND ZRCode='{escapeSqlText(_zrcode)}' AND SampleIDSerialNumStatus=1");
                    if (listShareSerialItems_SampleID != null && listShareSerialItems_SampleID.Length > 0)
                    {
                        foreach (string code in listShareSerialItems_SampleID)
                        {
                            if (code == _zrcode)
                            {
                                continue;
                            }
                            sbSql.Append($" UNION ALL SELECT MAX({st}SerialNum) MaxSerialNum FROM T_CK_CheckCommonInfo  WHERE {where} AND ZRCode='{escapeSqlText(code)}' AND SampleIDSerialNumStatus=1 ");
                        }
                    }
                }
            }
            else if (st == IDClassifyEnum.ReportID)
            {
                bool hasSomeConfigId = shareSerialConfigIdReportID > 0 && existsShareSerialConfigId4STRID(st, shareSerialConfigIdReportID);
                if (hasSomeConfigId)
                {
                    // Report queries also require a non-empty ReportID, so rows without a report
                    // number never count toward the maximum.
                    sbSql.Append($"SELECT MAX({st}SerialNum) MaxSerialNum FROM T_CK_CheckCommonInfo WHERE {where} AND ShareSerialConfigId{st}='{shareSerialConfigIdReportID}' AND ReportIDSerialNumStatus=1 AND LEN({st})>0");
                }
                else
                {
                    sbSql.Append($"SELECT MAX({st}SerialNum) MaxSerialNum FROM T_CK_CheckCommonInfo WHERE {where} AND ZRCode='{escapeSqlText(_zrcode)}' AND ReportIDSerialNumStatus=1 AND LEN({st})>0");
                    if (listShareSerialItems_ReportID != null && listShareSerialItems_ReportID.Length > 0)
                    {
                        foreach (string code in listShareSerialItems_ReportID)
                        {
                            if (code == _zrcode)
                            {
                                continue;
                            }
                            sbSql.Append($" UNION ALL SELECT MAX({st}SerialNum) MaxSerialNum FROM T_CK_CheckCommonInfo WHERE {where} AND ZRCode='{escapeSqlText(code)}' AND ReportIDSerialNumStatus=1 AND LEN({st})>0");
                        }
                    }
                }
            }
            else if (st == IDClassifyEnum.RecordID)
            {
                sbSql.Append($"SELECT MAX({st}SerialNum) MaxSerialNum FROM T_CK_CheckCommonInfo WHERE {where} AND ZRCode='{escapeSqlText(_zrcode)}' AND RecordIDSerialNumStatus=1 AND LEN({st})>0");
            }
            // The outer MAX plus one turns the per-code maxima into the next serial.
            sbSql.Append(" ) SELECT MAX(MaxSerialNum)+1 MaxSerialNum FROM TEMP");
            // The finished query is written via File.WriteLine before it runs.
            File.WriteLine(MarkEnum.commonSql, sbSql.ToString());
            string maxSerialNumber = SQLObbeVik.GetSingle(sbSql.ToString()).ObjectToString();
            return string.IsNullOrEmpty(maxSerialNumber) ? 1 : maxSerialNumber.ObjectToInt();
        }
        /// <summary>
        /// 获取下个流水号查询的where条件
        /// </summary>
        /// <returns></returns>
        protected virtual string GetQueryMaxSerialNumberWhere(IDClassifyEnum st, bratalinEnum.SerialModal serialModal)
        {
            // The date field is TrustDate when serials follow the trust date,
            // CreateDateTimeForReportID for reports, and CreateDateTime otherwise.
            DateTime dt = _serialDateTime;
            string year = null;
            string timeField = null;//bug此处对采用样品领单模式，会需要查询当前状态是技术员检测中的样品，读取到同日月年的样品编号
            if (ApplicationData.IDSerialDateClassify == IDSerialDateClassifyEnum.TrustDate)
            {
                //若采用样品领单 或 接收日期流水号，就会存在这样的需求，（年月日的语义和领样、接收档的日期相关）
                //此处不存在领样时间，有需要时参考 Extend.Extend.GetUsedQuerySoon 中的领样时间字段
                timeField = "TrustDate";
            }
            else if (st == IDClassifyEnum.ReportID)
            {
                timeField = "CreateDateTimeForReportID";
            }
            else
            {
                timeField = "CreateDateTime";
            }
            // 逐年流水 bounds the window from January 1 of this year to January 1 of next year, and
            // 逐月流水 from the first of this month to the first of the next, with AddMonths rolling
            // December over into the next January. 逐日流水 uses ToZrDateTime0Hour and
            // ToZrDateTime23Hour. Any other mode adds no date bound, so its sequence never
            // restarts by date.
            if (serialModal == bratalinEnum.SerialModal.逐年流水)
            {
                year = $" AND {timeField}>='{new DateTime(dt.Year, 1, 1).ToZrDateTimeAndSecond()}' AND {timeField}<'{new DateTime(dt.Year + 1, 1, 1).ToZrDateTimeAndSecond()}'";
            }
            else if (serialModal == bratalinEnum.SerialModal.逐月流水)
            {
                year = $" AND {timeField}>='{new DateTime(dt.Year, dt.Month, 1).ToZrDateTimeAndSecond()}' AND {timeField}<'{new DateTime(dt.Year, dt.Month, 1).AddMonths(1).ToZrDateTimeAndSecond()}'";
            }
            else if (serialModal == bratalinEnum.SerialModal.逐日流水)
            {
                year = $" AND {timeField}>='{dt.ToZrDateTime0Hour()}' AND {timeField}<'{dt.ToZrDateTime23Hour()}'";
            }
            StringBuilder sbWhere = new StringBuilder();
            // These fixed filters apply to every MAX query, so only automatic, non-deleted rows of
            // this FC with the listed DataSource values are counted.
            sbWhere.Append(" IsManualCode=0 AND IsDel=0 AND BranchReportTrunkSampleID IS NULL AND TrustTag>0").Append(" AND DataSource IN(0,3)").AppendFormat(" AND FC='{0}'", escapeSqlText(_fc));
            sbWhere.Append(year);
            return sbWhere.ToString();
        }
        //获取下个委托编号的流水号
        private int getNextSerialNumForTrustID(bratalinEnum.SerialModal serialModal)
        {
            // The query returns MAX plus one directly.
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append($@"SELECT MAX(TrustIDSerialNum)+1 FROM T_CK_CheckCommonInfo WHERE ");
            sbSql.Append(GetQueryMaxSerialNumberWhere(IDClassifyEnum.TrustID, serialModal));
            // When trust IDs are not per code, no code filter is added, so every code in the FC
            // shares one trust sequence.
            if (ApplicationData.IsTrustIDByZrCode)
            {
                if (listShareSerialItems_TrustID != null && listShareSerialItems_TrustID.Length > 0)
                {
                    bool hasSomeConfigId = shareSerialConfigIdTrustID > 0 && existsShareSerialConfigId4STRID(IDClassifyEnum.TrustID, shareSerialConfigIdTrustID);
                    if (hasSomeConfigId)
                    {
                        sbSql.AppendFormat(" AND ShareSerialConfigIdTrustID={0}", shareSerialConfigIdTrustID);
                    }
                    else
                    {
                        // The IN list is the share group, which already contains this code.
                        sbSql.AppendFormat(" AND ZrCode IN ('{0}')", string.Join("','", listShareSerialItems_TrustID.Select(escapeSqlText)));
                    }
                }
                else
                {
                    sbSql.Append($" AND ZrCode='{escapeSqlText(_zrcode)}'");
                }
            }
            // A per-classify filter, so each qualification classify keeps its own trust sequence.
            if (isTrustIDByQualificationClassify)
            {
                //资质类型，使用未参数化的拼接，考虑这个没有可能收到sql注入攻击
                sbSql.Append($" AND 资质类型='{escapeSqlText(_qualificationClassify)}'");
            }
            sbSql.Append(" AND TrustIDSerialNumStatus=1");
            File.WriteLine(MarkEnum.trustIDSql, sbSql.ToString());
            string maxSerialNumber = SQLObbeVik.GetSingle(sbSql.ToString()).ObjectToString();
            // NULL means no earlier row exists in the window, so the sequence starts at 1.
            return string.IsNullOrEmpty(maxSerialNumber) ? 1 : maxSerialNumber.ObjectToInt();
        }
        //获取下个记录编号的流水号
        private int getNextSerialNumForRecordID(bratalinEnum.SerialModal serialModal)
        {
            //考虑到同单号可以分散记录，此处的where就不需要加上配置的单号条件
            string where = GetQueryMaxSerialNumberWhere(IDClassifyEnum.RecordID, serialModal);
            // Record serials are counted per code only, with no share group or config-id filter.
            string maxSerialNumber = SQLObbeVik.GetSingle($@"SELECT MAX(RecordIDSerialNum)+1 FROM T_CK_CheckCommonInfo WHERE {where} AND ZrCode='{escapeSqlText(_zrcode)}' AND RecordIDSerialNumStatus=1 ").ObjectToString();
            return string.IsNullOrEmpty(maxSerialNumber) ? 1 : maxSerialNumber.ObjectToInt();
        }
        /// <summary>
        /// 获取填充的年月日字符串
        /// </summary>
        /// <returns></returns>
        private string getYYYYMMDD(IDClassifyEnum st)
        {
            // funcR builds the date part. Each of year, MM and dd is added only when its flag is
            // "1" or "true" in any letter case. The year uses yearLen 'y' characters, so a blank
            // length gives "yyyy" and "2" gives "yy". The three divisions are appended whether or
            // not their parts are on.
            Func<string, string, string, string, string, string, string, string> funcR = (haveYear, yearLen, division1, haveMonth, division2, haveDay, division3) =>
            {
                StringBuilder sbYYYYMMDD = new StringBuilder(20);
                if (haveYear.ToLower() == "true" || haveYear == "1")
                {
                    string formatYear = "y";
                    if (string.IsNullOrEmpty(yearLen)) yearLen = "4";
                    formatYear = formatYear.PadLeft(Convert.ToInt32(yearLen), 'y');
                    sbYYYYMMDD.Append(_serialDateTime.ToString(formatYear));
                }
                sbYYYYMMDD.Append(division1);
                if (haveMonth.ToLower() == "true" || haveMonth == "1")
                {
                    sbYYYYMMDD.Append(_serialDateTime.ToString("MM"));
                }
                sbYYYYMMDD.Append(division2);
                if (haveDay.ToLower() == "true" || haveDay == "1")
                {
                    sbYYYYMMDD.Append(_serialDateTime.ToString("dd"));
                }
                sbYYYYMMDD.Append(division3);
                return sbYYYYMMDD.ToString();
            };
            DataRow row = null;

            switch (st)
            {
                case IDClassifyEnum.SampleID: row = _dtSettingSampleReportID.Rows[0]; break;
                case IDClassifyEnum.ReportID: row = _dtSettingSampleReportID.Rows[0]; break;
                case IDClassifyEnum.TrustID: row = _dtSettingTrustID.Rows[0]; break;
                case IDClassifyEnum.RecordID: row = _dtSettingRecordID.Rows[0]; break;
                default: break;
            }
            // row stays null only for an st with no setting table; the date part is then empty
            // instead of an error.
            if (row == null) return "";//存在一些测试的类,所以这里不用报错了
            // Column names come from st, for example ReportID_HaveYear and ReportID_Division1.
            return funcR(row[$"{st}_HaveYear"].ToString(), row[$"{st}_YearLength"].ToString(), row[$"{st}_Division1"].ToString()
                , row[$"{st}_HaveMonth"].ToString(), row[$"{st}_Division2"].ToString(), row[$"{st}_HaveDay"].ToString(), row[$"{st}_Division3"].ToString());
        }
    }
}

/*
 * Loads the application's runtime settings into shared static state, then writes a diagnostic dump
 * of that state to the log. Construction runs startInit, which times and calls init before
 * building the dump, so the logged values are the ones init has just assigned. init reads the
 * whole configuration set for FC1 once into configs and derives nearly every setting from it; the
 * exceptions are a few direct lookups, a table-existence check and the QR logo query. Results land
 * in static fields of ApplicationData, Report, JalleLor and the SQL log helper, and other code
 * reads them later. The dump walks the static fields of ApplicationData and Report by reflection
 * and then adds the sample file table.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using ZrApplicationMap;
using BRARITOR.Model;
using BRARITOR.Model.Enums;
using BRARITOR.SystemExtendFunction;
using ZrSystemSet;
using BRARITOR.DB.ExSqlLog;
using ZrWebApi;
using ZR.Runtime;
using System.IO;
using System.Linq;
using static ZrApplicationMap.ApplicationData;

namespace PelraNo.Initialize
{
    /// <summary>
    /// Has no state of its own; creating an instance runs the whole load and log sequence, so each
    /// new instance repeats the reads and reassigns the shared fields.
    /// </summary>
    public class InitSystemConfig
    {
        public InitSystemConfig()
        {
            // Loading runs inside the constructor, so an exception from a configuration read or
            // database call surfaces from new InitSystemConfig().
            startInit();
        }

        /// <summary>
        /// Builds one text block and writes it with a single log call at the end. The stopwatch
        /// keeps running throughout, so the first elapsed figure covers init alone and the final
        /// one also includes the reflection dump.
        /// </summary>
        private void startInit()
        {
            var stopWatch = new Stopwatch();
            stopWatch.Start();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("InitSystemConfig begin:");
            // init must run before the dump below, because the dump reads the fields it assigns.
            init();
            sb.AppendLine($"初始化耗时：{stopWatch.ElapsedMilliseconds} ms");
            sb.AppendFormat("ZrApplicationMap.ApplicationData.ObbeVikOpenMode:{0}.", ObbeVikOpenMode)
                .AppendFormat("Application.StartupPath:{0}.", Application.StartupPath)
                .AppendFormat("ZrApplicationMap.ApplicationData.StartupPath:{0}.", StartupPath)
                .AppendFormat("FC:{0}.", FC1)
                .AppendFormat("URL_ZrOPM:{0}.", URL_ZrOPM)
                .AppendFormat("PdfProcessAssembly:{0}.", UserConfig.PdfProcessAssembly)
                .AppendFormat("InitSystemConfig end.");
            // Maps each of the two holder types to all of its static fields, both public and
            // non-public; instance fields are not listed.
            var dict = new Dictionary<Type, FieldInfo[]>();
            var fieldType = typeof(ApplicationData);
            var fieldType2 = typeof(Report);
            dict.Add(fieldType,
                    fieldType.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic));
            dict.Add(fieldType2,
                        fieldType2.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic));
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // 显示所有静态字段的值（C#反射实现）
            foreach (var varDict in dict)
            {
                foreach (var field in varDict.Value)
                {
                    // The CLR type name without its namespace decides how a value is printed. A
                    // string field gives "String" and an int gives "Int32", while enums, images
                    // and nullable types such as int? (which reports "Nullable`1") fall to the
                    // last branch.
                    string typeName = field.FieldType.UnderlyingSystemType.Name;
                    if (!dic.ContainsKey(typeName))
                        dic.Add(typeName, field.Name);
                    // The name test runs before the type test, so any field whose name contains
                    // PassWord in any letter case, such as AppendixDocumentFtpPassWord, is masked
                    // whatever its type.
                    if (field.Name.IndexOf("PassWord", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        sb.AppendLine($"{field.Name}=******");
                    }
                    else if (typeName == "String" || typeName == "Boolean" || typeName == "Int32" || typeName == "Char" || typeName == "DateTime")
                    {
                        // For static fields the target passed to GetValue is ignored, so handing
                        // in the Type object works. A null string prints as nothing after the
                        // equals sign, and DateTime uses the current culture's format.
                        sb.AppendLine($"{field.Name}={field.GetValue(varDict.Key)}");
                    }
                    else if (typeName == "String[]")
                    {
                        var obj = field.GetValue(varDict.Key);
                        // A null array is written as the text Null rather than passed to Join.
                        if (obj == null)
                            sb.AppendLine($"{field.Name}=Null");
                        else
                        {
                            var t = (string[])obj;
                            sb.AppendLine($"{field.Name}={String.Join(",", t)}");
                        }
                    }
                    else if (typeName == "Char[]")
                    {
                        var obj = field.GetValue(varDict.Key);
                        if (obj == null)
                            sb.AppendLine($"{field.Name}=Null");
                        else
                        {
                            var t = (char[])obj;
                            // Each character is joined with commas, so a separator array that
                            // holds a comma shows that comma beside the joining commas.
                            sb.AppendLine($"{field.Name}={String.Join(",", t)}");
                        }
                    }
                    else
                    {
                        // Fields of any other type go to the console, by name only, and not to the
                        // log.
                        Console.WriteLine(field.Name);
                    }
                }
            }

            // Sample file settings live in a dictionary rather than in simple fields, so they are
            // appended separately as one Key=Value line each, using the config object's ToString.
            foreach (var item in DictSampleFileConfig)
            {
                sb.AppendLine($"{item.Key}={item.Value.ToString() }");
            }
            sb.AppendLine($"初始化耗时总计：{stopWatch.ElapsedMilliseconds} ms");
            // Everything from the timing lines to the field list is written as one entry.
            ZrLog4Net.File.WriteLine(sb.ToString());
        }
        /// <summary>
        /// Reads all settings and assigns them to shared static fields. Several assignments below
        /// are conditional, so a field whose setting is blank or fails to parse can keep the value
        /// it had before this call.
        /// </summary>
        private void init()
        {
            // The start-up time is recorded only when the open mode is 1.
            if (ObbeVikOpenMode == 1)
                StartUpDateTime = DateTime.Now;
            // Copies the current user name and FC1 into the SQL log helper before the first query
            // below is issued.
            BRARITOR.DB.ExSqlLog.Helper.Log_CurrentUserName = CurrentUserName;
            BRARITOR.DB.ExSqlLog.Helper.Log_FC = FC1;
            //TBM2024.2改为使用.NET单文件发布以后，静态构造函数中查询SQL语句时出现死锁现象，已在查询的语句中加 WITH (READPAST)，
            //然而只要在别的方法中再次调用SQL读取语句，又会读不到值，所以还是使用上述方法，一口气读取所有配置。
            var configs = ZrSystemSet.GetValue.GetAll(FC1);
            // True only when the lowercased machine name equals one fixed name; ToLower here uses
            // the current culture.
            IsBratalin = Environment.MachineName.ToLower() == "devpc-01";
            // From here on, each Get or GetBool call takes the preloaded configs. Where a second
            // argument appears, it is passed as the default for that key.
            ApplicationName = ZrSystemSet.GetValue.Get(ConfigKey.主窗体标题, "中润试验室检测业务软件", configs);
            IsTrustIDByZrCode = ZrSystemSet.GetValue.GetBool(ConfigKey.委托编号按检测项目分别计数, configs);
            IsTrustIDByQualificationClassify = ZrSystemSet.GetValue.GetBool(ConfigKey.委托编号按资质类型分别计数, configs);
            IsUsingRecordID = ZrSystemSet.GetValue.GetBool(ConfigKey.启用记录编号, configs);
            IsUsingInspectID = ZrSystemSet.GetValue.GetBool(ConfigKey.启用送检编号, false, configs);
            IsInspectIDByZrCode = ZrSystemSet.GetValue.GetBool(ConfigKey.送检编号按检测项目分别计数, false, configs);

            IsInspectIDByZrCode = false;

            IsSameTrustSameRecordID = ZrSystemSet.GetValue.GetBool(ConfigKey.同委托同记录编号, configs);
            IsLoadingCHK_VerifyZrCode = ZrSystemSet.GetValue.GetBool(ConfigKey.加载检测项目验证ZrCode编码,true, configs);
            IsShowLogOperationTime = ZrSystemSet.GetValue.GetBool(ConfigKey.检测日志显示操作时间, true, configs);
            IsReportFileSignImageOriginalProportion = ZrSystemSet.GetValue.GetBool(ConfigKey.报告签名图片按原图比例缩放, configs);
            IsUsingImportTrustFileOnTrustModule = ZrSystemSet.GetValue.GetBool(ConfigKey.是否在委托录入模块启用导入委托书, false, configs);
            ReportIDSpecialModeSetting = ZrSystemSet.GetValue.Get(ConfigKey.报告编号特殊模式设定, null, configs);
            ReportIDSpecialModeSetting_NoProcessLastAgeDay = ZrSystemSet.GetValue.GetBool(ConfigKey.报告编号特殊模式设定_最后一个龄期不处理, configs);
            IsUsingAssignTrialTasks = ZrSystemSet.GetValue.GetBool(ConfigKey.开启任务分配,configs);
            IsUsingAlertTrial = ZrSystemSet.GetValue.GetBool(ConfigKey.开启试验提醒,configs);
            IsUsingAlertReport = ZrSystemSet.GetValue.GetBool(ConfigKey.开启报告提醒, configs);
            EnterpriseCode = ZrSystemSet.GetValue.Get(ConfigKey.TBMEnterpriseCode, null, configs);
            EnterpriseName = ZrSystemSet.GetValue.Get(ConfigKey.公司名称, null, configs);
            SampleStepByZRCode = ZrSystemSet.GetValue.GetBool(ConfigKey.样品流转阶段按项目, configs);
            IsShowObraToRemind = ZrSystemSet.GetValue.GetBool(ConfigKey.是否显示样品处置提醒窗体, configs);
            IsAdditionPayNeedsDiscount = ZrSystemSet.GetValue.GetBool(ConfigKey.附加费用是否需要计算折扣, configs);
            ObraToRemindDaysInAdvance = ZrSystemSet.GetValue.Get(ConfigKey.样品处置提醒比处置日期提前天数, null, configs);
            ObraToRemindRefreshTime = ZrSystemSet.GetValue.Get(ConfigKey.样品处置提醒刷新频率, null, configs);
            JalleLorBaoGaoJieDuanHuiTuiJiaBiaoShi = ZrSystemSet.GetValue.GetBool(ConfigKey.福建省监管报告阶段回退加标识, true, configs);
            JalleLorBaoGaoJieDuanHuiTuiBiaoShiHouZhui = ZrSystemSet.GetValue.Get(ConfigKey.福建省监管报告阶段回退标识后缀,"-G", configs);
            JalleLorBaoGaoJieDuanHuiTuiBiaoShiHouZhuiJiaXuHao = ZrSystemSet.GetValue.GetBool(ConfigKey.福建省监管报告阶段回退标识后缀加序号, true, configs);
            URL_WebObbeVik = ZrSystemSet.GetValue.Get(ConfigKey.检测业务软件web地址, null, configs);
            URL_ZrOPM = ZrSystemSet.GetValue.Get(ConfigKey.中润运维平台地址, "http://203.0.113.10:8080", configs);
            SampleManageShowTime = ZrSystemSet.GetValue.GetBool(ConfigKey.出入库显示时间, true, configs);
            CKCurrencyTrialPreviewReportNeedSelectedAssign = ZrSystemSet.GetValue.GetBool(ConfigKey.附件项目试验时预览报告需选择签名人,true, configs);
            IsSampleLabelPrintCountBySampleCount = ZrSystemSet.GetValue.GetBool(ConfigKey.样签打印数量按样品数量,false, configs);
            IsUsingReportAttachmentUpload = ZrSystemSet.GetValue.GetBool(ConfigKey.启用报告附件上传模块,false,configs);
            PdfPrintMethod = ZrSystemSet.GetValue.Get(ConfigKey.pdf打印方法);
            ZrSampleIsTimeoutBackColor = ZrSystemSet.GetValue.Get(ConfigKey.样品延时率列表背景色,null, configs);
            IsProcessExcelCellsDateTimeFormat = ZrSystemSet.GetValue.GetBool(ConfigKey.Excel单元格处理日期格式,true, configs);
            ProcessExcelCellsDateTimeFormatChars = ZrSystemSet.GetValue.Get(ConfigKey.Excel单元格处理日期格式符,"/", configs);
            // Only the first character of the stored text is kept, so "-" becomes the char '-' and
            // "--" also becomes '-'.
            ProcessExcelCellsDateTimeFormatCharReplace = ZrSystemSet.GetValue.Get(ConfigKey.Excel单元格日期格式替换符,"-", configs).ToCharArray()[0];
            AppendixDocumentFtpAddress = ZrSystemSet.GetValue.Get(ConfigKey.附录文件FTP服务器地址, null, configs);
            AppendixDocumentFtpUserName = ZrSystemSet.GetValue.Get(ConfigKey.附录文件FTP服务器用户名, null, configs);
            AppendixDocumentFtpPassWord = ZrSystemSet.GetValue.Get(ConfigKey.附录文件FTP服务器密码, null, configs);
            IsLoadCheckItemForTrust = ZrSystemSet.GetValue.GetBool(ConfigKey.委托初始化时默认是否获取检测参数, false, configs);
            AppendixDocumentFtpServerPort = ZrSystemSet.GetValue.Get(ConfigKey.附录文件FTP服务器地址端口, null, configs);
            FileExplainFtpAddress = ZrSystemSet.GetValue.Get(ConfigKey.文件FTP地址, "192.168.156.183", configs);
            // The port is read as text and converted with ToInt, with "9161" passed as the default
            // text.
            FileExplainFtpPort = ZrSystemSet.GetValue.Get(ConfigKey.文件FTP端口, "9161", configs).ToInt();
            IsUsingCheckDateArrangement = ZrSystemSet.GetValue.GetBool(ConfigKey.是否启用收样时间安排, configs);
            AllStepShowTrustReport = ZrSystemSet.GetValue.GetBool(ConfigKey.各阶段查看同委托报告, true, configs);
            IsReportDateEqualsApproveDate = ZrSystemSet.GetValue.GetBool(ConfigKey.报告日期等于批准日期, true, configs);
            IsReportDateEqualsCheckEndDateOnTrial = ZrSystemSet.GetValue.GetBool(ConfigKey.试验处理_报告日期等于试验结束日期, false, configs);
            EnterKeyEqualsTab = ZrSystemSet.GetValue.GetBool(ConfigKey.回车键执行焦点跳转, false, configs);
            SampleIdIsOrderByDescForAddGroup = ZrSystemSet.GetValue.GetBool(ConfigKey.同委托增加样品编号是否降序显示, false, configs);
            // Report's static fields set here are also included in the reflection dump in
            // startInit.
            Report.IsUsingCustomQRCode = ZrSystemSet.GetValue.GetBool(ConfigKey.启用自定义二维码功能, false, configs);
            Report.CustomQRCodeServerUrl = ZrSystemSet.GetValue.Get(ConfigKey.自定义二维码服务地址, "", configs);
            IsVerifyTrustDateWhenAutoIds = ZrSystemSet.GetValue.GetBool(ConfigKey.自动编号时委托日期校验, false, configs);
            IsEmptyCheckResultEqualDisqualification = ZrSystemSet.GetValue.GetBool(ConfigKey.检测参数判定结论为空等于不合格, false, configs);
            IsAllowReportStepModify = ZrSystemSet.GetValue.GetBool(ConfigKey.允许报告阶段修改信息, false, configs);
            IsUsingReportModifyMode = ZrSystemSet.GetValue.GetBool(ConfigKey.启用报告修改模块, false, configs);
            Report.Declare = ZrSystemSet.GetValue.Get(ConfigKey.报告声明, "", configs);
            Report.Address = ZrSystemSet.GetValue.Get(ConfigKey.报告地址, "", configs);
            IsStartCheckDateEqualsGatherDate = ZrSystemSet.GetValue.GetBool(ConfigKey.开始试验日期等于采集日期, false, configs);
            IsReportPreviewHideButtonsSP = ZrSystemSet.GetValue.GetBool(ConfigKey.报告预览隐藏保存打印按钮, false, configs);
            IsForbidModifyProjectAtTrial = ZrSystemSet.GetValue.GetBool(ConfigKey.试验台帐禁止修改工程信息, false, configs);
            Islog4UploadToTempdb = ZrSystemSet.GetValue.GetBool(ConfigKey.log4net日志上传到tempdb, true, configs);
            IsShowProjectAtTrialInput = ZrSystemSet.GetValue.GetBool(ConfigKey.试验录入显示工程信息, false, configs);
            URL_FAQ = ZrSystemSet.GetValue.Get(ConfigKey.在线帮助文档地址, "", configs);
            IsUsingAccountNumber = ZrSystemSet.GetValue.GetBool(ConfigKey.启用帐套号, false, configs);
            IsUsingAddGroupAtTrustInput = ZrSystemSet.GetValue.GetBool(ConfigKey.启用同委托新增,true, configs);
            IsUsingTaskID = ZrSystemSet.GetValue.GetBool(ConfigKey.启用任务编号, false, configs);
            SamplePassGroupCreateReport = ZrSystemSet.GetValue.GetBool(ConfigKey.校审批分组生成委托报告, true, configs);
            IsForbidTrustDateGreaterThanToday = ZrSystemSet.GetValue.GetBool(ConfigKey.委托录入限制委托日期不能大于今天, false, configs);
            IsShowSameTrustSampleQtyAtTrustEntering = ZrSystemSet.GetValue.GetBool(ConfigKey.委托录入显示同委托数量, true, configs);
            TemplateCHKAttachedProcessClassName = ZrSystemSet.GetValue.Get(ConfigKey.模板项目附页自动分类处理类名,"", configs);
            IsDeletePositionControlAtCurrency = ZrSystemSet.GetValue.GetBool(ConfigKey.删除附件项目委托界面的结构部位控件, false, configs);
            JCTreeItemHeaderText = ZrSystemSet.GetValue.Get(ConfigKey.检测项目列自定义标题, "样品名称", configs);
            ZrSampleBackRowForeColor = ZrSystemSet.GetValue.Get(ConfigKey.退回样品数据行的前景颜色, null, configs);
            ZrWebApi.JalleLor.BaseUrl = ZrSystemSet.GetValue.Get(ConfigKey.ObbeVikJalleLorApiBaseUrl, "", configs);
            if (ZrWebApi.JalleLor.BaseUrl.IsBlank())
            {
                // When the API base URL setting is blank, this falls back to the value under the
                // JalleLorWebApi key.
                ZrWebApi.JalleLor.BaseUrl = ZrSystemSet.GetValue.Get(ConfigKey.JalleLorWebApi);
            }
            // A non-empty value is split on commas without trimming, so "A,B" gives two steps.
            // Blank text leaves SystemUsingStep as it was.
            string useStep = ZrSystemSet.GetValue.Get(ConfigKey.系统查询使用的阶段, null, configs);
            if (!string.IsNullOrEmpty(useStep))
            {
                ZrApplicationMap.ApplicationData.SystemUsingStep = useStep.Split(',');
            }
            // This is a live database check for the table, not a configuration read.
            ApplicationData.IsHasTempSampleDelLogTable = SQLObbeVik.TableExists("T_TempSampleDelLog");
            var menuTimeout = ZrSystemSet.GetValue.Get(ConfigKey.菜单超时时间, null, configs).ToInt();
            // A result of 0 from ToInt is replaced with 2000: "500" gives 500 and "0" gives 2000,
            // while negative values are kept.
            ApplicationData.MenuTimeout = menuTimeout == 0 ? 2000 : menuTimeout;
            var data = ZrSystemSet.GetValue.Get(ConfigKey.系统常用分隔符, null, configs);
            if (string.IsNullOrEmpty(data))
            {
                // The fallback separators include the full-width comma and semicolon alongside
                // their ASCII forms, plus space and the vertical bar.
                ApplicationData.SeparatorArray = new[] { ',', ';', ' ', '，', '；', '|' };
            }
            else
            {
                // Each character of the stored text becomes one separator, so ";|" yields ';' and
                // '|'.
                ApplicationData.SeparatorArray = data.ToCharArray();
            }
            data = ZrSystemSet.GetValue.Get(ConfigKey.ZrTaskAllotClassify, null, configs);
            // The comparison is exact and case-sensitive. Any other text, including null, leaves
            // the mode to 任务分配模式, which names one of the modes (逐个阶段指派、组长统一指派、
            // 工程指定试验员) exactly; any other text there selects Normal.
            if(data == ZrTaskAllotClassifyEnum.WebApiJobBook.ToString())
            {
                ApplicationData.ZrTaskAllotClassify = ZrTaskAllotClassifyEnum.WebApiJobBook;
            }
            else if (data == ZrTaskAllotClassifyEnum.WebApiTrustID.ToString())
            {
                ApplicationData.ZrTaskAllotClassify = ZrTaskAllotClassifyEnum.WebApiTrustID;
            }
            else
            {
                data = ZrSystemSet.GetValue.Get(ConfigKey.任务分配模式, "", configs);
                ApplicationData.ZrTaskAllotClassify = Enum.IsDefined(typeof(ZrTaskAllotClassifyEnum), data) ? (ZrTaskAllotClassifyEnum)Enum.Parse(typeof(ZrTaskAllotClassifyEnum), data) : ZrTaskAllotClassifyEnum.Normal;
            }
            data = ZrSystemSet.GetValue.Get(ConfigKey.DataManagementSecurityOpeningLevel, "Normal", configs);
            // Enum.TryParse sets the out field to the enum's zero value when the text does not
            // parse, so an unknown value does not keep the previous level.
            Enum.TryParse<ManagementSecurityLevelEnum>(data, out ApplicationData.MSLView);
            data = ZrSystemSet.GetValue.Get(ConfigKey.编号日期流水类别, "SystemDate", configs);
            // Same TryParse pattern: text that does not parse leaves IDSerialDateClassify at the
            // enum's zero value. SystemDate is passed as the default text.
            Enum.TryParse<IDSerialDateClassifyEnum>(data, out ApplicationData.IDSerialDateClassify);
            data = ZrSystemSet.GetValue.Get(ConfigKey.委托表不同步的字段, null, configs);
            if (data.IsNotBlank())
            {
                // The column list is replaced only when the setting is not blank; otherwise the
                // previous list stays.
                ApplicationData.TrustCommonInfoTableNoSyncColumns = data.SplitComma();
            }
            string[] tempSS = null;
            // The setting is a semicolon-separated list of key:value pairs, so "A:B;C:D" maps A to
            // B and C to D in Report's dictionary.
            data = ZrSystemSet.GetValue.Get(ConfigKey.KVWebCommonInfoAndTBMCommonInfo, null, configs);
            if (data.IsNotBlank())
            {
                tempSS = data.SplitSemicolon();
                if (tempSS.HasItem())
                {
                    foreach (var varKV in tempSS)
                    {
                        var KV = varKV.SplitColon();
                        // Entries that do not yield exactly two non-blank parts on the colon are
                        // skipped.
                        if (tempSS.HasItem() && KV.Length == 2 && KV[0].IsNotBlank() && KV[1].IsNotBlank())
                        {
                            // An existing key is overwritten rather than added, so a later pair
                            // for the same key wins. Entries already in the dictionary but absent
                            // from the setting stay.
                            if (Report.KVWebCommonInfoAndTBMCommonInfo.ContainsKey(KV[0]))
                            {
                                Report.KVWebCommonInfoAndTBMCommonInfo[KV[0]] = KV[1];
                            }
                            else
                            {
                                Report.KVWebCommonInfoAndTBMCommonInfo.Add(KV[0], KV[1]);
                            }
                        }
                    }
                }
            }

            data = ZrSystemSet.GetValue.Get(ConfigKey.Excel单元格处理日期格式最大行列, "100,100", configs);
            tempSS = data.SplitComma();
            // Both limits fall back to 100 unless the text yields exactly two parts. For example,
            // "200,50" gives row 200 and column 50, while "200" gives 100 and 100.
            if (tempSS.NotHasItem() || tempSS.Length != 2)
            {
                ProcessExcelCellsDateTimeFormatMaxRow = 100;
                ProcessExcelCellsDateTimeFormatMaxColumn = 100;
            }
            else
            {
                ProcessExcelCellsDateTimeFormatMaxRow = tempSS[0].ToInt();
                ProcessExcelCellsDateTimeFormatMaxColumn = tempSS[1].ToInt();
            }
            data = ZrSystemSet.GetValue.Get(ConfigKey.福建省监管报告接口超时时间, "100", configs);
            JalleLorUploadConfig.Timeout = data.ToInt();
            // Only a negative timeout is reset to 100; a value of 0 is kept.
            if (JalleLorUploadConfig.Timeout < 0) JalleLorUploadConfig.Timeout = 100;
            // The setting is comma-separated as enable flag, trigger, minutes. "1" alone turns
            // auto upload on with form_save and 10 minutes, and "1,X,30" takes the trigger from X
            // and 30 minutes.
            data = ZrSystemSet.GetValue.Get(ConfigKey.福建省监管报告自动上传配置, "0", configs);
            tempSS = data.SplitComma();
            if (tempSS.NotHasItem())
            {
                JalleLorUploadConfig.IsAuto = false;
            }
            else
            {
                // Only the exact text "1" enables auto upload. When it is off, When and
                // MinutesLater are not touched and keep their earlier values.
                JalleLorUploadConfig.IsAuto = tempSS[0] == "1";
                if (JalleLorUploadConfig.IsAuto)
                {
                    if (tempSS.Length > 1)
                    {
                        JalleLorUploadConfig.When = tempSS[1].CastTo<JalleLorAutoUploadWhen>();
                    }
                    else
                    {
                        JalleLorUploadConfig.When = JalleLorAutoUploadWhen.form_save;
                    }
                    if (tempSS.Length > 2 && tempSS[2].IsNotBlank())
                    {
                        var minutesLater = tempSS[2].ToInt();
                        // A negative minute count falls back to 10; 0 is kept.
                        if (minutesLater < 0) minutesLater = 10;
                        JalleLorUploadConfig.MinutesLater = minutesLater;
                    }
                    else
                    {
                        JalleLorUploadConfig.MinutesLater = 10;
                    }
                }
            }
            // These lists are split on commas without trimming, so "1d, 7d" yields the entry " 7d"
            // with a leading space.
            data = ZrSystemSet.GetValue.Get(ConfigKey.系统所涉及龄期,"1d,2d,3d,7d,28d,56d", configs);
            ZrApplicationMap.ApplicationData.SystemUsingAgeDay = data.Split(',');
            data = ZrSystemSet.GetValue.Get(ConfigKey.福建省监管检测类别, "房建与市政工程检测,预拌混凝土原材料检测", configs);
            ZrApplicationMap.ApplicationData.JalleLorJianCheLeiBie = data.Split(',');

            data = ZrSystemSet.GetValue.Get(ConfigKey.自定义二维码检测类别, "其它", configs);
            ZrApplicationMap.ApplicationData.CustomQRCodeJianCheLeiBie = data.Split(',');

            data = ZrSystemSet.GetValue.Get(ConfigKey.价格体系, "默认", configs);
            ZrApplicationMap.ApplicationData.ChargeSystems = data.Split(',');


            //Excel 导出文件扩展名
            var value = ZrSystemSet.GetValue.Get(ConfigKey.导出Excel文件默认格式, "xlsx", configs);
            // Only "xlsx" in any letter case gives .xlsx; any other text, such as "xls" or "csv",
            // gives .xls.
            var ename = value.ToLower() == "xlsx" ? ".xlsx" : ".xls";
            ZrApplicationMap.ApplicationData.ExportExcelDefaultExtensionName = ename;
            // 缓存处理
            var cacheTimeOutSetting = ZrSystemSet.GetValue.Get(ConfigKey.缓存过期时间, "1800", configs);
            // Text that is not an integer leaves CacheTimeOut at its previous value.
            if (int.TryParse(cacheTimeOutSetting, out int cto))
            {
                ApplicationData.CacheTimeOut = cto;
            }

            //函数消息sokcet端口
            data= ZrSystemSet.GetValue.Get(ConfigKey.SocketPort, "0", configs);
            ApplicationData.SocketPort = data.ToInt();

            //WebTrust上报任务，若指定时间，程序没有启动上报，则发出提醒。
            data = ZrSystemSet.GetValue.Get(ConfigKey.web委托在线审批超时分钟数, "10", configs);
            ApplicationData.WebTrustStartAuditTimeout = data.ToInt();
            // Values outside 1 to 60 fall back to 10: 0 or 90 becomes 10, while 45 stays.
            if (ApplicationData.WebTrustStartAuditTimeout <= 0 || ApplicationData.WebTrustStartAuditTimeout > 60) ApplicationData.WebTrustStartAuditTimeout = 10;
            
            var setting = ZrSystemSet.GetValue.Get(ConfigKey.WitnessSetting, "", configs);
            if (!string.IsNullOrEmpty(setting))
            {
                // The setting lists names separated by commas. Each name's mode comes from a
                // second key formed by the name followed by 联动.
                var vs = setting.Split(',').ToList();
                for (var i = 0; i < vs.Count; i++)
                {
                    var item = vs[i].Trim();
                    // Blank names and names already in DicWitnessSet are skipped, so a repeated
                    // name keeps its first mode and entries from an earlier load are not replaced.
                    if (string.IsNullOrEmpty(item) || ApplicationData.DicWitnessSet.ContainsKey(item))
                    {
                        continue;
                    }
                    // This lookup passes FC1 alongside the preloaded configs.
                    var vstate = ZrSystemSet.GetValue.Get(item + "联动", "", configs, FC1);
                    if (vstate == "姓名搜人员")
                    {
                        ApplicationData.DicWitnessSet.Add(item, ZrApplicationMap.WitnessSettingState.LoadByName);
                    }
                    else
                    {
                        // "不开启" leaves the name out entirely. Any other text, including empty,
                        // maps to LoadByNO.
                        if (vstate == "不开启")
                        {
                            continue;
                        }
                        ApplicationData.DicWitnessSet.Add(item, ZrApplicationMap.WitnessSettingState.LoadByNO);
                    }
                }
            }

            // The logo is read directly from the picture table for the current FC1. Single quotes
            // in FC1 are doubled so they stay inside the SQL string literal, and a null FC1 is
            // treated as empty.
            var tempObj = SQLObbeVik.GetSingleWithArrayByte("select PicByte from T_SYS_SystemConfigPic where IsDel=0 AND ConfigKey='二维码logo' AND FC='" + (FC1 ?? "").Replace("'", "''") + "'");
            if (tempObj != null && tempObj != DBNull.Value)
            {
                byte[] picByte = (byte[])tempObj;
                var ms = new MemoryStream(picByte, 0, picByte.Length);
                // The stream is left open because GDI+ needs the source stream to stay open for
                // the lifetime of an Image created from it.
                QRCodeLogo = Image.FromStream(ms);
            }
            else
            {
                // When no picture is stored, any previous logo is cleared.
                QRCodeLogo = null;
            }

            // The table is built in a local dictionary and assigned as a whole at the end, so the
            // shared field is replaced rather than edited in place. The seven keys are the enum
            // names.
            var tempDict = new Dictionary<string, SampleFileConfig>();
            // 原材料 and 现场检测 share the TemplateOriginalMaterials flag, 砖瓦实验 and 砖瓦抗折 share
            // TemplateBrickTilePressure, and 砖瓦现场 is fixed to no private template.
            tempDict.Add(SampleFileEnum.原材料.ToString(), new SampleFileConfig()
            { ByIDClassify = IDClassifyEnum.试验, IsAgeDay = false, IsPrivateTemplate = ZrSystemSet.GetValue.GetBool(ConfigKey.TemplateOriginalMaterials, false, configs) });
            tempDict.Add(SampleFileEnum.砖瓦现场.ToString(), new SampleFileConfig()
            { ByIDClassify = IDClassifyEnum.试验, IsAgeDay = false, IsPrivateTemplate = false });
            tempDict.Add(SampleFileEnum.砖瓦实验.ToString(), new SampleFileConfig()
            { ByIDClassify = IDClassifyEnum.取样, IsAgeDay = false, IsPrivateTemplate = ZrSystemSet.GetValue.GetBool(ConfigKey.TemplateBrickTilePressure, false, configs) });
            tempDict.Add(SampleFileEnum.砖瓦抗折.ToString(), new SampleFileConfig()
            { ByIDClassify = IDClassifyEnum.取样, IsAgeDay = false, IsPrivateTemplate = ZrSystemSet.GetValue.GetBool(ConfigKey.TemplateBrickTilePressure, false, configs) });
            // 砂石 is the only entry with IsAgeDay set.
            tempDict.Add(SampleFileEnum.砂石.ToString(), new SampleFileConfig()
            { ByIDClassify = IDClassifyEnum.取样, IsAgeDay = true, IsPrivateTemplate = ZrSystemSet.GetValue.GetBool(ConfigKey.TemplateSandStone, false, configs) });
            tempDict.Add(SampleFileEnum.现场检测.ToString(), new SampleFileConfig()
            { ByIDClassify = IDClassifyEnum.试验, IsAgeDay = false, IsPrivateTemplate = ZrSystemSet.GetValue.GetBool(ConfigKey.TemplateOriginalMaterials, false, configs) });
            tempDict.Add(SampleFileEnum.砂浆.ToString(), new SampleFileConfig()
            { ByIDClassify = IDClassifyEnum.取样, IsAgeDay = false, IsPrivateTemplate = ZrSystemSet.GetValue.GetBool(ConfigKey.TemplateMortar, false, configs) });
            // startInit reads this dictionary for its dump, so it must be assigned before init
            // returns.
            ZrApplicationMap.ApplicationData.DictSampleFileConfig = tempDict;
        }
    }
}

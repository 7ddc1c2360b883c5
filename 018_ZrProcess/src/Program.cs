/*
 * Starts the trial process program on its own. It sets up WinForms, logging and the runtime, and
 * resolves the company code FC1. It then reads that company's system configuration once and fills
 * the static settings of ApplicationData, which are imported with using static. Finally it runs
 * FormProcessData. The order matters: FC1 must be set before the configuration is read, and every
 * setting must be assigned before Application.Run, because the forms opened from there read these
 * shared values.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrProcess;
using ZrSystemSet;
using static ZrApplicationMap.ApplicationData;

namespace ZrProcess
{

    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must come before any window is created; SetCompatibleTextRenderingDefault
            // throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // 日志与数据库连接（Settings.ini 在程序目录）
            ZrLog4Net.File.InitLog4Net(Application.StartupPath);
            // StartUp is assigned before Init, so Init runs with the program directory already in
            // place.
            BRARITOR.Runtime.StartUp = Application.StartupPath;
            BRARITOR.Runtime.Init();
            // 公司（FC），同主程序登录前
            ZrApplicationMap.ApplicationData.FC1 = new ZrSystemManage.Helpers.Filiale().GetFC();
            // 报告、记录表的临时文件夹，同主程序启动时（PelraNo.Initialize.OnSatrtup）
            ReportTempFolder = System.IO.Path.Combine(Application.StartupPath, "Temp");
            // 待试验列表、处理及其打开的界面（检测项目插件、报告与记录表生成、检测日志）所读的系统参数，
            // 键与默认值同主程序登录后的 InitSystemConfig
            var c = GetValue.GetAll(FC1);
            // The configuration set c is read once for FC1 and handed to every lookup below, so
            // each setting comes from the same read.
            IsUsingAssignTrialTasks = GetValue.GetBool(ConfigKey.开启任务分配, c);
            var allot = GetValue.Get(ConfigKey.ZrTaskAllotClassify, null, c);
            // Only the values "WebApiJobBook" and "WebApiTrustID" are kept from the first key; any
            // other value is replaced by the 任务分配模式 key, which defaults to "".
            if (allot != "WebApiJobBook" && allot != "WebApiTrustID") allot = GetValue.Get(ConfigKey.任务分配模式, "", c);
            // The string is parsed only when the enum defines it, matched case-sensitively, so ""
            // or an unknown name gives Normal; for example "WebApiTrustID" is kept if
            // ZrTaskAllotClassifyEnum has that member.
            ZrTaskAllotClassify = Enum.IsDefined(typeof(ZrTaskAllotClassifyEnum), allot) ? (ZrTaskAllotClassifyEnum)Enum.Parse(typeof(ZrTaskAllotClassifyEnum), allot) : ZrTaskAllotClassifyEnum.Normal;
            SampleStepByZRCode = GetValue.GetBool(ConfigKey.样品流转阶段按项目, c);
            JCTreeItemHeaderText = GetValue.Get(ConfigKey.检测项目列自定义标题, "样品名称", c);
            // The comma-separated list becomes an array of age strings, e.g. the default gives six
            // entries from "1d" to "56d".
            SystemUsingAgeDay = GetValue.Get(ConfigKey.系统所涉及龄期, "1d,2d,3d,7d,28d,56d", c).Split(',');
            IsShowLogOperationTime = GetValue.GetBool(ConfigKey.检测日志显示操作时间, true, c);
            TemplateCHKAttachedProcessClassName = GetValue.Get(ConfigKey.模板项目附页自动分类处理类名, "", c);
            CKCurrencyTrialPreviewReportNeedSelectedAssign = GetValue.GetBool(ConfigKey.附件项目试验时预览报告需选择签名人, true, c);
            IsDeletePositionControlAtCurrency = GetValue.GetBool(ConfigKey.删除附件项目委托界面的结构部位控件, false, c);
            IsShowProjectAtTrialInput = GetValue.GetBool(ConfigKey.试验录入显示工程信息, false, c);
            IsStartCheckDateEqualsGatherDate = GetValue.GetBool(ConfigKey.开始试验日期等于采集日期, false, c);
            IsReportDateEqualsCheckEndDateOnTrial = GetValue.GetBool(ConfigKey.试验处理_报告日期等于试验结束日期, false, c);
            IsEmptyCheckResultEqualDisqualification = GetValue.GetBool(ConfigKey.检测参数判定结论为空等于不合格, false, c);
            IsAdditionPayNeedsDiscount = GetValue.GetBool(ConfigKey.附加费用是否需要计算折扣, c);
            IsUsingCheckDateArrangement = GetValue.GetBool(ConfigKey.是否启用收样时间安排, c);
            IsUsingReportAttachmentUpload = GetValue.GetBool(ConfigKey.启用报告附件上传模块, false, c);
            AppendixDocumentFtpAddress = GetValue.Get(ConfigKey.附录文件FTP服务器地址, null, c);
            AppendixDocumentFtpUserName = GetValue.Get(ConfigKey.附录文件FTP服务器用户名, null, c);
            AppendixDocumentFtpPassWord = GetValue.Get(ConfigKey.附录文件FTP服务器密码, null, c);
            AppendixDocumentFtpServerPort = GetValue.Get(ConfigKey.附录文件FTP服务器地址端口, null, c);
            // 报告、记录编号
            IsUsingRecordID = GetValue.GetBool(ConfigKey.启用记录编号, c);
            IsSameTrustSameRecordID = GetValue.GetBool(ConfigKey.同委托同记录编号, c);
            IsTrustIDByZrCode = GetValue.GetBool(ConfigKey.委托编号按检测项目分别计数, c);
            IsUsingAccountNumber = GetValue.GetBool(ConfigKey.启用帐套号, false, c);
            // When TryParse fails, IDSerialDateClassify receives the enum's default value, not the
            // value it held before.
            Enum.TryParse(GetValue.Get(ConfigKey.编号日期流水类别, "SystemDate", c), out IDSerialDateClassify);
            ReportIDSpecialModeSetting = GetValue.Get(ConfigKey.报告编号特殊模式设定, null, c);
            ReportIDSpecialModeSetting_NoProcessLastAgeDay = GetValue.GetBool(ConfigKey.报告编号特殊模式设定_最后一个龄期不处理, c);
            // 报告、记录表的生成与预览
            FileExplainFtpAddress = GetValue.Get(ConfigKey.文件FTP地址, "192.168.156.183", c);
            FileExplainFtpPort = GetValue.Get(ConfigKey.文件FTP端口, "9161", c).ToInt();
            AllStepShowTrustReport = GetValue.GetBool(ConfigKey.各阶段查看同委托报告, true, c);
            IsReportFileSignImageOriginalProportion = GetValue.GetBool(ConfigKey.报告签名图片按原图比例缩放, c);
            CustomQRCodeJianCheLeiBie = GetValue.Get(ConfigKey.自定义二维码检测类别, "其它", c).Split(',');
            var separators = GetValue.Get(ConfigKey.系统常用分隔符, null, c);
            // SeparatorArray is replaced only by a non-empty setting, and each character becomes
            // one separator, e.g. ",;" gives [',', ';'].
            if (!string.IsNullOrEmpty(separators)) SeparatorArray = separators.ToCharArray();
            IsProcessExcelCellsDateTimeFormat = GetValue.GetBool(ConfigKey.Excel单元格处理日期格式, true, c);
            ProcessExcelCellsDateTimeFormatChars = GetValue.Get(ConfigKey.Excel单元格处理日期格式符, "/", c);
            // Only the first character of the setting is used, e.g. "-" gives '-'.
            ProcessExcelCellsDateTimeFormatCharReplace = GetValue.Get(ConfigKey.Excel单元格日期格式替换符, "-", c).ToCharArray()[0];
            var maxRowColumn = GetValue.Get(ConfigKey.Excel单元格处理日期格式最大行列, "100,100", c).SplitComma();
            // Both limits fall back to 100 unless exactly two items come back; "200,50" gives row
            // 200 and column 50, while "200" gives 100 and 100.
            ProcessExcelCellsDateTimeFormatMaxRow = maxRowColumn.NotHasItem() || maxRowColumn.Length != 2 ? 100 : maxRowColumn[0].ToInt();
            ProcessExcelCellsDateTimeFormatMaxColumn = maxRowColumn.NotHasItem() || maxRowColumn.Length != 2 ? 100 : maxRowColumn[1].ToInt();
            var noSyncColumns = GetValue.Get(ConfigKey.委托表不同步的字段, null, c);
            // TrustCommonInfoTableNoSyncColumns keeps its prior value unless the setting is
            // non-blank.
            if (noSyncColumns.IsNotBlank()) TrustCommonInfoTableNoSyncColumns = noSyncColumns.SplitComma();
            // 见证人、取样人的联动方式（工程信息与样品信息界面）
            foreach (var item in GetValue.Get(ConfigKey.WitnessSetting, "", c).Split(',').Select(s => s.Trim()).Where(s => s != "" && !DicWitnessSet.ContainsKey(s)))
            {
                // Names come from WitnessSetting, trimmed and with blanks dropped. Because Where
                // is evaluated lazily, a name already added to DicWitnessSet is skipped if it
                // appears again. Each name's own key is name + "联动". A value of "不开启" adds
                // nothing, "姓名搜人员" maps to LoadByName, and any other value, including "", maps to
                // LoadByNO.
                var state = GetValue.Get(item + "联动", "", c, FC1);
                if (state != "不开启") DicWitnessSet.Add(item, state == "姓名搜人员" ? WitnessSettingState.LoadByName : WitnessSettingState.LoadByNO);
            }
            // Application.Run blocks until the main form closes.
            Application.Run(new FormProcessData());        //启动主窗体
        }
    }
}

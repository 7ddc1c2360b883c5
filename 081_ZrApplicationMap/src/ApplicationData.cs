using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;

namespace ZrApplicationMap
{
    /// <summary>
    /// 程序的全局状态：当前用户、分支机构(FC)、路径与系统参数。
    /// All members are public static fields: the main program fills them at start-up and after
    /// sign-in (some through "out" arguments), and lists them by reflection into the log.
    /// </summary>
    public static class ApplicationData
    {
        #region 运行环境

        /// <summary>
        /// 程序所在文件夹；Settings.ini、插件与临时文件夹都在其下。
        /// </summary>
        public static string StartupPath = Application.StartupPath;

        /// <summary>
        /// 0: 普通启动，每次 Runtime.Init 都重新建立数据库连接；其它值保留已建立的连接。
        /// </summary>
        public static int ObbeVikOpenMode;

        /// <summary>
        /// 程序启动时间（取自数据库服务器）
        /// </summary>
        public static DateTime StartUpDateTime = DateTime.Now;

        /// <summary>
        /// 程序名称，显示在主窗口标题上
        /// </summary>
        public static string ApplicationName;

        /// <summary>
        /// 程序版本（Application.ProductVersion）
        /// </summary>
        public static string ObbeVikVersion;

        /// <summary>
        /// 版本标识：注册表 T_DC_Registration 中 ZrTBMv* 列名须以它结尾才可登录。
        /// The testing-laboratory edition is "ZrTBMv5" (ObbeVik.Infrastructure.Enums.CallerEnum).
        /// </summary>
        public static string ObbeVikVersionName = "v5";

        /// <summary>
        /// 是否 V4 版本
        /// </summary>
        public static bool IsV4;

        /// <summary>
        /// 开发机标识
        /// </summary>
        public static bool IsBratalin;

        /// <summary>
        /// 主窗口（MDI 容器）
        /// </summary>
        public static Form FormMain;

        /// <summary>
        /// 程序图标
        /// </summary>
        public static Icon AppIcon;

        /// <summary>
        /// Windows 事件日志
        /// </summary>
        public static EventLog WindowsEventLog;

        /// <summary>
        /// 操作系统位数：32 或 64
        /// </summary>
        public static int OSBit;

        /// <summary>
        /// 操作系统版本，如 "10.0"
        /// </summary>
        public static string OSVersion;

        /// <summary>
        /// 机器信息："位数;系统版本;机器名"
        /// </summary>
        public static string MachineInfo;

        /// <summary>
        /// 本机 IP
        /// </summary>
        public static string LocalIP;

        /// <summary>
        /// 本机 IP/机器名（最多 50 字）
        /// </summary>
        public static string LocalIPName;

        /// <summary>
        /// 报告生成用的临时文件夹
        /// </summary>
        public static string ReportTempFolder;

        /// <summary>
        /// 用户个人配置文件夹
        /// </summary>
        public static string PathConfigUser;

        /// <summary>
        /// 数据库服务器
        /// </summary>
        public static string Server;

        /// <summary>
        /// 数据库名
        /// </summary>
        public static string DataBase;

        /// <summary>
        /// 数据库是否连接成功
        /// </summary>
        public static bool IsDbConnectSuccess;

        /// <summary>
        /// 工具条字体大小（9 至 20）
        /// </summary>
        public static int ToolStripFontSize = 9;

        /// <summary>
        /// 菜单加载超时（毫秒）
        /// </summary>
        public static int MenuTimeout = 2000;

        /// <summary>
        /// 缓存过期时间（秒）
        /// </summary>
        public static int CacheTimeOut = 1800;

        /// <summary>
        /// 函数消息 Socket 端口，0 表示不连接
        /// </summary>
        public static int SocketPort;

        #endregion

        #region 当前用户

        /// <summary>
        /// 当前分支机构代码 FC
        /// </summary>
        public static string FC1;

        /// <summary>
        /// 当前用户编号
        /// </summary>
        public static string CurrentUserCode;

        /// <summary>
        /// 当前用户姓名
        /// </summary>
        public static string CurrentUserName;

        /// <summary>
        /// 是否管理员
        /// </summary>
        public static bool IsAdmin;

        /// <summary>
        /// 是否超级管理员
        /// </summary>
        public static bool IsSuperAdmin;

        /// <summary>
        /// 是否已登录
        /// </summary>
        public static bool IsLogined;

        /// <summary>
        /// 可查看数据的密级
        /// </summary>
        public static ManagementSecurityLevelEnum MSLView;

        #endregion

        #region 系统参数

        /// <summary>
        /// 检测机构组织机构代码
        /// </summary>
        public static string EnterpriseCode;

        /// <summary>
        /// 公司名称
        /// </summary>
        public static string EnterpriseName;

        /// <summary>
        /// 系统使用的阶段
        /// </summary>
        public static string[] SystemUsingStep = new BRARITOR.Base.SystemInfo.System().AllStep;

        /// <summary>
        /// 系统使用的龄期
        /// </summary>
        public static string[] SystemUsingAgeDay;

        /// <summary>
        /// 龄期之间的分隔符，如 "7d、28d"
        /// </summary>
        public static char AgeDaySeparator = '、';

        /// <summary>
        /// 可作分隔符的字符
        /// </summary>
        public static char[] SeparatorArray = new[] { ',', ';', ' ', '，', '；', '|' };

        /// <summary>
        /// 上标数字 ⁰ 至 ⁹，按下标取
        /// </summary>
        public static string[] SuperScriptNumber = new[] { "⁰", "¹", "²", "³", "⁴", "⁵", "⁶", "⁷", "⁸", "⁹" };

        /// <summary>
        /// 收费体系
        /// </summary>
        public static string[] ChargeSystems;

        /// <summary>
        /// 检测项目树中项目名称列的表头
        /// </summary>
        public static string JCTreeItemHeaderText;

        /// <summary>
        /// Excel 导出默认扩展名：".xlsx" 或 ".xls"
        /// </summary>
        public static string ExportExcelDefaultExtensionName = ".xlsx";

        /// <summary>
        /// 任务分配方式
        /// </summary>
        public static ZrTaskAllotClassifyEnum ZrTaskAllotClassify;

        /// <summary>
        /// 编号流水按哪个日期
        /// </summary>
        public static IDSerialDateClassifyEnum IDSerialDateClassify;

        /// <summary>
        /// 各类报告文件的配置，键为 SampleFileEnum 的名称
        /// </summary>
        public static Dictionary<string, SampleFileConfig> DictSampleFileConfig = new Dictionary<string, SampleFileConfig>();

        /// <summary>
        /// 见证人类别与其联动方式
        /// </summary>
        public static Dictionary<string, WitnessSettingState> DicWitnessSet = new Dictionary<string, WitnessSettingState>();

        /// <summary>
        /// 委托公共信息表中不同步的列
        /// </summary>
        public static string[] TrustCommonInfoTableNoSyncColumns;

        /// <summary>
        /// 报告二维码的 logo
        /// </summary>
        public static Image QRCodeLogo;

        /// <summary>
        /// 报告打印 PDF 的方式
        /// </summary>
        public static string PdfPrintMethod;

        /// <summary>
        /// 超时样品的行背景色（HTML 颜色）
        /// </summary>
        public static string ZrSampleIsTimeoutBackColor;

        /// <summary>
        /// 退回样品的行前景色（HTML 颜色）
        /// </summary>
        public static string ZrSampleBackRowForeColor;

        /// <summary>
        /// 报告编号特殊模式
        /// </summary>
        public static string ReportIDSpecialModeSetting;

        /// <summary>
        /// 报告编号特殊模式下不处理最后一个龄期
        /// </summary>
        public static bool ReportIDSpecialModeSetting_NoProcessLastAgeDay;

        /// <summary>
        /// 附加记录表的处理类名
        /// </summary>
        public static string TemplateCHKAttachedProcessClassName;

        /// <summary>
        /// Web 版地址
        /// </summary>
        public static string URL_WebObbeVik;

        /// <summary>
        /// 运维平台地址
        /// </summary>
        public static string URL_ZrOPM;

        /// <summary>
        /// 常见问题地址
        /// </summary>
        public static string URL_FAQ;

        /// <summary>
        /// 网上委托开始审核的提醒时间（分钟，1 至 60）
        /// </summary>
        public static int WebTrustStartAuditTimeout = 10;

        /// <summary>
        /// 样品处置提前提醒天数
        /// </summary>
        public static string ObraToRemindDaysInAdvance;

        /// <summary>
        /// 样品处置提醒刷新间隔（秒）
        /// </summary>
        public static string ObraToRemindRefreshTime;

        #endregion

        #region FTP

        /// <summary>
        /// 附录文件 FTP 地址
        /// </summary>
        public static string AppendixDocumentFtpAddress;

        /// <summary>
        /// 附录文件 FTP 端口（空为 21）
        /// </summary>
        public static string AppendixDocumentFtpServerPort;

        /// <summary>
        /// 附录文件 FTP 用户名
        /// </summary>
        public static string AppendixDocumentFtpUserName;

        /// <summary>
        /// 附录文件 FTP 密码
        /// </summary>
        public static string AppendixDocumentFtpPassWord;

        /// <summary>
        /// 文件说明 FTP 地址
        /// </summary>
        public static string FileExplainFtpAddress;

        /// <summary>
        /// 文件说明 FTP 端口
        /// </summary>
        public static int FileExplainFtpPort;

        #endregion

        #region 上报（JalleLor）

        /// <summary>
        /// 需上报的检测类别
        /// </summary>
        public static string[] JalleLorJianCheLeiBie;

        /// <summary>
        /// 使用自定义二维码的检测类别
        /// </summary>
        public static string[] CustomQRCodeJianCheLeiBie;

        /// <summary>
        /// 报告阶段回退时报告编号加标识
        /// </summary>
        public static bool JalleLorBaoGaoJieDuanHuiTuiJiaBiaoShi;

        /// <summary>
        /// 报告阶段回退标识后缀
        /// </summary>
        public static string JalleLorBaoGaoJieDuanHuiTuiBiaoShiHouZhui;

        /// <summary>
        /// 报告阶段回退标识后缀加序号
        /// </summary>
        public static bool JalleLorBaoGaoJieDuanHuiTuiBiaoShiHouZhuiJiaXuHao;

        #endregion

        #region 记录表 Excel 单元格日期格式处理

        /// <summary>
        /// 是否处理记录表单元格的日期格式
        /// </summary>
        public static bool IsProcessExcelCellsDateTimeFormat;

        /// <summary>
        /// 要替换的日期字符
        /// </summary>
        public static string ProcessExcelCellsDateTimeFormatChars;

        /// <summary>
        /// 替换成的字符
        /// </summary>
        public static char ProcessExcelCellsDateTimeFormatCharReplace;

        /// <summary>
        /// 处理的最大行数
        /// </summary>
        public static int ProcessExcelCellsDateTimeFormatMaxRow;

        /// <summary>
        /// 处理的最大列数
        /// </summary>
        public static int ProcessExcelCellsDateTimeFormatMaxColumn;

        #endregion

        #region 开关

        public static bool AllStepShowTrustReport;
        public static bool CKCurrencyTrialPreviewReportNeedSelectedAssign;
        public static bool EnterKeyEqualsTab;
        public static bool IsAdditionPayNeedsDiscount;
        public static bool IsAllowReportStepModify;
        public static bool IsDeletePositionControlAtCurrency;
        public static bool IsEmptyCheckResultEqualDisqualification;
        public static bool IsForbidModifyProjectAtTrial;
        public static bool IsForbidTrustDateGreaterThanToday;
        public static bool IsHasTempSampleDelLogTable;
        public static bool IsInspectIDByZrCode;
        public static bool IsLoadCheckItemForTrust;
        public static bool IsLoadingCHK_VerifyZrCode;
        public static bool Islog4UploadToTempdb;
        public static bool IsReportDateEqualsApproveDate;
        public static bool IsReportDateEqualsCheckEndDateOnTrial;
        public static bool IsReportFileSignImageOriginalProportion;
        public static bool IsReportPreviewHideButtonsSP;
        public static bool IsSameTrustSameRecordID;
        public static bool IsSampleLabelPrintCountBySampleCount;
        public static bool IsShowLogOperationTime;
        public static bool IsShowObraToRemind;
        public static bool IsShowProjectAtTrialInput;
        public static bool IsShowSameTrustSampleQtyAtTrustEntering;
        public static bool IsStartCheckDateEqualsGatherDate;
        public static bool IsTrustIDByQualificationClassify;
        public static bool IsTrustIDByZrCode;
        public static bool IsUsingAccountNumber;
        public static bool IsUsingAddGroupAtTrustInput;
        public static bool IsUsingAlertReport;
        public static bool IsUsingAlertTrial;
        public static bool IsUsingAssignTrialTasks;
        public static bool IsUsingCheckDateArrangement;
        public static bool IsUsingImportTrustFileOnTrustModule;
        public static bool IsUsingInspectID;
        public static bool IsUsingRecordID;
        public static bool IsUsingReportAttachmentUpload;
        public static bool IsUsingReportModifyMode;
        public static bool IsUsingTaskID;
        public static bool IsVerifyTrustDateWhenAutoIds;
        public static bool SampleIdIsOrderByDescForAddGroup;
        public static bool SampleManageShowTime;
        public static bool SamplePassGroupCreateReport;
        public static bool SampleStepByZRCode;

        #endregion
    }
}

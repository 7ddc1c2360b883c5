/*
 * Defines the log categories and ZrLogFactory, which turns operation and check log entries into
 * insert statements against T_Log_Operate and T_Log_CheckLog. Most methods only return SQL text,
 * so the caller decides when to run it. SaveOperationLog instead runs the insert at once through a
 * shared ZrLog instance. ShowCheckLog opens FormCheckLog for one sample. All text values go
 * through EscapeSql before being placed in the statements.
 */
using System;
using BRARITOR.SystemExtendFunction;
using static BRARITOR.Runtime;
using BRARITOR.Base.ZrLog;
using ZrApplicationMap;
using ZrLog;

namespace ZrLog
{
    /// <summary>
    /// Members are written into log rows by name through ToString, not by number. Renaming a member
    /// changes the text stored for new rows.
    /// </summary>
    public enum LogTypeEnum
    {
        其他 = 0,

        登录日志 = 1,

        维护日志 = 2,

        委托日志 = 3,

        出入库日志 = 4,

        试验日志 = 5,

        校核日志 = 6,

        审核日志 = 7,

        批准日志 = 8,

        打印日志 = 9,

        试验台帐 = 10,

        委托台帐 = 11,

        收费台帐 = 12,

        数据库升级 = 13,

        软件升级 = 14,

        系统参数 = 15,

        模版配置推送 = 16,

        严重错误 = 17,

        编号相关 = 18,

        签章模块 = 19,

        任务模块 = 20,

        报告模块 = 21,

        菜单模块 = 22,

        远程批准 = 23,

        报告编号 = 24,

        数据库升级AfterLogin = 25,

        检测参数 = 26,

        试验仪器 = 27,

        临时报告 = 28,

        计算配置 = 29,

        同步委托数据 = 30,

        计时模块 = 31,

        帐套 = 32,

        报告领取 = 33,

        报告锁定 = 34,

        监管整合 = 35,

        海迈整合 = 36,

        Level_1 = 37,
        系统日常操作 = 38,
        GetSyncObj_SqlLog = 39,
        Project = 40,
        Import = 41,
        修改设置 = 42,
        XiaFaCanShu = 43,
        Insert = 44,
        Safe = 45,
        样品操作 = 46,
        PageOperation = 47,
        主动接口 = 48,
        系统错误 = 49,
        打开表单 = 50,
    }

    public class ZrLogFactory
    {
        /// <summary>
        /// One instance shared by all callers; ZrLog holds no state.
        /// </summary>
        private static ZrLog ZrLog = new ZrLog();
        /// <summary>
        /// 自定义保存
        /// </summary>
        public static void SaveOperationLog(LogTypeEnum logType, string operatioinContent, string toFC)
        {
            // Runs the insert right away and uses the current user's code and name.
            ZrLog.SaveOperateLog(ApplicationData.CurrentUserCode, ApplicationData.CurrentUserName, logType.ToString(), operatioinContent, toFC);
        }

        /// <summary>
        /// 获取日志的插入语句
        /// </summary>
        public static string GetOperationLog(string operatioinContent, LogTypeEnum logType = LogTypeEnum.其他)
        {
            // Uses the current FC1 as the target FC.
            return GetSaveOperationLog(logType, operatioinContent, ApplicationData.FC1);
        }

        /// <summary>
        /// 获取日志的插入语句
        /// </summary>
        public static string GetSaveOperationLog(LogTypeEnum logType, string operatioinContent, string toFC)
        {
            // Content is cut to 500 characters. A null content throws here, because Length is read
            // before any check.
            if (operatioinContent.Length > 500)
                operatioinContent = operatioinContent.Substring(0, 500);
            // An empty or null toFC falls back to FC1.
            return $"insert into T_Log_Operate(LoginUserId,LoginUserName,LoginIP,OperationType,OperationContent,FC) values ('{EscapeSql(ApplicationData.CurrentUserCode)}','{EscapeSql(ApplicationData.CurrentUserName)}','{EscapeSql(ApplicationData.LocalIPName)}','{logType}','{EscapeSql(operatioinContent)}','{EscapeSql(string.IsNullOrEmpty(toFC) ? ApplicationData.FC1 : toFC)}')";
        }

        /// <summary>
        /// 获取保存检测日志的语句
        /// </summary>
        public static string GetSaveCheckLog(string sampleId, string zrCode, string title, string content, string currentStep, string nextStep, string ageDay, string userCode, string userName, string fc)
        {
            //计算阶段
            string stepStr = string.Format("{0}{1}->{2}", ageDay ?? ageDay, currentStep, nextStep);

            string sqlInsertLog = $"insert into T_Log_CheckLog(ZrCode,SampleID,LogTitle,FlowInfo,UserID,UserName,LogContent,FC,MachineInfo) values('{EscapeSql(zrCode)}','{EscapeSql(sampleId)}','{EscapeSql(title)}','{EscapeSql(stepStr)}','{EscapeSql(userCode)}','{EscapeSql(userName)}','{EscapeSql(content)}','{EscapeSql(fc)}','{EscapeSql(ApplicationData.MachineInfo)}')";

            return sqlInsertLog;
        }

        /// <summary>
        /// 获取保存检测日志的语句,无SampleId
        /// </summary>
        public static string GetSaveCheckLogNoID(string zrCode, string title, string content, string currentStep, string nextStep, string ageDay, string userCode, string userName, string fc)
        {
            //计算阶段
            string stepStr = string.Format("{0}{1}->{2}", ageDay ?? ageDay, currentStep, nextStep);

            // SampleID is left as the @SampleID placeholder, so whoever executes this statement
            // must bind that parameter.
            string sqlInsertLog = $"insert into T_Log_CheckLog(ZrCode,SampleID,LogTitle,FlowInfo,UserID,UserName,LogContent,FC,MachineInfo) values('{EscapeSql(zrCode)}',@SampleID,'{EscapeSql(title)}','{EscapeSql(stepStr)}','{EscapeSql(userCode)}','{EscapeSql(userName)}','{EscapeSql(content)}','{EscapeSql(fc)}','{EscapeSql(ApplicationData.MachineInfo)}')";

            return sqlInsertLog;
        }

        /// <summary>
        /// 显示检测日志
        /// </summary>
        public static void ShowCheckLog(string SampleId, string ZrCode)
        {
            //展示日志
            BRARITOR.Base.ZrLog.FormCheckLog frmLog = new FormCheckLog();
            // The arguments are passed in the reverse order, because ShowCheckLogForm takes the
            // code first.
            frmLog.ShowCheckLogForm(ZrCode, SampleId);
        }

        /// <summary>
        /// 转义sql字符串中的单引号
        /// </summary>
        internal static string EscapeSql(string value)
        {
            // Doubles each single quote, so O'Neil becomes O''Neil. Null stays null, which
            // interpolates as an empty string.
            return value?.Replace("'", "''");
        }

    }
}

using System.Collections.Generic;

namespace BRARITOR.Base.SystemInfo
{
    /// <summary>
    /// 系统信息类
    /// </summary>
    public class System
    {
        /// <summary>
        /// 10 * 1024 * 1024 = 10485760, a size threshold in bytes.
        /// </summary>
        public const int MaxLengthCallGC = 10 * 1024 * 1024;
        /// <summary>
        /// Excel导出允许最大行数
        /// </summary>
        public const int ExcelExportMaxRow = 65536;

        /// <summary>
        /// 导出Excel最大行数错误提示
        /// </summary>
        public const string ExcelExportMaxRowTips = "很抱歉，当前查询数据结果太多，系统允许导出最大行数为 65536，请缩小查询范围后再导出。";

        /// <summary>
        /// 前景色R分量 = 68，RGBA
        /// </summary>
        public const int ForeColorR = 68;

        /// <summary>
        /// 前景色G分量 = 198，RGBA
        /// </summary>
        public const int ForeColorG = 198;

        /// <summary>
        /// 前景色B分量 = 120，RGBA
        /// </summary>
        public const int ForeColorB = 120;

        /// <summary>
        /// 前景色A分量 = 100，RGBA
        /// </summary>
        public const int ForeColorA = 100;

        /// <summary>
        /// 背景色R分量 = 146，RGBA
        /// </summary>
        public const int BackColorR = 146;

        /// <summary>
        /// 背景色G分量 = 222，RGBA
        /// </summary>
        public const int BackColorG = 222;

        /// <summary>
        /// 背景色B分量 = 176，RGBA
        /// </summary>
        public const int BackColorB = 176;

        /// <summary>
        /// 背景色A分量 = 255，RGBA
        /// </summary>
        public const int BackColorA = 255;

        /// <summary>
        /// 主窗口标题
        /// </summary>
        public const string MAIN_FORM_TEXT = "恒信实验室检测管理系统";

        /// <summary>
        /// 字体大小
        /// </summary>
        public const int FONT_SIZE = 12;

        /// <summary>
        /// 字体名称
        /// </summary>
        public const string FONT_NAME = "宋体";

        /// <summary>
        /// 系统工具栏 TRUE居左  FALSE 置顶
        /// </summary>
        public const bool MainFormToolsInLeft = false;

        /// <summary>
        /// 数据库时间格式
        /// </summary>
        public const string DateFormat = "yyyy-MM-dd";

        /// <summary>
        /// 数据库时间格式
        /// </summary>
        public const string TimeFormat = "HH:mm:ss";

        /// <summary>
        /// 数据库时间格式
        /// </summary>
        public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// 阶段修改暂存时填写的下次操作原因
        /// </summary>
        public const string TEMP_STEP_MODIFY_REASON = "暂存修改";

        /// <summary>
        /// Built on first read. Later reads of the same instance return the same list object, so
        /// entries a caller adds stay visible to every later caller.
        /// </summary>
        public List<string> ListTableCanDelete
        {
            get
            {
                // The backing field starts null, so the first getter call fills it with the
                // default table names.
                if (_listTableCanDelete == null)
                {
                    _listTableCanDelete = new List<string>();
                    _listTableCanDelete.Add("T_Log_Operate");
                }

                return _listTableCanDelete;
            }
        }
        /// <summary>
        /// 检测工作量依次顺序，枚举值从0开始
        /// </summary>
        public string[] AllStep = new string[] { "暂存", "收样确认", "试验", "校核", "审核", "批准", "报告" };

        /// <summary>
        /// 列表中的表中只能删除主键不在其中的记录
        /// </summary>
        List<string> _listTableCanDelete;

        /// <summary>
        /// 当前程序路径
        /// </summary>
        public static readonly string AppPath = global::System.AppDomain.CurrentDomain.BaseDirectory;
    }

}

using System.Data;
using BRARITOR.SystemExtendFunction;

namespace BRARITOR.Sample
{
    /// <summary>
    /// 某个 FC（机构）的报告相关系统参数，读自 T_SYS_SystemConfig，键名与程序启动时读取的系统参数相同
    /// </summary>
    public class Configs
    {
        public Configs(string fc)
        {
            // One read of all live settings of this FC; a missing key reads as "" (or false).
            DataTable dt = Runtime.SQLObbeVik.QueryTable(string.Format("SELECT ConfigKey,ConfigValue FROM T_SYS_SystemConfig WHERE IsDel=0 AND FC='{0}'", toSqlValue(fc)));
            EnterpriseCode = get(dt, "TBMEnterpriseCode");
            EnterpriseName = get(dt, "公司名称");
            ReportDeclare = get(dt, "报告声明");
            ReportAddress = get(dt, "报告地址");
            IsUsingCustomQRCode = get(dt, "启用自定义二维码功能").ToBool();
            CustomQRCodeServerUrl = get(dt, "自定义二维码服务地址");
        }

        /// <summary>
        /// 机构代码
        /// </summary>
        public string EnterpriseCode { get; }

        /// <summary>
        /// 机构名称
        /// </summary>
        public string EnterpriseName { get; }

        /// <summary>
        /// 报告声明
        /// </summary>
        public string ReportDeclare { get; }

        /// <summary>
        /// 报告地址
        /// </summary>
        public string ReportAddress { get; }

        /// <summary>
        /// 是否使用自定义二维码
        /// </summary>
        public bool IsUsingCustomQRCode { get; }

        /// <summary>
        /// 自定义二维码服务地址
        /// </summary>
        public string CustomQRCodeServerUrl { get; }

        private static string get(DataTable dt, string key)
        {
            if (dt == null) return "";
            foreach (DataRow row in dt.Rows)
            {
                if (row["ConfigKey"].ObjectToString() == key) return row["ConfigValue"].ObjectToString();
            }
            return "";
        }

        /// <summary>
        /// 转义 SQL 字符串值中的单引号
        /// </summary>
        private static string toSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

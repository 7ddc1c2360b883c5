using System.Text;
using ZrApplicationMap;

namespace BRARITOR.Sample
{
    /// <summary>
    /// 查询列：按样品当前龄期取对应龄期的字段（如 ReportDate3、ReportDate7），以及检测项目名称列
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// 按龄期取值的列，如 " CASE T.CurrentFlow WHEN '3' THEN T.ReportDate3 WHEN '7' THEN T.ReportDate7 ELSE T.ReportDate END 报告日期 "；
        /// 没有龄期的样品取不带龄期的字段
        /// </summary>
        public static string GetDateFiledForHeader(string tableName, string flowField, string field, string header)
        {
            StringBuilder str = new StringBuilder();
            str.Append(" CASE " + tableName + "." + flowField);
            if (ApplicationData.SystemUsingAgeDay != null)
            {
                foreach (var r in ApplicationData.SystemUsingAgeDay)
                    str.Append(string.Format(" WHEN '{0}' THEN {2}.{1}{0}", r, field, tableName));
            }
            str.Append(string.Format(" ELSE {1}.{0} END {2} ", field, tableName, header));
            return str.ToString();
        }

        /// <summary>
        /// 报告日期列（不转换日期格式）
        /// </summary>
        public static string GetReportDateFiledForSelectHeaderNoFormat(string tableName, string flowField, string header)
        {
            return GetDateFiledForHeader(tableName, flowField, "ReportDate", header);
        }

        /// <summary>
        /// 报告日期列（yyyy-MM-dd），列名 ReportDate
        /// </summary>
        public static string GetReportDateFiledForSelectHeader(string tableName, string flowField)
        {
            return GetReportDateFiledForSelectGroupBy(tableName, flowField) + "ReportDate ";
        }

        /// <summary>
        /// 按龄期取的报告日期，用于查询条件，如 " CASE T.CurrentFlow WHEN '3' THEN T.ReportDate3 ELSE T.ReportDate END "
        /// </summary>
        public static string GetReportDateFiledForWhere(string tableName, string flowField)
        {
            return GetDateFiledForHeader(tableName, flowField, "ReportDate", "");
        }

        /// <summary>
        /// 报告日期列对应的分组字段（与 GetReportDateFiledForSelectHeader 同一表达式）
        /// </summary>
        public static string GetReportDateFiledForSelectGroupBy(string tableName, string flowField)
        {
            return string.Format(" CONVERT(VARCHAR(10),{0},23) ", GetReportDateFiledForWhere(tableName, flowField));
        }

        /// <summary>
        /// 检测项目名称列：有自定义名称时取自定义名称
        /// </summary>
        public static string GetZrCodeNameHeader(string tableName, string header)
        {
            return string.Format("CASE WHEN ISNULL({0}.CustomName,'')='' THEN {0}.Name ELSE {0}.CustomName END {1}", tableName, header);
        }

        /// <summary>
        /// 查询数据表
        /// </summary>
        public static System.Data.DataTable QueryTable(string sql)
        {
            return BRARITOR.Runtime.SQLObbeVik.QueryTable(sql);
        }

        /// <summary>
        /// 数据库服务器的当前时间
        /// </summary>
        public static System.DateTime DbDateTime()
        {
            return BRARITOR.Runtime.SQLObbeVik.GetServerDateTime();
        }

        /// <summary>
        /// 系统参数“设备使用记录增加校核人”：校核通过时写入校核人
        /// </summary>
        public static bool MachineRecordIsNeedAppendProvePerson(string fc)
        {
            return isYes("设备使用记录增加校核人", fc);
        }

        /// <summary>
        /// 系统参数“下一龄期试验任务需要重新指派”：为是时，批准后不沿用本龄期的试验任务
        /// </summary>
        public static bool IsNeedAddNextAgeDayTask(string fc)
        {
            return isYes("下一龄期试验任务需要重新指派", fc);
        }

        /// <summary>
        /// 系统参数为“是”、“1”或“true”
        /// </summary>
        private static bool isYes(string configKey, string fc)
        {
            // GetSingle with parameters returns the row count through the web service, so the
            // values go in as escaped literals, as Extend.IsReportDateEqualsApproveDate does.
            var value = System.Convert.ToString(BRARITOR.Runtime.SQLObbeVik.GetSingle(
                $"SELECT ConfigValue FROM T_SYS_SystemConfig WHERE IsDel=0 AND ConfigKey='{configKey.Replace("'", "''")}' AND FC='{(fc ?? "").Replace("'", "''")}'"));
            return value == "是" || value == "1" || value.ToLower() == "true";
        }
    }
}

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
        /// 检测项目名称列：有自定义名称时取自定义名称
        /// </summary>
        public static string GetZrCodeNameHeader(string tableName, string header)
        {
            return string.Format("CASE WHEN ISNULL({0}.CustomName,'')='' THEN {0}.Name ELSE {0}.CustomName END {1}", tableName, header);
        }
    }
}

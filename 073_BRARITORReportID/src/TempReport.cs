/*
 * Formats a temporary-report ID from a configured pattern, which defaults to
 * "@ReportID@-J@index@", by putting in the report ID and, when present, a 1-based sequence number.
 */
using System;
using System.Data.SqlClient;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
namespace BRARITOR.ReportID
{
    public class TempReport
    {
        public Tuple<bool, string> Create(string sampleID, string reportID, string fc)
        {
            string mark = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.临时报告报告编号格式, fc: fc);
            if (string.IsNullOrEmpty(mark)) mark = "@ReportID@-J@index@";

            string retu = mark.Replace("@ReportID@", reportID);
            if (retu.Contains("index"))
            {
                int index = getIndex(sampleID, fc);
                retu = retu.Replace("@index@", index.ToString());
            }

            return new Tuple<bool, string>(true, retu);
        }

        private int getIndex(string sampleID, string fc)
        {
            // Counts the sample's non-deleted T_CK_IDContrast rows of class 修改报告编号 and adds one.
            // Example: two existing rows give index 3, so "R9" becomes "R9-J3".
            string sql = $"SELECT COUNT(*) FROM T_CK_IDContrast WHERE IsDel=0 AND IDOriginal='{sampleID?.Replace("'", "''")}' AND Classify='{(int)BRARITOR.Base.SystemInfo.bratalinEnum.IDContrastClassify.修改报告编号}' AND FC='{fc?.Replace("'", "''")}'";
            object value = Runtime.SQLObbeVik.GetSingle(sql);
            return BRARITOR.SystemExtendFunction.Extend.ObjectToInt(value) + 1;
        }
    }
}

/*
 * Formats a modified-report ID by putting reportID into a configured pattern, which defaults to
 * "@ReportID@-G"; for example, "R100" becomes "R100-G".
 */
using System;

namespace BRARITOR.ReportID
{
    public class ModifyReport
    {
        public Tuple<bool, string> Create(string sampleID, string reportID, string fc)
        {
            string mark = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.报告编号_修改报告时格式, fc: fc);
            if (string.IsNullOrEmpty(mark)) mark = "@ReportID@-G";

            string retu = mark.Replace("@ReportID@", reportID);
            return new Tuple<bool, string>(true, retu);
        }
    }
}

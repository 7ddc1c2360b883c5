/*
 * Reads one sample's check-flow state and its trust and report IDs by joining flow info to common
 * info on SampleID and FC, with both rows undeleted.
 */
using System.Data;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Sample.Extend;

namespace ZrAudit
{
    public class BllRemoteAudit
    {
        /// <summary>
        /// On a match it fills every output from the first row and returns true. Otherwise it
        /// returns false, with the strings left empty and allFlow null. AllFlow is split into an
        /// array by AllAgeDayToArray.
        /// </summary>
        public bool GetSampleinfo(string SampleID, out string zrCode, out string currentFlow, out string[] allFlow, out string currentStep, out string trustID, out string reportID, string fc)
        {

            zrCode = "";
            currentFlow = "";

            currentStep = "";
            trustID = "";
            reportID = "";

            string sql = string.Format("SELECT t1.ZrCode,t1.CurrentStep, t1.CurrentFlow,t1.AllFlow,t2.TrustID,t2.ReportID FROM \r\n                T_CK_CheckFlowInfo t1,T_CK_CheckCommonInfo t2 where t1.SampleID=t2.SampleID AND t1.FC=t2.FC \r\n                and  t1.SampleID='{0}' and t1.isDel=0 and t2.isDel=0 AND t1.FC='{1}'", SqlText(SampleID), SqlText(fc));
            DataTable tb = BRARITOR.Runtime.SQLObbeVik.QueryTable(sql);
            if (tb != null && tb.Rows.Count > 0)
            {
                currentFlow = StringTool.GetNullValueForEmpty(tb.Rows[0]["CurrentFlow"]);
                allFlow = tb.Rows[0]["AllFlow"].AllAgeDayToArray();

                zrCode = StringTool.GetNullValueForEmpty(tb.Rows[0]["ZrCode"]);
                currentStep = StringTool.GetNullValueForEmpty(tb.Rows[0]["CurrentStep"]);
                trustID = StringTool.GetNullValueForEmpty(tb.Rows[0]["TrustID"]);
                reportID = StringTool.GetNullValueForEmpty(tb.Rows[0]["ReportID"]);
                return true;
            }
            else
            {
                allFlow = null;
                return false;
            }
        }

        /// <summary>
        /// Doubles single quotes for use inside SQL literals; null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

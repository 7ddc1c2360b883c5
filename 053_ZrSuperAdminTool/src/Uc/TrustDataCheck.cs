/*
 * Runs three checks on the live T_CK_TrustCommonInfo rows of one FC and returns one message line
 * per finding, in check order. The checks find rows with an empty TrustGuid, TrustGuids used more
 * than once, and ZRCode plus TrustID pairs stored more than once.
 */
using System.Collections.Generic;
using System.Data;
using ZR.Runtime;

namespace ZrSuperAdminTool.Uc
{
    /// <summary>
    /// 委托数据验证：检查委托公共信息（T_CK_TrustCommonInfo）的 TrustGuid，返回发现的问题，每条一行。
    /// </summary>
    public class TrustDataCheck
    {
        public List<string> GetTrustDataCheckResult(string fc)
        {
            string f = (fc ?? string.Empty).Replace("'", "''");
            var result = new List<string>();

            DataTable dt = SQLObbeVik.QueryTable(string.Format("SELECT ZRCode,TrustID FROM T_CK_TrustCommonInfo WHERE IsDel=0 AND FC='{0}' AND ISNULL(TrustGuid,'')='' ORDER BY ZRCode,TrustID", f));
            // A null table skips that check.
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                    result.Add(string.Format("TrustGuid 为空：项目 {0}，委托编号 {1}", row["ZRCode"], row["TrustID"]));

            // Empty guids are left out here, having been listed by the first check; two rows
            // sharing guid G give "TrustGuid 重复：G，共 2 条".
            dt = SQLObbeVik.QueryTable(string.Format("SELECT TrustGuid,COUNT(*) Num FROM T_CK_TrustCommonInfo WHERE IsDel=0 AND FC='{0}' AND ISNULL(TrustGuid,'')<>'' GROUP BY TrustGuid HAVING COUNT(*)>1", f));
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                    result.Add(string.Format("TrustGuid 重复：{0}，共 {1} 条", row["TrustGuid"], row["Num"]));

            // Counts by project and trust number regardless of guid, so a pair can be reported
            // here even when its guids differ.
            dt = SQLObbeVik.QueryTable(string.Format("SELECT ZRCode,TrustID,COUNT(*) Num FROM T_CK_TrustCommonInfo WHERE IsDel=0 AND FC='{0}' GROUP BY ZRCode,TrustID HAVING COUNT(*)>1", f));
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                    result.Add(string.Format("委托重复：项目 {0}，委托编号 {1}，共 {2} 条", row["ZRCode"], row["TrustID"], row["Num"]));

            return result;
        }
    }
}

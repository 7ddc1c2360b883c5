/*
 * Sets TrustTag to 2 on T_CK_CheckCommonInfo rows of the current FC that have a T_CK_CheckFlowInfo
 * row with the same SampleID, FC and IsDel whose CurrentStep is not '暂存'.
 */
using System;
using System.Collections.Generic;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using TalriDex.Base;

namespace TalriDex.AfterLogin.Items
{
    class V2020052602 : UpBase, IUpAfterLogin
    {
        string IUpAfterLogin.Name { get { return "日常升级"; } }
        string IUpAfterLogin.Up()
        {
            List<string> sqls = new List<string>(4);

            // TrustTag<2 skips rows already at 2 or above, so a rerun only touches rows that
            // became eligible since. FC1 is quote-doubled before it replaces {0}.
            string s1 = "UPDATE a SET a.TrustTag=2 FROM T_CK_CheckCommonInfo a INNER JOIN T_CK_CheckFlowInfo b ON a.SampleID=b.SampleID AND a.FC=b.FC AND a.IsDel=b.IsDel AND a.TrustTag<2 AND b.CurrentStep<>'暂存' WHERE a.FC='{0}'";
            sqls.Add(string.Format(s1, (ApplicationData.FC1 ?? string.Empty).Replace("'", "''")));
            try
            {
                SQLObbeVik.ExecuteSqlTran(sqls);
            }
            catch (Exception e)
            {
                return e.Message;
            }
            return null;
        }
    }
}

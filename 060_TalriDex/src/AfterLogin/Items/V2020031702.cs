/*
 * Sets CheckClassify on T_CK_CheckCommonInfo rows of the current FC whose value is NULL or -1. The
 * value comes from the undeleted T_CK_CheckClass row with the same FC and ZRCode whose
 * CheckClassify is above -1.
 */
using System;
using System.Collections.Generic;
using ZR.Runtime;
using ZrApplicationMap;
using TalriDex.Base;

namespace TalriDex.AfterLogin.Items
{
    class V2020031702 : UpBase, IUpAfterLogin
    {
        string IUpAfterLogin.Name { get { return "日常升级"; } }
        string IUpAfterLogin.Up()
        {
            List<string> sqls = new List<string>();
            // FC1 has its single quotes doubled before it is spliced in, and a null FC1 becomes
            // FC=''.
            string s1 = @"UPDATE a SET a.CheckClassify=ISNULL(b.CheckClassify,-1) FROM T_CK_CheckCommonInfo a LEFT JOIN T_CK_CheckClass b ON a.FC=b.FC AND a.ZRCode=b.ZRCode AND b.IsDel=0 WHERE ISNULL(a.CheckClassify, '-1')=-1 AND b.IsDel=0 AND b.CheckClassify>-1" 
                + string.Format(" AND a.FC='{0}'", (ApplicationData.FC1 ?? string.Empty).Replace("'", "''"));
            sqls.Add(s1);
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

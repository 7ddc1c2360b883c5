/*
 * Copies each trust's TrustGuid onto T_CK_CheckCommonInfo rows that have a TrustID but no
 * TrustGuid, matching on ZRCode, FC, TrustID and IsDel. The added column must exist before the
 * UPDATE, so it comes first in the list.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V2019112002 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> list = new List<string>()
            {
                getSql_AddColumn("T_CK_CheckCommonInfo", "TrustGuid", "char(36)", true),
                "UPDATE a SET a.TrustGuid = b.TrustGuid FROM T_CK_CheckCommonInfo a RIGHT JOIN T_CK_TrustCommonInfo b ON a.ZRCode=b.ZRCode AND a.FC=b.FC AND a.TrustID=b.TrustID AND a.IsDel=b.IsDel WHERE ISNULL(a.TrustID, '')<>''  AND ISNULL(a.TrustGuid, '')=''"
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

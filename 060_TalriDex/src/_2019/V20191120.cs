/*
 * Adds TrustGuid to the trust and sample tables and fills in GUIDs where they are missing.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V20191120 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Order matters: the first UPDATE needs the TrustGuid column added above it.
            // SampleGuid is filled before the last UPDATE copies it from deleted samples (IsDel=1)
            // to T_Log_SampleBackDelete rows matched on ZRCode, FC and SampleID. ISNULL(x, '')=''
            // catches both NULL and empty values.
            List<string> list = new List<string>()
            {
                getSql_AddColumn("T_CK_TrustCommonInfo", "TrustGuid", "char(36)", true),
                getSql_AddColumn("T_CK_CheckCommonInfo", "TrustGuid", "char(36)", true),
                "UPDATE T_CK_TrustCommonInfo SET TrustGuid=NEWID() WHERE TrustGuid IS NULL",
                "UPDATE T_CK_CheckCommonInfo SET SampleGuid=NEWID() WHERE ISNULL(SampleGuid, '')=''",
                "UPDATE b SET b.SampleGuid = a.SampleGuid FROM T_CK_CheckCommonInfo a LEFT JOIN T_Log_SampleBackDelete b ON a.ZRCode=b.ZRCode AND a.FC=b.FC AND a.SampleID=b.SampleID AND a.IsDel=1 WHERE a.IsDel=1 AND ISNULL(b.SampleGuid, '')='';",
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

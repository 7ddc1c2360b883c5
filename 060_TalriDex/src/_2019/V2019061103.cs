/*
 * Returns three getSql_AddColumn statements tagged Classify.Code: ReportID on T_RP_FileExplain,
 * which V20190606 creates, and two bit columns on T_CK_CheckCommonInfo, each passed true and "1".
 */
using System;
using System.Collections.Generic;
using ZrTools;
namespace TalriDex._2019
{
    class V2019061103 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                getSql_AddColumn("T_RP_FileExplain ","ReportID","varchar(100)"),
                getSql_AddColumn("T_CK_CheckCommonInfo","SampleIDSerialNumStatus","bit",true,"1"),
                getSql_AddColumn("T_CK_CheckCommonInfo","TrustIDSerialNumStatus","bit",true,"1")
            });
        }
    }
}

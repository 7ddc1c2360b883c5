/*
 * Sets SampleID to varchar(100) on three T_CK tables through getSql_AlterColumn, then adds
 * TrustTag to T_CK_CheckCommonInfo and backfills it.
 */
using System;
using System.Collections.Generic;
using ZrTools;
namespace TalriDex._2019
{
    class V2019061102 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The closing UPDATE names TrustTag, so it must follow that add; it writes 2 into
            // every row where TrustTag is NULL.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                getSql_AlterColumn("T_CK_CheckCommonInfo","SampleID","varchar(100)"),
                getSql_AlterColumn("T_CK_CheckFlowInfo","SampleID","varchar(100)"),
                getSql_AlterColumn("T_CK_CheckCurrencyCommonInfo","SampleID","varchar(100)"),
                getSql_AddColumn("T_CK_CheckCommonInfo","TrustTag","int",true,"2"),
                "UPDATE T_CK_CheckCommonInfo SET TrustTag=2 WHERE TrustTag IS NULL"
            });
        }
    }
}

/*
 * Adds CheckClassify to T_CHR_CheckItemDetail with default "0", then sets CheckClassify on
 * T_CK_CheckClass rows according to DllFileName.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V20200310 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            // The three updates do not overlap. ZrCHKCommonXls.dll gets 2, CHK_Currency.dll gets 1
            // and any other name gets 0. A NULL DllFileName fails both <> tests and is left
            // unchanged.
            List<String> list = new List<String>()
            {

                this.getSql_AddColumn("T_CHR_CheckItemDetail", "CheckClassify", "int", false, "0"),
                "UPDATE T_CK_CheckClass SET CheckClassify=2 WHERE DllFileName='ZrCHKCommonXls.dll'",
                "UPDATE T_CK_CheckClass SET CheckClassify=1 WHERE DllFileName='CHK_Currency.dll'",
                "UPDATE T_CK_CheckClass SET CheckClassify=0 WHERE DllFileName<>'CHK_Currency.dll' AND DllFileName<>'ZrCHKCommonXls.dll'",
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

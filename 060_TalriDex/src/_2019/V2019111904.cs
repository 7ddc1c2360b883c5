/*
 * Adds the same two non-null columns, IsToMasked as bit and MaskedValidatingType as int, both
 * defaulting to 0, to both T_CM_CheckCommonInfoFieldSet and T_CM_CheckCommonInfoFieldSetWeb, so
 * the pair of tables gains matching columns.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V2019111904 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> list = new List<string>()
            {
                getSql_AddColumn("T_CM_CheckCommonInfoFieldSet", "IsToMasked", "bit", false,"0"),
                getSql_AddColumn("T_CM_CheckCommonInfoFieldSet", "MaskedValidatingType", "int", false,"0"),

                getSql_AddColumn("T_CM_CheckCommonInfoFieldSetWeb", "IsToMasked", "bit", false,"0"),
                getSql_AddColumn("T_CM_CheckCommonInfoFieldSetWeb", "MaskedValidatingType", "int", false,"0")
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

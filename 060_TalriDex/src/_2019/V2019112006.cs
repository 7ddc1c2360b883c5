/*
 * Adds nullable CNCA_ExportDateTime (datetime) and CNCA_ExportPerson (varchar(20)) columns to
 * T_CK_TrustCommonInfo, the table created in V2019110502, with no defaults.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V2019112006 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> list = new List<string>()
            {
                getSql_AddColumn("T_CK_TrustCommonInfo", "CNCA_ExportDateTime", "datetime", true),
                getSql_AddColumn("T_CK_TrustCommonInfo", "CNCA_ExportPerson", "varchar(20)", true)
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

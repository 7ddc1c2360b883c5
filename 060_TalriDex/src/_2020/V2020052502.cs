/*
 * Adds MaxRowCount and MaxColumnCount as int columns to T_RP_ReportModelXls, both with true and no
 * default, returned as two statements tagged Classify.Code.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V2020052502 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            List<String> list = new List<String>()
            {
               this.getSql_AddColumn("T_RP_ReportModelXls", "MaxRowCount", "int", true,null),
               this.getSql_AddColumn("T_RP_ReportModelXls", "MaxColumnCount", "int", true,null),

            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

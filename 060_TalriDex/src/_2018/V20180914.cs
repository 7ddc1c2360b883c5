/*
 * Adds two columns to T_CK_ReportPrint, in this order: SampleID as nvarchar(200) and PrintType as
 * nvarchar(10). Each call passes "0" as the fifth getSql_AddColumn argument.
 */
using System;
using System.Collections.Generic;
using TalriDex;

namespace TalriDex._2018
{
    class V20180914 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CK_ReportPrint", "SampleID", "nvarchar(200)", true,"0"),
                  getSql_AddColumn("T_CK_ReportPrint", "PrintType", "nvarchar(10)", true,"0")
            });
        }
    }
}

/*
 * Returns four getSql_AddColumn calls that add nullable columns to T_CK_ReportPrint:
 * PrintPersonID, PrintPerson and PrintTarget as nvarchar(20), and Remark as nvarchar(500), none
 * with a default.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V20191112 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> list = new List<string>()
            {
                getSql_AddColumn("T_CK_ReportPrint", "PrintPersonID", "nvarchar(20)", true),
                getSql_AddColumn("T_CK_ReportPrint", "PrintPerson", "nvarchar(20)", true),
                getSql_AddColumn("T_CK_ReportPrint", "PrintTarget", "nvarchar(20)", true),
                getSql_AddColumn("T_CK_ReportPrint", "Remark", "nvarchar(500)", true)
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

/*
 * Adds four nullable columns to T_CK_ReportReceived: TempSavePersonID and TempSavePerson as
 * nvarchar(20), IsTempSave as bit, and TempSaveDate as datetime. Only IsTempSave passes a default,
 * "0", alongside its true flag.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V2019111902 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> list = new List<string>()
            {
                getSql_AddColumn("T_CK_ReportReceived", "TempSavePersonID", "nvarchar(20)", true),
                getSql_AddColumn("T_CK_ReportReceived", "TempSavePerson", "nvarchar(20)", true),
                getSql_AddColumn("T_CK_ReportReceived", "IsTempSave", "bit", true,"0"),
                getSql_AddColumn("T_CK_ReportReceived", "TempSaveDate", "datetime", true)
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

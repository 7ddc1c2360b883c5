/*
 * Returns one Classify.Code entry from getSql_AddColumn for UploadCount, int, on
 * T_RP_TrustReportData, with the extra arguments true and "0".
 */
using System;
using System.Collections.Generic;


namespace TalriDex._2018
{
    class V2018101702 : UpBase,IUp, IBaseUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                 getSql_AddColumn("T_RP_TrustReportData","UploadCount","int",true,"0"),
            });
        }
    }
}

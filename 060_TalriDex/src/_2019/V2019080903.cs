using System;
using System.Collections.Generic;
using ZrDbHelper.Models;

namespace TalriDex._2019
{
    class V2019080903 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Returns, tagged Classify.Code, one getSql_DropColumn statement removing NewReportID
            // from T_CK_CheckCommonInfo.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                getSql_DropColumn("T_CK_CheckCommonInfo","NewReportID")
            });
        }
    }
}

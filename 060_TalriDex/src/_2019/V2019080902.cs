using System;
using System.Collections.Generic;
using ZrDbHelper.Extensions;
using ZrDbHelper.Models;

namespace TalriDex._2019
{
    class V2019080902 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Returns, tagged Classify.Code, four statements for T_CK_CheckClass and
            // T_CK_CheckCommonInfo. The UPDATE must stay after the add of
            // IsTogetherPassBackSameTrust, because it sets that column to 0 on every existing row.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CK_CheckClass","IsTogetherPassBackSameTrust","bit",true,"0"),
                "update T_CK_CheckClass set IsTogetherPassBackSameTrust=0",
                getSql_AddColumn("T_CK_CheckClass","MachineIds","varchar(100)"),
                getSql_DropColumn("T_CK_CheckCommonInfo","NewReportID")
            });
        }
    }
}

/*
 * Adds three columns to T_RP_ReportModify_Apply via getSql_AddColumn and then backfills
 * ModifyMode, all tagged Classify.Code.
 */
using System;
using System.Collections.Generic;
using ZrTools;
namespace TalriDex._2019
{
    class V2019050604 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The UPDATE must stay after the ModifyMode add, since it names that column; it sets 1
            // on any row still NULL there.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                 getSql_AddColumn("T_RP_ReportModify_Apply ","ReasonClassify","nvarchar(20)"),
                 getSql_AddColumn("T_RP_ReportModify_Apply ","MoreData","varchar(2000)"),
                 getSql_AddColumn("T_RP_ReportModify_Apply ","ModifyMode","int",false,"1"),
                 "UPDATE T_RP_ReportModify_Apply SET ModifyMode=1 WHERE ModifyMode IS NULL"
            });
        }
    }
}

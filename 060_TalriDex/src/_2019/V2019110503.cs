/*
 * Adds three non-null columns to T_CK_TaskList, each with a default: TaskAllotClassify 0,
 * IsPrimary 1 and WorkloadPercent 100; decimal(8,2) holds values up to 999999.99.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V2019110503 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> list = new List<string>()
            {
                getSql_AddColumn("T_CK_TaskList", "TaskAllotClassify", "int", false, "0"),
                getSql_AddColumn("T_CK_TaskList", "IsPrimary", "bit", false, "1"),
                getSql_AddColumn("T_CK_TaskList", "WorkloadPercent", "decimal(8,2)", false, "100")
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

/*
 * Adds the same varchar(50) column name to both T_CHK_CarbonStructuralSteel and
 * T_CHK_HighSLStructuralSteel, one getSql_AddColumn statement per table, in that order.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V20180728 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","检测标准","varchar(50)"),
                getSql_AddColumn("T_CHK_HighSLStructuralSteel", "检测标准", "varchar(50)")
            });
        }
    }
}

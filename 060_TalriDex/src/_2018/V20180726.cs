/*
 * Adds a varchar(50) column to T_CHK_Steel and another to T_CHK_SteelLink. GetScript is an
 * explicit IUp implementation, so it is reachable only through that interface.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V20180726 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CHK_Steel","检测标准2","varchar(50)"),
                getSql_AddColumn("T_CHK_SteelLink", "检测标准", "varchar(50)")
            });
        }
    }
}

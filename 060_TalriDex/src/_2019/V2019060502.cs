/*
 * Returns three getSql_AddColumn statements, tagged Classify.Code, for the varchar(20) columns
 * 抗压_强度平均值1, 2 and 3 on T_CHK_Brick1; V20190516 passes the same arguments.
 */
using System;
using System.Collections.Generic;
using ZrTools;
namespace TalriDex._2019
{
    class V2019060502 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                getSql_AddColumn("T_CHK_Brick1","抗压_强度平均值1","varchar(20)"),
                getSql_AddColumn("T_CHK_Brick1","抗压_强度平均值2","varchar(20)"),
                 getSql_AddColumn("T_CHK_Brick1","抗压_强度平均值3","varchar(20)")
            });
        }
    }
}

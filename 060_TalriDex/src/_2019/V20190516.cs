/*
 * Returns a Classify.Code script of three getSql_AddColumn statements that add the varchar(20)
 * columns 抗压_强度平均值1, 2 and 3 to T_CHK_Brick1, in that order.
 */
using System;
using System.Collections.Generic;
using ZrTools;

namespace TalriDex._2019
{
    class V20190516 : UpBase, IUp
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

/*
 * Returns two getSql_AddColumn statements tagged Classify.Code that add 取样员 as varchar(20) and
 * 取样员证号 as varchar(30) to T_CHK_WaterproofAgent.
 */
using System;
using System.Collections.Generic;
using ZrTools;
namespace TalriDex._2019
{
    class V2019062802 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                getSql_AddColumn("T_CHK_WaterproofAgent","取样员","varchar(20)"),
                getSql_AddColumn("T_CHK_WaterproofAgent","取样员证号","varchar(30)")
            });
        }
    }
}

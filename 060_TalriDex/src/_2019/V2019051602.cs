/*
 * Returns one Classify.Code statement from getSql_AddColumn that adds the varchar(60) column 接头型式
 * to T_CHK_SteelLink.
 */
using System;
using System.Collections.Generic;
using ZrTools;
namespace TalriDex._2019
{
    class V2019051602 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
               getSql_AddColumn("T_CHK_SteelLink ","接头型式","varchar(60)")
            });
        }
    }
}

using System;
using System.Collections.Generic;
using ZrDbHelper.Models;

namespace TalriDex._2019
{
    class V20190731 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Returns, tagged Classify.Code, one statement from getSql_AddColumn adding
            // varchar(20) column 接头数量 to T_CHK_SteelLink.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CHK_SteelLink","接头数量","varchar(20)")
            });
        }
    }
}

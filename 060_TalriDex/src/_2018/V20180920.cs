/*
 * Adds three columns to T_CHK_Brick: two bit flags, each passed "0" as a fifth argument, and a
 * DateTime column called without one. V2018092003 repeats the same trio on T_CHK_Coal.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V20180920 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CHK_Brick", "是否显示出厂日期", "bit", true,"0"),
                  getSql_AddColumn("T_CHK_Brick", "是否显示生产日期", "bit", true,"0"),
                getSql_AddColumn("T_CHK_Brick", "生产日期", "DateTime", true),
            });
        }
    }
}

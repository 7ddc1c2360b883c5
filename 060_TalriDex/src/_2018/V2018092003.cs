/*
 * Adds to T_CHK_Coal the same three columns, types and arguments that V20180920 adds to
 * T_CHK_Brick. V2018092004 updates both bit columns in both tables, so these columns have to exist
 * before it runs.
 */
using System;
using System.Collections.Generic;
using TalriDex;

namespace TalriDex._2018
{
    class V2018092003 : UpBase, IUp
    {

        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {

                getSql_AddColumn("T_CHK_Coal", "是否显示出厂日期", "bit", true,"0"),
                  getSql_AddColumn("T_CHK_Coal", "是否显示生产日期", "bit", true,"0"),
                getSql_AddColumn("T_CHK_Coal", "生产日期", "DateTime", true),
            });

        }
    }
}

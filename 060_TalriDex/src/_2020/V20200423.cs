/*
 * Returns twelve getSql_AddColumn statements for T_CHK_Strike, tagged Classify.Code. Each adds a
 * varchar(20) column with the same flag, so these values are held as strings.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    /// <summary>
    /// 土击实试验新增字段
    /// </summary>
    class V20200423 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            // Two columns share one prefix with suffixes 1 and 2. The other ten share a second
            // prefix with suffixes running 1_1, 1_2 up to 5_1, 5_2, which gives five pairs.
            lst.Add(getSql_AddColumn("T_CHK_Strike", "风干_湿土1", "varchar(20)", true));
            lst.Add(getSql_AddColumn("T_CHK_Strike", "风干_湿土2", "varchar(20)", true));
            lst.Add(getSql_AddColumn("T_CHK_Strike", "击实_湿土质量1_1", "varchar(20)", true));
            lst.Add(getSql_AddColumn("T_CHK_Strike", "击实_湿土质量1_2", "varchar(20)", true));
            lst.Add(getSql_AddColumn("T_CHK_Strike", "击实_湿土质量2_1", "varchar(20)", true));
            lst.Add(getSql_AddColumn("T_CHK_Strike", "击实_湿土质量2_2", "varchar(20)", true));
            lst.Add(getSql_AddColumn("T_CHK_Strike", "击实_湿土质量3_1", "varchar(20)", true));
            lst.Add(getSql_AddColumn("T_CHK_Strike", "击实_湿土质量3_2", "varchar(20)", true));
            lst.Add(getSql_AddColumn("T_CHK_Strike", "击实_湿土质量4_1", "varchar(20)", true));
            lst.Add(getSql_AddColumn("T_CHK_Strike", "击实_湿土质量4_2", "varchar(20)", true));
            lst.Add(getSql_AddColumn("T_CHK_Strike", "击实_湿土质量5_1", "varchar(20)", true));
            lst.Add(getSql_AddColumn("T_CHK_Strike", "击实_湿土质量5_2", "varchar(20)", true));
            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }
}

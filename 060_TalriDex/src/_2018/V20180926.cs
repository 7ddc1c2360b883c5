/*
 * Returns one list that alters two tables: first four result columns on T_CHK_SlagPowder sharing
 * the 碱含量_ prefix, then three varchar(128) columns on T_SYS_Project.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V20180926 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // 碱含量_判定结果 is nvarchar(2), so it holds at most two characters. The T_SYS_Project
            // columns are varchar rather than nvarchar, so their text is stored in the collation's
            // code page, not as Unicode.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CHK_SlagPowder", "碱含量_指标要求", "nvarchar(20)", true),
  getSql_AddColumn("T_CHK_SlagPowder", "碱含量_试验结果值", "nvarchar(20)", true),
  getSql_AddColumn("T_CHK_SlagPowder", "碱含量_检测结论", "nvarchar(10)", true),
  getSql_AddColumn("T_CHK_SlagPowder", "碱含量_判定结果", "nvarchar(2)", true),
   getSql_AddColumn("T_SYS_Project", "BusinessUserName", "varchar(128)", true),
   getSql_AddColumn("T_SYS_Project", "BusinessUserCode", "varchar(128)", true),
  getSql_AddColumn("T_SYS_Project", "Area", "varchar(128)", true),
            });
        }
    }
}

/*
 * Adds the same three nullable columns to both T_Base_JCTree and T_Base_JCTreeForUser:
 * LastModifyDateTime, LastModifyUser as varchar(20) and LastModifyMachineInfo as varchar(30).
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V2019112602 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The six calls touch distinct table and column pairs and pass no default, so none
            // depends on another.
            List<string> list = new List<string>()
            {
                getSql_AddColumn("T_Base_JCTree", "LastModifyDateTime", "datetime", true),
                getSql_AddColumn("T_Base_JCTree", "LastModifyUser", "varchar(20)", true),
                getSql_AddColumn("T_Base_JCTree", "LastModifyMachineInfo", "varchar(30)", true),

                getSql_AddColumn("T_Base_JCTreeForUser", "LastModifyDateTime", "datetime", true),
                getSql_AddColumn("T_Base_JCTreeForUser", "LastModifyUser", "varchar(20)", true),
                getSql_AddColumn("T_Base_JCTreeForUser", "LastModifyMachineInfo", "varchar(30)", true)
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

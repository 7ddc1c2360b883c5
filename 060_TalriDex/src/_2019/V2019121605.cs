/*
 * Adds three tracking columns to T_SYS_CustomQueryWhere: the last modify time, the user (up to 20
 * characters) and the machine info (up to 30 characters). It also adds a bit column,
 * IsCreateProject, to T_WT_UserInfo.
 */
using System;
using System.Collections.Generic;

using Tuple_TwoKey = System.Collections.Generic.List<System.Tuple<object, object>>;
using Tuple_threeKey = System.Collections.Generic.List<System.Tuple<object, object, object>>;

namespace TalriDex._2019
{
    class V2019121605 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The UPDATE must stay after the add, since it can only refer to IsCreateProject once
            // the column exists. It sets 0 on any rows where the column is still NULL.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                 getSql_AddColumn("T_SYS_CustomQueryWhere", "LastModifyDateTime","datetime"),
                  getSql_AddColumn("T_SYS_CustomQueryWhere", "LastModifyUser","varchar(20)"),
                  getSql_AddColumn("T_SYS_CustomQueryWhere", "LastModifyMachineInfo","varchar(30)"),

                   getSql_AddColumn("T_WT_UserInfo", "IsCreateProject","bit",true,"0"),
                  $"UPDATE T_WT_UserInfo SET IsCreateProject=0 WHERE IsCreateProject IS NULL",
            });
        }
    }
}

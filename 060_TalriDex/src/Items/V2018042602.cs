/*
 * Adds CancelledDate, CancelledUserCode and CancelledUserName to T_CK_TaskList, with the same
 * types as the DoneDate, DoneUserCode and DoneUserName columns from V20180426.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 理化室  取消时间
    /// </summary>
    class V2018042602 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Each getSql_AddColumn call returns one script string, so the list holds one
            // statement per column.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {

                base. getSql_AddColumn("T_CK_TaskList","CancelledDate","datetime", true),
                 base. getSql_AddColumn("T_CK_TaskList","CancelledUserCode","varchar(20)", true),
                  base. getSql_AddColumn("T_CK_TaskList","CancelledUserName","nvarchar(5)", true)
            });


            return tl;
        }
    }
}

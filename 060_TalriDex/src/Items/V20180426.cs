/*
 * Adds five columns to T_CK_TaskList through getSql_AddColumn: DoneDate, DoneUserCode,
 * DoneUserName, an IsCancelled bit and CancelledReason.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 理化室
    /// </summary>
    class V20180426 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // IsCancelled is the only call that passes false and a "0" argument, while the others
            // pass true. The call works with or without the base prefix because the helper is
            // inherited.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {

                base. getSql_AddColumn("T_CK_TaskList","DoneDate","datetime", true),
                 base. getSql_AddColumn("T_CK_TaskList","DoneUserCode","varchar(20)", true),
                  base. getSql_AddColumn("T_CK_TaskList","DoneUserName","nvarchar(5)", true),
                   getSql_AddColumn("T_CK_TaskList","IsCancelled","bit", false,"0"),
                    base. getSql_AddColumn("T_CK_TaskList","CancelledReason","nvarchar(20)", true)
            });


            return tl;
        }
    }
}

/*
 * Adds three nvarchar(10) columns, UserName1 to UserName3, to T_CK_TaskList.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20170912 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Each holds at most 10 characters, and existing rows get NULL.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>() {
                    @"alter table T_CK_TaskList add UserName1 nvarchar(10)",
                    @"alter table T_CK_TaskList add UserName2 nvarchar(10)",
                    @"alter table T_CK_TaskList add UserName3 nvarchar(10)"});
        }
    }
}

/*
 * Adds one nullable varchar(50) Authentication column to T_CK_CheckClass.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20170831 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Existing rows get NULL in the new column.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>()
                 {
                    @"alter table T_CK_CheckClass add Authentication varchar(50)"
                    });
        }
    }
}

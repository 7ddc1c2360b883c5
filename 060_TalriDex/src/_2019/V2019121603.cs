/*
 * Changes T_SYS_CustomQueryWhere.ColumnsArray to nvarchar(MAX) through the inherited
 * getSql_AlterColumn helper. This removes any fixed character limit on the column and keeps it
 * able to hold Unicode text.
 */
using System;
using System.Collections.Generic;

using Tuple_TwoKey = System.Collections.Generic.List<System.Tuple<object, object>>;
using Tuple_threeKey = System.Collections.Generic.List<System.Tuple<object, object, object>>;

namespace TalriDex._2019
{
    class V2019121603 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                 getSql_AlterColumn("T_SYS_CustomQueryWhere", "ColumnsArray", "nvarchar(MAX)"),
            });
        }
    }
}

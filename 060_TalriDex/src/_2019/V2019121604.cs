/*
 * Changes T_CK_CheckCommonInfo.UnitPrice to decimal(18,2), which holds up to 18 digits with two of
 * them after the point. A value such as 12.345 is rounded to 12.35 when stored.
 */
using System;
using System.Collections.Generic;

using Tuple_TwoKey = System.Collections.Generic.List<System.Tuple<object, object>>;
using Tuple_threeKey = System.Collections.Generic.List<System.Tuple<object, object, object>>;

namespace TalriDex._2019
{
    class V2019121604 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AlterColumn("T_CK_CheckCommonInfo", "UnitPrice", "decimal(18,2)"),
            });
        }
    }
}

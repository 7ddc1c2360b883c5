/*
 * Gives T_CK_CheckFlowInfo.IsBack a named default of 0 and then sets existing NULL values to 0.
 */
using System;
using System.Collections.Generic;

using Tuple_TwoKey = System.Collections.Generic.List<System.Tuple<object, object>>;
using Tuple_threeKey = System.Collections.Generic.List<System.Tuple<object, object, object>>;

namespace TalriDex._2019
{
    class V2019121606 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // A default only applies to later inserts that leave out the column, which is why the
            // UPDATE is still needed for rows that are already stored.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                 @"ALTER TABLE T_CK_CheckFlowInfo ADD CONSTRAINT bratalin_default0_IsBack DEFAULT (0) FOR IsBack",
                 @"UPDATE T_CK_CheckFlowInfo SET IsBack=0 WHERE IsBack IS NULL",
            });
        }
    }
}

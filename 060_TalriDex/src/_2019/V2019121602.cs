/*
 * Adds UseDateStart and UseDateEnd datetime columns to both T_SYS_QualificationSeal and
 * T_SYS_Auth_Unify. These are the same two tables that V2019121103 gave an Abstract column, and
 * each table gets both bounds so that a period can be checked per row.
 */
using System;
using System.Collections.Generic;

using Tuple_TwoKey = System.Collections.Generic.List<System.Tuple<object, object>>;
using Tuple_threeKey = System.Collections.Generic.List<System.Tuple<object, object, object>>;

namespace TalriDex._2019
{
    class V2019121602 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                 getSql_AddColumn("T_SYS_QualificationSeal", "UseDateStart","datetime"),
                    getSql_AddColumn("T_SYS_QualificationSeal", "UseDateEnd","datetime"),
                    getSql_AddColumn("T_SYS_Auth_Unify", "UseDateStart","datetime"),
                    getSql_AddColumn("T_SYS_Auth_Unify", "UseDateEnd","datetime"),
            });
        }
    }
}

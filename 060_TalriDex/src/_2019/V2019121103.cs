/*
 * Adds an nvarchar(50) column named Abstract to both T_SYS_QualificationSeal and T_SYS_Auth_Unify.
 * Each statement comes from the inherited getSql_AddColumn helper and is returned under
 * Classify.Code.
 */
using BRARITOR;
using ZR.Common;
using System.Collections.Generic;
using Tuple_TwoKey = System.Collections.Generic.List<System.Tuple<object, object>>;
using Tuple_threeKey = System.Collections.Generic.List<System.Tuple<object, object, object>>;
using System.Dynamic;
using System;

namespace TalriDex._2019
{
    class V2019121103 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_SYS_QualificationSeal", "Abstract", "nvarchar(50)"),
                getSql_AddColumn("T_SYS_Auth_Unify", "Abstract", "nvarchar(50)"),
            });
        }
    }
}

/*
 * Adds nullable AuthDateStart and AuthDateEnd datetime columns to T_SYS_QualificationSeal and
 * T_SYS_Auth_Unify, giving both tables the same start and end pair with no default.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V2019121102 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> list = new List<string>()
            {
                getSql_AddColumn("T_SYS_QualificationSeal", "AuthDateStart", "datetime", true),
                getSql_AddColumn("T_SYS_QualificationSeal", "AuthDateEnd", "datetime", true),
                getSql_AddColumn("T_SYS_Auth_Unify", "AuthDateStart", "datetime", true),
                getSql_AddColumn("T_SYS_Auth_Unify", "AuthDateEnd", "datetime", true)
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }

}

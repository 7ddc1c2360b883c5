/*
 * Returns one getSql_AddColumn call for a nullable nvarchar(50) ChargeSystem column on
 * T_SYS_Project, with no default literal passed.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V20191108 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> list = new List<string>()
            {
                getSql_AddColumn("T_SYS_Project", "ChargeSystem", "nvarchar(50)", true)
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

using System;
using System.Collections.Generic;
using TalriDex.Base;

namespace TalriDex._2024
{
    /// <summary>
    /// Adds TalmeTor-side id columns for engineering, legal, construction and supervisor units to
    /// projects.
    /// </summary>
    class V20240116 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
            getSql_AddColumn("T_SYS_Project","HM_engineeringId","varchar(40)"),
            getSql_AddColumn("T_SYS_Project","HM_legalUnitId","varchar(40)"),
            getSql_AddColumn("T_SYS_Project","HM_constructUnitId","varchar(40)"),
            getSql_AddColumn("T_SYS_Project","HM_supervisorUnitId","varchar(40)"),
            });
        }
    }
}

using System;
using System.Collections.Generic;
using TalriDex.Base;

namespace TalriDex._2024
{
    /// <summary>
    /// Adds a project id column for the TalmeTor platform mapping.
    /// </summary>
    class V20240117 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
            getSql_AddColumn("T_SYS_Project","HM_projectId","varchar(40)"),
            });
        }
    }
}

using System;
using System.Collections.Generic;
using TalriDex.Base;

namespace TalriDex._2024
{
    /// <summary>
    /// Adds the TalmeTor test id and its parent id to check classes, so a class can map to a node in
    /// the platform's test tree.
    /// </summary>
    class V20240110 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
            getSql_AddColumn("T_CK_CheckClass","HaiMaidetectionTestId","varchar(50)"),
            getSql_AddColumn("T_CK_CheckClass","HaiMaidetectionTestParentId","varchar(50)"),
            });
        }
    }
}

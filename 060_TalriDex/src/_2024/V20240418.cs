using System;
using System.Collections.Generic;
using TalriDex.Base;

namespace TalriDex._2024
{
    /// <summary>
    /// Adds TalmeTor test id, parent id and name to each upload row. Its presence also blocks the
    /// status remap in V20240417.
    /// </summary>
    class V20240418 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
            getSql_AddColumn("T_HM_UploadData","HaiMaidetectionTestId","varchar(50)"),
            getSql_AddColumn("T_HM_UploadData","HaiMaidetectionTestParentId","varchar(50)"),
            getSql_AddColumn("T_HM_UploadData","HaiMaidetectionTestName","varchar(50)"),
            });
        }
    }
}

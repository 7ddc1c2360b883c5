/*
 * Adds QueryGuid char(36) to T_CM_QuerySampleList and T_CM_QuerySampleSet through
 * getSql_AddColumn. char(36) fits the hyphenated text form of a GUID, which V2018041903 writes.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 增加UUID
    /// </summary>
    class V2018041902 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
            base. getSql_AddColumn("T_CM_QuerySampleList","QueryGuid","char(36)", true),
            base. getSql_AddColumn("T_CM_QuerySampleSet","QueryGuid","char(36)", true)

            });


            return tl;
        }
    }
}

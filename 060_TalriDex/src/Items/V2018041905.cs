/*
 * Drops QuerySampleID from T_CM_QuerySampleSet. This must run after V2018041904, whose UPDATE
 * reads that column to fill QueryGuid.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 删除字段QuerySampleID
    /// </summary>
    class V2018041905 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"ALTER TABLE T_CM_QuerySampleSet DROP COLUMN QuerySampleID"
            });

            return tl;
        }
    }
}

/*
 * Copies QueryGuid into each T_CM_QuerySampleSet row from the T_CM_QuerySampleList row whose RowID
 * equals its QuerySampleID. Only rows that are still NULL are updated, and a row with no match
 * stays NULL.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 根据 ZR编号、样品编号  查询 主子表 关系
    /// </summary>
    class V2018041904 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"UPDATE T_CM_QuerySampleSet SET QueryGuid=(SELECT QueryGuid FROM T_CM_QuerySampleList WHERE T_CM_QuerySampleSet.QuerySampleID=T_CM_QuerySampleList.RowID) WHERE QueryGuid IS NULL;"
            });

            return tl;
        }
    }
}

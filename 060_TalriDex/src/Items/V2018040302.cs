/*
 * Adds seven CheckOtherPersonID columns to T_CK_CheckFlowInfo, one for each suffix 1d, 2d, 3d, 7d,
 * 28d, 56d and 90d, each a nullable varchar(100).
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 校核、审核、批准  三人  修改
    /// </summary>
    class V2018040302 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Existing rows get NULL in all seven columns, and a rerun fails at the first
            // statement because that column name already exists.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"alter table dbo.T_CK_CheckFlowInfo  add CheckOtherPersonID1d varchar(100);",
                @"alter table dbo.T_CK_CheckFlowInfo  add CheckOtherPersonID2d varchar(100);",
                @"alter table dbo.T_CK_CheckFlowInfo  add CheckOtherPersonID3d varchar(100);",
                @"alter table dbo.T_CK_CheckFlowInfo  add CheckOtherPersonID7d varchar(100);",
                @"alter table dbo.T_CK_CheckFlowInfo  add CheckOtherPersonID28d varchar(100);",
                @"alter table dbo.T_CK_CheckFlowInfo  add CheckOtherPersonID56d varchar(100);",
                @"alter table dbo.T_CK_CheckFlowInfo  add CheckOtherPersonID90d varchar(100);"
            });

            return tl;
        }
    }
}

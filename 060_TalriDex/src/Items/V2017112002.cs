/*
 * Returns a Code-classified script that adds five datetime columns to T_CK_CheckFlowInfo,
 * CheckDateEnd3d through CheckDateEnd90d, with one ALTER per column. None has a default, so
 * existing rows hold NULL in each.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2017112002 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "ALTER table T_CK_CheckFlowInfo add CheckDateEnd3d datetime",
                "ALTER table T_CK_CheckFlowInfo add CheckDateEnd7d datetime",
                "ALTER table T_CK_CheckFlowInfo add CheckDateEnd28d datetime",
                "ALTER table T_CK_CheckFlowInfo add CheckDateEnd56d datetime",
                "ALTER table T_CK_CheckFlowInfo add CheckDateEnd90d datetime"
            });
        }
    }
}

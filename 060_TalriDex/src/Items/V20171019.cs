/*
 * Adds four varchar(10) columns to dbo.T_CHK_OutDase1, one for each age suffix: 1d, 3d, 7d and
 * 28d.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20171019 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The statements differ only in that suffix, so a further age would follow the same
            // pattern.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>() {
                    @"alter table dbo.T_CHK_OutDase1 add 抗压强度比_判定结果1d varchar(10)",
                    @"alter table dbo.T_CHK_OutDase1 add 抗压强度比_判定结果3d varchar(10)",
                    @"alter table dbo.T_CHK_OutDase1 add 抗压强度比_判定结果7d varchar(10)",
                    @"alter table dbo.T_CHK_OutDase1 add 抗压强度比_判定结果28d varchar(10)"
                 });
        }
    }
}

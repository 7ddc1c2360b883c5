/*
 * Extends T_CHK_Stone with sixty nvarchar(20) columns whose names share the 筛分试验_ prefix, returned
 * as getSql_AddColumn strings tagged Classify.Code. Four blocks of thirteen come first: 累计筛余 for
 * 检测1, then 筛余量, 分计筛余 and 累计筛余 for 检测2. Each block uses the same twelve numeric suffixes in the
 * same order, plus one 筛底 column. Eight more columns follow for the parallel-test flag, the totals
 * and the loss values.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    /// <summary>
    /// For _检测1 this script adds only the 累计筛余 block, with no 筛余量 or 分计筛余 columns. For _检测2 it adds
    /// all three kinds.
    /// </summary>
    class V20180930 : UpBase, IUp
    {
        /// <summary>
        /// Every block lists its suffixes in the order 90, 75, 63, 53, 375, 315, 265, 19, 16, 95,
        /// 475, 236, followed by the bottom column. The count is 4 × (12 + 1) = 52 block columns
        /// plus 2 + 2 + 4 = 8 others, 60 strings in all. A new block should keep that suffix order
        /// so the blocks stay aligned. The bottom columns break the pattern: they are named 筛底累计筛余,
        /// 筛底余量 and 筛底分计筛余, with no number, and 筛底余量 drops the 筛 that 筛余量 carries.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // Because every value is nvarchar(20), numbers are stored as text. SQL comparisons and
            // ORDER BY on these columns therefore work character by character, so '9' sorts after
            // '10', and a value longer than 20 characters does not fit. 是否平行试验 and 筛分后总量 have no
            // 检测 suffix. 筛分总量_检测2 has no unsuffixed partner in this list. 损耗量 and 损耗率 each appear
            // once plain and once with _检测2.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余90_检测1", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余75_检测1", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余63_检测1", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余53_检测1", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余375_检测1", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余315_检测1", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余265_检测1", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余19_检测1", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余16_检测1", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余95_检测1", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余475_检测1", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余236_检测1", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_筛底累计筛余_检测1", "nvarchar(20)", true),

                getSql_AddColumn("T_CHK_Stone", "筛分试验_筛余量90_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_筛余量75_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_筛余量63_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_筛余量53_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_筛余量375_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_筛余量315_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_筛余量265_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_筛余量19_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_筛余量16_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_筛余量95_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_筛余量475_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_筛余量236_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_筛底余量_检测2", "nvarchar(20)", true),

                getSql_AddColumn("T_CHK_Stone", "筛分试验_分计筛余90_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_分计筛余75_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_分计筛余63_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_分计筛余53_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_分计筛余375_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_分计筛余315_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_分计筛余265_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_分计筛余19_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_分计筛余16_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_分计筛余95_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_分计筛余475_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_分计筛余236_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_筛底分计筛余_检测2", "nvarchar(20)", true),

                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余90_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余75_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余63_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余53_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余375_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余315_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余265_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余19_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余16_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余95_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余475_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_累计筛余236_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_筛底累计筛余_检测2", "nvarchar(20)", true),

                getSql_AddColumn("T_CHK_Stone", "筛分试验_是否平行试验", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_筛分后总量", "nvarchar(20)", true),

                getSql_AddColumn("T_CHK_Stone", "筛分试验_筛分总量_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_筛分后总量_检测2", "nvarchar(20)", true),

                getSql_AddColumn("T_CHK_Stone", "筛分试验_损耗量", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_损耗率", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_损耗量_检测2", "nvarchar(20)", true),
                getSql_AddColumn("T_CHK_Stone", "筛分试验_损耗率_检测2", "nvarchar(20)", true),
            });
        }
    }
}

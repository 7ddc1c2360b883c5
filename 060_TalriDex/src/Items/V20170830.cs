/*
 * Adds four columns. 监理单位 goes on both T_SYS_Project and T_CK_CheckCommonInfo with the same
 * nvarchar(200) width, and two nvarchar(60) columns go on T_CK_CheckCommonInfo.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20170830 : UpBase, IUp
    {
        /// <summary>
        /// The entries are ALTER statements, run as SQL text (Classify.Code).
        /// </summary>
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Each statement adds a distinct column, so their order has no effect on the result.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>()
                 {
                    @"alter table T_SYS_Project add  监理单位 nvarchar(200)",                  
                    @"alter table T_CK_CheckCommonInfo add  样品处置 nvarchar(60)",
                    @"alter table T_CK_CheckCommonInfo add  报告发放 nvarchar(60)",
                    @"alter table T_CK_CheckCommonInfo add  监理单位 nvarchar(200)"
                    });
        }
    }
}

/*
 * Adds a nullable nvarchar(500) column named 结构部位 to T_CK_CheckCurrencyCommonInfo in the single
 * returned script.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20180309 : UpBase, IUp
    {
        #region IUp 成员
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            { 
                @"alter table T_CK_CheckCurrencyCommonInfo add 结构部位 nvarchar(500)",
            });
        }
        #endregion
    }
}

/*
 * Adds AmountCalcClassify to T_CK_CheckCommonInfo, passing its default already wrapped in single
 * quotes.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V20190904 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The UPDATE writes '自动计算' into every row where AmountCalcClassify is still NULL.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CK_CheckCommonInfo","AmountCalcClassify","nvarchar(10)",false,"'自动计算'"),
                @"UPDATE T_CK_CheckCommonInfo SET AmountCalcClassify='自动计算' WHERE AmountCalcClassify IS NULL"
            });
        }
    }
}

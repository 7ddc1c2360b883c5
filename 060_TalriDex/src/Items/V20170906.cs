/*
 * Adds a Classify column to T_CK_ShareSerialConfig and sets it for all existing rows.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 流水号设置添加分类
    /// </summary>
    class V20170906 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The UPDATE must follow the ALTER that creates its column.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>()
                 {
                    @"alter table T_CK_ShareSerialConfig add Classify varchar(10)",
                    @"UPDATE T_CK_ShareSerialConfig SET Classify='样品编号'"});
        }
    }
}

/*
 * Adds a nullable AgeDay varchar(10) column to T_CK_TaskList as one Classify.Code script.
 * V20180409 adds the same column to the layout that V2018040802 creates.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 批量导入
    /// </summary>
    class V2018032602 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"ALTER TABLE T_CK_TaskList ADD AgeDay varchar(10);" });


            return tl;
        }
    }
}

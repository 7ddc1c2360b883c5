/*
 * Adds AgeDay varchar(10) to T_CK_TaskList, a column that the CREATE TABLE in V2018040802 does not
 * include.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 任务列表增加龄期
    /// </summary>
    class V20180409 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {

                @"alter table T_CK_TaskList add AgeDay varchar(10);" });

            return tl;
        }
    }
}

/*
 * Adds a datetime StatisticDateTime to T_CK_CheckCommonInfo, then sets it to getdate() on rows
 * with IsStatistic=1. Those rows get the time the UPDATE runs, and other rows are not touched.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    /// <summary>
    /// T_CK_CheckCommonInfo 新增字段
    /// </summary>
    class V20200221 : UpBase,IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            lst.Add(getSql_AddColumn("T_CK_CheckCommonInfo", "StatisticDateTime", "datetime", true));

            lst.Add(@"UPDATE T_CK_CheckCommonInfo SET StatisticDateTime=getdate() WHERE IsStatistic=1");

            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }
}

/*
 * Builds two additions to T_CHK_SteelPowerSeal, 弯曲试验_检测结论 and 弯曲试验_判定结果. Both are varchar(20) with
 * true, matching the first two entries of V2019092005.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    /// <summary> 钢筋焊接弯曲试验结论字段添加
    /// 
    /// </summary>
    internal class V2019092006 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
        {
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_检测结论", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_判定结果", "varchar(20)",true),






        });
        }


    }
}

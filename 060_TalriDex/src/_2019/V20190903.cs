using System;
using System.Collections.Generic;
using ZrDbHelper.Models;

namespace TalriDex._2019
{
    class V20190903 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Returns, tagged Classify.Code, three nvarchar add-column statements: one for
            // T_CHK_SteelPowerSeal and two numbered columns for T_CHK_CarbonStructuralSteel, in
            // that listed order.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                //增加字段
                getSql_AddColumn("T_CHK_SteelPowerSeal","钢筋种类","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","弯曲样品状态1","nvarchar(20)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","弯曲样品状态2","nvarchar(20)")

            });
        }
    }
}

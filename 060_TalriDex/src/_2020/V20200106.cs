/*
 * Returns three getSql_AddColumn statements for T_CHK_BetonSample, paired with Classify.Code, each
 * adding a varchar(20) column.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    /// <summary>
    /// 混凝土硬化新增 抗压强度高径比换算系数的长度
    /// </summary>
    class V20200106 : UpBase,IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            // The three columns share one name, type and flag, and differ only in the trailing
            // digit, 1 to 3.
            lst.Add(getSql_AddColumn("T_CHK_BetonSample", "抗压强度_高径比换算系数1", "varchar(20)", true));
            lst.Add(getSql_AddColumn("T_CHK_BetonSample", "抗压强度_高径比换算系数2", "varchar(20)", true));
            lst.Add(getSql_AddColumn("T_CHK_BetonSample", "抗压强度_高径比换算系数3", "varchar(20)", true));

            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }
}

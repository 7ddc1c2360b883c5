/*
 * Adds twelve varchar(20) columns to T_CHK_BetonSample: three for each diameter number from 3 to
 * 6, named 抗压强度_直径{n}_1 to 抗压强度_直径{n}_3.
 */
using System;
using System.Collections.Generic;


namespace TalriDex._2019
{
    /// <summary> 混凝土抗压强度字段添加
    /// 
    /// </summary>
    internal class V2019092002 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Names put the diameter number first and the index 1 to 3 second. For example,
            // 抗压强度_直径5_2 is the second entry for diameter number 5. Diameter numbers 1 and 2 get
            // no columns in this step.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
        {
                //混凝土数据添加
                base.getSql_AddColumn("T_CHK_BetonSample", "抗压强度_直径3_1", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_BetonSample", "抗压强度_直径3_2", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_BetonSample", "抗压强度_直径3_3", "varchar(20)",true),

                base.getSql_AddColumn("T_CHK_BetonSample", "抗压强度_直径4_1", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_BetonSample", "抗压强度_直径4_2", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_BetonSample", "抗压强度_直径4_3", "varchar(20)",true),

                base.getSql_AddColumn("T_CHK_BetonSample", "抗压强度_直径5_1", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_BetonSample", "抗压强度_直径5_2", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_BetonSample", "抗压强度_直径5_3", "varchar(20)",true),

                base.getSql_AddColumn("T_CHK_BetonSample", "抗压强度_直径6_1", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_BetonSample", "抗压强度_直径6_2", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_BetonSample", "抗压强度_直径6_3", "varchar(20)",true),

        });
        }


    }
}

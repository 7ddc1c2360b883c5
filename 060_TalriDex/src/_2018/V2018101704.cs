/*
 * Returns thirteen Classify.Code entries from getSql_AddColumn across T_CHK_Stone, T_CHK_OutDase
 * and T_CHK_BetonRate.
 */
using System;
using System.Collections.Generic;


namespace TalriDex._2018
{
    class V2018101704 : UpBase,IUp, IBaseUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Entries come in groups of four that share one name prefix and use the suffixes 指标要求,
            // 代表值, 检测结论 and 判定结果. The first two are nvarchar(30) and the last two nvarchar(10).
            // T_CHK_Stone gets one group and T_CHK_BetonRate two. T_CHK_OutDase gets a single
            // datetime column outside the pattern, giving 4 + 1 + 8 = 13.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                 getSql_AddColumn("T_CHK_Stone","氯离子_指标要求","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_Stone","氯离子_代表值","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_Stone","氯离子_检测结论","nvarchar(10)"),
                 getSql_AddColumn("T_CHK_Stone","氯离子_判定结果","nvarchar(10)"),

                 getSql_AddColumn("T_CHK_OutDase","生产日期","datetime"),

                 getSql_AddColumn("T_CHK_BetonRate","坍落度_指标要求","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_BetonRate","坍落度_代表值","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_BetonRate","坍落度_检测结论","nvarchar(10)"),
                 getSql_AddColumn("T_CHK_BetonRate","坍落度_判定结果","nvarchar(10)"),

                 getSql_AddColumn("T_CHK_BetonRate","抗压强度_指标要求","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_BetonRate","抗压强度_代表值","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_BetonRate","抗压强度_检测结论","nvarchar(10)"),
                 getSql_AddColumn("T_CHK_BetonRate","抗压强度_判定结果","nvarchar(10)"),


            });
        }
    }
}

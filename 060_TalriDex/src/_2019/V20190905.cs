/*
 * Returns, tagged Classify.Code, 128 add-column statements built by the UpBase helper
 * getSql_AddColumn across three tables. T_CHK_Cement gets one nvarchar(20) column. T_CHK_BetonSeep
 * gets 69 nvarchar(50) columns: three summary fields, sixty 高度测点 measurement points and six 高度渗水高度
 * values. T_CHK_CarbonStructuralSteel gets 58 nvarchar(50) columns: eight element groups of seven
 * fields each, plus two overall result fields. The list keeps the written order, and nothing here
 * checks one statement against another.
 */
using System;
using System.Collections.Generic;
using ZrDbHelper.Models;

namespace TalriDex._2019
{
    /// <summary>
    /// Like the other IUp classes here, this class carries no state; GetScript builds a new list on
    /// every call.
    /// </summary>
    class V20190905 : UpBase, IUp
    {
        /// <summary>
        /// The 高度测点 names join a group digit 1 to 6 with a point number 1 to 10. For example, group
        /// 2 point 10 becomes 高度测点210 and group 6 point 3 becomes 高度测点63, which gives 6 × 10 = 60
        /// names. The six 高度渗水高度 columns that follow are numbered 1 to 6, one for each of those
        /// groups.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // Each element prefix in the T_CHK_CarbonStructuralSteel block (碳C, 硫S, 锰Mn, 磷P, 硅Si,
            // 钒V, 钛Ti, 碳当量) gets the same seven suffixes in the same order: 检验结果1, 检验结果2, 平均值,
            // 指标要求, 上偏差, 下偏差, 单项评定. That gives 8 × 7 = 56 columns, and the 钢材化学分析 pair at the end
            // makes 58. Adding an element means writing all seven suffixes for its prefix. Only
            // 安定性_C_A差值 is nvarchar(20); every other column in this list is nvarchar(50).
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                getSql_AddColumn("T_CHK_Cement","安定性_C_A差值","nvarchar(20)"),
                getSql_AddColumn("T_CHK_BetonSeep","渗水试验方法","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","标准要求渗水高度","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","平均渗水高度","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点11","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点12","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点13","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点14","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点15","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点16","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点17","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点18","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点19","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点110","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点21","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点22","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点23","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点24","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点25","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点26","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点27","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点28","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点29","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点210","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点31","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点32","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点33","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点34","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点35","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点36","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点37","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点38","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点39","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点310","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点41","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点42","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点43","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点44","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点45","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点46","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点47","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点48","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点49","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点410","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点51","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点52","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点53","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点54","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点55","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点56","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点57","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点58","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点59","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点510","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点61","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点62","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点63","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点64","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点65","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点66","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点67","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点68","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点69","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度测点610","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度渗水高度1","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度渗水高度2","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度渗水高度3","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度渗水高度4","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度渗水高度5","nvarchar(50)"),
                getSql_AddColumn("T_CHK_BetonSeep","高度渗水高度6","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","碳C_检验结果1","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","碳C_检验结果2","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","碳C_平均值","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","碳C_指标要求","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","碳C_上偏差","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","碳C_下偏差","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","碳C_单项评定","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","硫S_检验结果1","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","硫S_检验结果2","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","硫S_平均值","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","硫S_指标要求","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","硫S_上偏差","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","硫S_下偏差","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","硫S_单项评定","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","锰Mn_检验结果1","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","锰Mn_检验结果2","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","锰Mn_平均值","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","锰Mn_指标要求","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","锰Mn_上偏差","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","锰Mn_下偏差","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","锰Mn_单项评定","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","磷P_检验结果1","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","磷P_检验结果2","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","磷P_平均值","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","磷P_指标要求","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","磷P_上偏差","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","磷P_下偏差","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","磷P_单项评定","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","硅Si_检验结果1","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","硅Si_检验结果2","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","硅Si_平均值","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","硅Si_指标要求","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","硅Si_上偏差","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","硅Si_下偏差","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","硅Si_单项评定","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","钒V_检验结果1","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","钒V_检验结果2","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","钒V_平均值","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","钒V_指标要求","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","钒V_上偏差","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","钒V_下偏差","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","钒V_单项评定","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","钛Ti_检验结果1","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","钛Ti_检验结果2","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","钛Ti_平均值","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","钛Ti_指标要求","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","钛Ti_上偏差","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","钛Ti_下偏差","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","钛Ti_单项评定","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","碳当量_检验结果1","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","碳当量_检验结果2","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","碳当量_平均值","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","碳当量_指标要求","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","碳当量_上偏差","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","碳当量_下偏差","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","碳当量_单项评定","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","钢材化学分析_检测结论","nvarchar(50)"),
                getSql_AddColumn("T_CHK_CarbonStructuralSteel","钢材化学分析_判定结果","nvarchar(50)")

            });

        }
    }
}

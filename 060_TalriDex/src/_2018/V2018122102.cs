/*
 * Extends T_CHK_BetonRate1, the table the V20181221 script creates, with columns for a set of 60d
 * results, so it can only succeed once that table exists. Every column name contains 60d, which
 * keeps these columns apart from others for the same measures. Three sample groups, prefixed A_,
 * B_ and C_, each get the same 22 varchar(20) columns. Then come 62 unprefixed varchar(20) columns
 * and three datetime 破型日期 columns. Every call passes only the table, name and type, while the
 * other scripts also pass a boolean and sometimes a default.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    /// <summary>
    /// Holds no state; each GetScript call builds a new list of SQL strings.
    /// </summary>
    class V2018122102 : UpBase, IUp
    {
        #region IUp 成员

        /// <summary>
        /// Builds the list in a fixed order: group A, then B, then C, then the unprefixed columns,
        /// then the three break dates. Each group holds seven measures (外观, 不平整度, 垂直度, 长度, 宽度, 荷载,
        /// 抗压强度), each stored as three columns suffixed 60d1, 60d2 and 60d3. One 代表值60d column is
        /// added to each group, so 7 × 3 + 1 = 22 columns per group and 66 for the three.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // The unprefixed columns come in runs: four 调整 columns, four 表观密度 and 校正 columns, and
            // ten 调整 quantity columns starting with 调整用水量60d2, which is a separate column from
            // 调整用水量60d. Then come five 含水率 columns, ten 终…用量 and ten 终…胶比 columns, one 重量比计算基础
            // column, and four 砂 and four 石 用量. The same eight follow as 占比, then 检测结论 and 判定结果,
            // 62 in all. Ratios are stored as varchar(20) text too, so code that computes with any
            // of these values must parse them first.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
               getSql_AddColumn("T_CHK_BetonRate1","A_外观60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","A_外观60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","A_外观60d3","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","A_不平整度60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","A_不平整度60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","A_不平整度60d3","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","A_垂直度60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","A_垂直度60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","A_垂直度60d3","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","A_长度60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","A_长度60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","A_长度60d3","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","A_宽度60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","A_宽度60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","A_宽度60d3","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","A_荷载60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","A_荷载60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","A_荷载60d3","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","A_抗压强度60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","A_抗压强度60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","A_抗压强度60d3","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","A_代表值60d","varchar(20)"),
   
                  getSql_AddColumn("T_CHK_BetonRate1","B_外观60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","B_外观60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","B_外观60d3","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","B_不平整度60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","B_不平整度60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","B_不平整度60d3","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","B_垂直度60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","B_垂直度60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","B_垂直度60d3","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","B_长度60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","B_长度60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","B_长度60d3","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","B_宽度60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","B_宽度60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","B_宽度60d3","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","B_荷载60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","B_荷载60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","B_荷载60d3","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","B_抗压强度60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","B_抗压强度60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","B_抗压强度60d3","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","B_代表值60d","varchar(20)"),
                    
   
                      getSql_AddColumn("T_CHK_BetonRate1","C_外观60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","C_外观60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","C_外观60d3","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","C_不平整度60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","C_不平整度60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","C_不平整度60d3","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","C_垂直度60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","C_垂直度60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","C_垂直度60d3","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","C_长度60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","C_长度60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","C_长度60d3","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","C_宽度60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","C_宽度60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","C_宽度60d3","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","C_荷载60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","C_荷载60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","C_荷载60d3","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","C_抗压强度60d1","varchar(20)"),
                                 getSql_AddColumn("T_CHK_BetonRate1","C_抗压强度60d2","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","C_抗压强度60d3","varchar(20)"),
                                                    getSql_AddColumn("T_CHK_BetonRate1","C_代表值60d","varchar(20)"),
                   
                   getSql_AddColumn("T_CHK_BetonRate1","调整水胶比60d","varchar(20)"),
               getSql_AddColumn("T_CHK_BetonRate1","调整砂率60d","varchar(20)"),
               getSql_AddColumn("T_CHK_BetonRate1","调整用水量60d","varchar(20)"),
               getSql_AddColumn("T_CHK_BetonRate1","调整胶凝材料60d","varchar(20)"),
               getSql_AddColumn("T_CHK_BetonRate1","表观密度计算值60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","表观密度实测值60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","校正系数60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","是否校正60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","调整用水量60d2","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","调整水泥用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","调整砂用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","调整石用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","调整外加剂1用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","调整外加剂2用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","调整外加剂3用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","调整掺合料1用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","调整掺合料2用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","调整掺合料3用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","砂_含水率60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","石_含水率60d","varchar(20)"),
               getSql_AddColumn("T_CHK_BetonRate1","外加剂1_含水率60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","外加剂2_含水率60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","外加剂3_含水率60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终用水量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终水泥用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终砂用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终石用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终外加剂1用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终外加剂2用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终外加剂3用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终掺合料1用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终掺合料2用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终掺合料3用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终水胶比60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终水泥胶比60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终砂胶比60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终石胶比60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终外加剂1胶比60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终外加剂2胶比60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终外加剂3胶比60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终掺合料1胶比60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终掺合料2胶比60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","终掺合料3胶比60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","重量比计算基础60d ","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","砂1用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","砂2用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","砂3用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","砂4用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","石1用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","石2用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","石3用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","石4用量60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","砂1占比60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","砂2占比60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","砂3占比60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","砂4占比60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","石1占比60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","石2占比60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","石3占比60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","石4占比60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","检测结论60d","varchar(20)"),
                getSql_AddColumn("T_CHK_BetonRate1","判定结果60d","varchar(20)"),
               
                 getSql_AddColumn("T_CHK_BetonRate1","A_破型日期60d","datetime"),
               getSql_AddColumn("T_CHK_BetonRate1","B_破型日期60d","datetime" ),
                getSql_AddColumn("T_CHK_BetonRate1","C_破型日期60d","datetime"),
              

                

            });
        }

        #endregion
    }
}

/*
 * Builds three independent batches of column-adding SQL for inspection tables: the outer class and
 * the two classes nested inside it each return a Classify.Code tag paired with a list of strings
 * from the inherited getSql_AddColumn(table, column, type) helper. None of the classes holds
 * fields or calls another, so each batch stands alone. Every column added in this file is
 * varchar(20). No entry in any list refers to a column that another entry adds, so reordering
 * entries within a list breaks no dependency between them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

//钢管瓷检验检测系统数据库管理端  

namespace TalriDex._2019
{
    /// <summary>
    /// Adds six numbered columns, suffixes 1 to 6, to each of T_CHK_Steel and T_CHK_SteelLink,
    /// twelve scripts in all. The two tables receive differently named column sets, so code that
    /// reads them must use the names that belong to each table.
    /// </summary>
    class V20190930 : UpBase, IUp
    {

        /// <summary>
        /// Implements IUp.GetScript as a public method, so it can be called on the class directly
        /// as well as through the interface, unlike the explicit implementation in V201910092.
        /// </summary>
        public Tuple<Classify,List<string> > GetScript( )
        {
           // A new tuple and a new list are built on every call, so a caller may change the
           // returned list without affecting later calls.
           return new Tuple<Classify, List<string>>( Classify.Code,  new List<string>()
           {
               getSql_AddColumn("T_CHK_Steel","拉伸试验_破坏状态1","varchar(20)"),
               getSql_AddColumn("T_CHK_Steel","拉伸试验_破坏状态2","varchar(20)"),
               getSql_AddColumn("T_CHK_Steel","拉伸试验_破坏状态3","varchar(20)"),
               getSql_AddColumn("T_CHK_Steel","拉伸试验_破坏状态4","varchar(20)"),
               getSql_AddColumn("T_CHK_Steel","拉伸试验_破坏状态5","varchar(20)"),
               getSql_AddColumn("T_CHK_Steel","拉伸试验_破坏状态6","varchar(20)"),

               getSql_AddColumn("T_CHK_SteelLink","拉伸试验_破坏部位1","varchar(20)"),
               getSql_AddColumn("T_CHK_SteelLink","拉伸试验_破坏部位2","varchar(20)"),
               getSql_AddColumn("T_CHK_SteelLink","拉伸试验_破坏部位3","varchar(20)"),
               getSql_AddColumn("T_CHK_SteelLink","拉伸试验_破坏部位4","varchar(20)"),
               getSql_AddColumn("T_CHK_SteelLink","拉伸试验_破坏部位5","varchar(20)"),
               getSql_AddColumn("T_CHK_SteelLink","拉伸试验_破坏部位6","varchar(20)"),


           });
        }

        /// <summary>
        /// Although nested inside V20190930, it declares its own base class and interface and uses
        /// nothing from the outer class. It adds the same 23 columns to both T_CHK_Brick1_SJPTZ and
        /// T_CHK_Brick1_QHXQXZ, 46 scripts in all, and alternates between the two tables group by
        /// group.
        /// </summary>
        internal class V2019093006 : UpBase, IUp
        {
            /// <summary>
            /// Like the outer class, it builds a fresh list on each call.
            /// </summary>
            public Tuple<Classify, List<string>> GetScript()
            {
                // Per table, 23 columns: five four-column groups plus the single columns 沸水吸水率5h,
                // 浸泡吸水率24h and 抗风化饱和系数. The 抗冻 group ends each name with 1. The result column is
                // spelled 实验结果 in the 抗冻, 干缩率 and 碳化系数 groups, 检验结果 in 泛霜试验 and 试验结果 in 石灰炸裂, so
                // readers of these tables must match each spelling exactly.
                return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
                {
                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","抗冻_指标要求1","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","抗冻_实验结果1","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","抗冻_检测结论1","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","抗冻_判定结果1","varchar(20)"),

                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","抗冻_指标要求1","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","抗冻_实验结果1","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","抗冻_检测结论1","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","抗冻_判定结果1","varchar(20)"),

                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","干缩率_指标要求","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","干缩率_实验结果","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","干缩率_检测结论","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","干缩率_判定结果","varchar(20)"),

                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","干缩率_指标要求","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","干缩率_实验结果","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","干缩率_检测结论","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","干缩率_判定结果","varchar(20)"),

                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","碳化系数_指标要求","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","碳化系数_实验结果","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","碳化系数_检测结论","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","碳化系数_判定结果","varchar(20)"),

                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","碳化系数_指标要求","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","碳化系数_实验结果","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","碳化系数_检测结论","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","碳化系数_判定结果","varchar(20)"),

                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","泛霜试验_指标要求","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","泛霜试验_检验结果","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","泛霜试验_检测结论","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","泛霜试验_判定结果","varchar(20)"),

                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","泛霜试验_指标要求","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","泛霜试验_检验结果","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","泛霜试验_检测结论","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","泛霜试验_判定结果","varchar(20)"),

                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","沸水吸水率5h","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","浸泡吸水率24h","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","抗风化饱和系数","varchar(20)"),

                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","石灰炸裂_指标要求","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","石灰炸裂_试验结果","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","石灰炸裂_检测结论","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_SJPTZ","石灰炸裂_判定结果","varchar(20)"),

                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","沸水吸水率5h","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","浸泡吸水率24h","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","抗风化饱和系数","varchar(20)"),

                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","石灰炸裂_指标要求","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","石灰炸裂_试验结果","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","石灰炸裂_检测结论","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1_QHXQXZ","石灰炸裂_判定结果","varchar(20)"),


                });
            }
        }

        /// <summary>
        /// Gives T_CHK_Brick1 the same 23 columns, with identical names and spellings, that
        /// V2019093006 adds to its two tables. The three tables therefore share one column layout
        /// for these tests.
        /// </summary>
        internal class V2019093017 : UpBase, IUp
        {
            /// <summary>
            /// Returns a single-table list, so its length is 23, half of V2019093006's 46.
            /// </summary>
            public Tuple<Classify, List<string>> GetScript()
            {
                // The groups come in the same order as in V2019093006, which makes the two lists
                // easy to compare entry by entry.
                return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
                {
                    getSql_AddColumn("T_CHK_Brick1","抗冻_指标要求1","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1","抗冻_实验结果1","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1","抗冻_检测结论1","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1","抗冻_判定结果1","varchar(20)"),

                    getSql_AddColumn("T_CHK_Brick1","干缩率_指标要求","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1","干缩率_实验结果","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1","干缩率_检测结论","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1","干缩率_判定结果","varchar(20)"),

                    getSql_AddColumn("T_CHK_Brick1","碳化系数_指标要求","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1","碳化系数_实验结果","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1","碳化系数_检测结论","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1","碳化系数_判定结果","varchar(20)"),

                    getSql_AddColumn("T_CHK_Brick1","泛霜试验_指标要求","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1","泛霜试验_检验结果","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1","泛霜试验_检测结论","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1","泛霜试验_判定结果","varchar(20)"),

                    getSql_AddColumn("T_CHK_Brick1","沸水吸水率5h","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1","浸泡吸水率24h","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1","抗风化饱和系数","varchar(20)"),

                    getSql_AddColumn("T_CHK_Brick1","石灰炸裂_指标要求","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1","石灰炸裂_试验结果","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1","石灰炸裂_检测结论","varchar(20)"),
                    getSql_AddColumn("T_CHK_Brick1","石灰炸裂_判定结果","varchar(20)"),

                });
            }
        }
    }
}

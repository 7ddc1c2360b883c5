/*
 * Builds, without running it, a batch of SQL statements that add 57 varchar columns to the table
 * T_CHK_Brick1 for one set of test results. GetScript pairs the Classify.Code tag with a list of
 * statement strings. Each string comes from the inherited UpBase helper getSql_AddColumn, called
 * with table name, column name, column type and true. No fields or state are kept, so every call
 * builds a fresh, identical list.
 */
using System;
using System.Collections.Generic;
using ZrDbHelper;
using ZrDbHelper.Interface;
using DbFactory;

namespace TalriDex._2019
{
    /// <summary>
    /// Has no fields and no constructor of its own, so every instance returns exactly the same
    /// script. Any change to the columns has to be made inside GetScript.
    /// </summary>
    class V2019070402 : UpBase, IUp
    {
        /// <summary>
        /// Item1 of the returned tuple is always Classify.Code, and Item2 holds one string per
        /// column in the order written. Nothing here checks whether a column already exists; that
        /// behaviour depends on getSql_AddColumn and on whoever runs the list.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // The entries follow a fixed layout. First come the two 指标要求 columns, the only ones
            // typed varchar(40). Then come two groups, prefixed 软化系数_面干 and 软化系数_对比, each with
            // five numbered columns for 长度, 宽度, 面积, 荷载 and 强度, plus one 平均强度 column, giving 5×5+1
            // = 26 per group. Three closing columns follow: 软化系数结果值, 检测结论 as varchar(20), and
            // 判定结果. The total is 2+26+26+3 = 57. Every column other than those three wider ones is
            // varchar(10), so the measured readings are held as text. Adding a sixth reading would
            // need five new entries in each group.
            return new Tuple<Classify, List<string>>(Classify.Code,
            new List<string>() {  
                getSql_AddColumn("T_CHK_Brick1", "相对含水_指标要求", "varchar(40)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_指标要求", "varchar(40)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干长度1", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干长度2", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干长度3", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干长度4", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干长度5", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干宽度1", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干宽度2", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干宽度3", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干宽度4", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干宽度5", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干面积1", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干面积2", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干面积3", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干面积4", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干面积5", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干荷载1", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干荷载2", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干荷载3", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干荷载4", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干荷载5", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干强度1", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干强度2", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干强度3", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干强度4", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干强度5", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_面干平均强度", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比长度1", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比长度2", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比长度3", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比长度4", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比长度5", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比宽度1", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比宽度2", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比宽度3", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比宽度4", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比宽度5", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比面积1", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比面积2", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比面积3", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比面积4", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比面积5", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比荷载1", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比荷载2", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比荷载3", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比荷载4", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比荷载5", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比强度1", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比强度2", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比强度3", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比强度4", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比强度5", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_对比平均强度", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_软化系数结果值", "varchar(10)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_检测结论", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Brick1", "软化系数_判定结果", "varchar(10)", true)
            });
        }
    }
}

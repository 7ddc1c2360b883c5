/*
 * Adds twenty-six columns to T_CHK_Steel for the 反向弯曲 test: a conclusion column and a judgement
 * column, then four sets of columns each numbered 1 to 6.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    /// <summary>
    /// Three sets use the 反向弯曲_ prefix (弯心直径, 弯曲角度 and 结果), but the 样品状态 set uses 反向弯曲试验_. A name
    /// built from 反向弯曲_ plus 样品状态 therefore matches no column added here. The total is 2 + 4 × 6 =
    /// 26.
    /// </summary>
    class V20181015 : UpBase, IUp
    {
        /// <summary>
        /// Widths differ: 判定结果 is nvarchar(10), the 样品状态 columns are nvarchar(20), and all the
        /// others are nvarchar(30). The last entry has no trailing comma, which a collection
        /// initializer accepts either way.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CHK_Steel", "反向弯曲_检测结论", "nvarchar(30)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲_判定结果", "nvarchar(10)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲_弯心直径1", "nvarchar(30)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲_弯心直径2", "nvarchar(30)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲_弯心直径3", "nvarchar(30)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲_弯心直径4", "nvarchar(30)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲_弯心直径5", "nvarchar(30)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲_弯心直径6", "nvarchar(30)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲_弯曲角度1", "nvarchar(30)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲_弯曲角度2", "nvarchar(30)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲_弯曲角度3", "nvarchar(30)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲_弯曲角度4", "nvarchar(30)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲_弯曲角度5", "nvarchar(30)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲_弯曲角度6", "nvarchar(30)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲试验_样品状态1", "nvarchar(20)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲试验_样品状态2", "nvarchar(20)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲试验_样品状态3", "nvarchar(20)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲试验_样品状态4", "nvarchar(20)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲试验_样品状态5", "nvarchar(20)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲试验_样品状态6", "nvarchar(20)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲_结果1", "nvarchar(30)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲_结果2", "nvarchar(30)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲_结果3", "nvarchar(30)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲_结果4", "nvarchar(30)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲_结果5", "nvarchar(30)", true),
    getSql_AddColumn("T_CHK_Steel", "反向弯曲_结果6", "nvarchar(30)", true)

            });
        }
    }
}

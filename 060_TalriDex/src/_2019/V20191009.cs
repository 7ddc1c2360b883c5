/*
 * Returns one Classify.Code script from the inherited getSql_AlterColumn helper that changes
 * NameSign in T_WT_UserInfo to the SQL Server image type, which holds variable-length binary data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

//钢管瓷检验检测系统数据库管理端  

namespace TalriDex._2019
{
    class V20191009 : UpBase, IUp
    {
        /// <summary>
        /// 修改 根据个人需求
        /// </summary>

        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AlterColumn("T_WT_UserInfo","NameSign","image"),
            });
        }

    
    }
}

/*
 * Adds an int ReportCopies column to both T_CK_CheckCommonInfo and T_SYS_Project through
 * getSql_AddColumn, with two extra arguments, false and "1". It then sets every row whose
 * ReportCopies is NULL to 1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

//钢管瓷检验检测系统数据库管理端  

namespace TalriDex._2019
{
    class V20191008 : UpBase, IUp
    {
        /// <summary>
        /// 修改ReportCopies为0时，有一个异常
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // Each UPDATE names the column that the entry before it adds, so it must stay after
            // that entry in the list.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CK_CheckCommonInfo","ReportCopies","int",false,"1"),
                "UPDATE T_CK_CheckCommonInfo SET ReportCopies=1 WHERE ReportCopies IS NULL",
                getSql_AddColumn("T_SYS_Project","ReportCopies","int",false,"1"),
                "UPDATE T_SYS_Project SET ReportCopies=1 WHERE ReportCopies IS NULL",
            });
        }
    }
}

/*
 * Adds an nvarchar(500) column, AlertCheckResultListForPass, to T_CK_CheckClass using a literal
 * ALTER TABLE string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

//钢管瓷检验检测系统数据库管理端  

namespace TalriDex._2019
{
    class V201910092 : UpBase, IUp
    {
        /// <summary>
        /// An explicit interface implementation, so GetScript can be called only through an IUp
        /// reference.
        /// </summary>
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
               "alter table T_CK_CheckClass add AlertCheckResultListForPass nvarchar(500)"
            });
        }
    }
}

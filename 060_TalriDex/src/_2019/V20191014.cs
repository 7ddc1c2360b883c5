/*
 * Adds a single varchar(20) column, 抗压强度_推定值, to T_CHK_BetonSample through the inherited
 * getSql_AddColumn helper, tagged Classify.Code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

//钢管瓷检验检测系统数据库管理端  

namespace TalriDex._2019
{
    class V20191014 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CHK_BetonSample","抗压强度_推定值","varchar(20)"),
            });
        }

    }
}

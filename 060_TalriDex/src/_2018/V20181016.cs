/*
 * Adds twenty-five columns to T_CHK_SoilTestHD whose names end in 6, 61 or 62. All are
 * nvarchar(10) except 检测桩号6, which is nvarchar(30).
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    /// <summary>
    /// The suffixes are not uniform. 环刀与湿土质量, 环刀质量, 湿土质量, 试样体积, 湿密度 and 含水率平均值 pair 6 with 62. 盒质量,
    /// 盒与湿土质量, 盒与干土质量 and 含水率 pair 61 with 62. 检测桩号, 湿密度平均值, 实测干密度, 实测压实度 and 试验结果 appear only with
    /// 6. The count is 12 + 8 + 5 = 25, and each name must be copied exactly.
    /// </summary>
    class V20181016 : UpBase, IUp
    {
        /// <summary>
        /// At nvarchar(10), a value of 11 or more characters, such as a 12-digit decimal string,
        /// does not fit. Under default settings SQL Server rejects such a value with a truncation
        /// error.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CHK_SoilTestHD", "检测桩号6", "nvarchar(30)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "环刀与湿土质量6", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "环刀与湿土质量62", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "环刀质量6", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "环刀质量62", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "湿土质量6", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "湿土质量62", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "试样体积6", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "试样体积62", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "湿密度6", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "湿密度62", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "湿密度平均值6", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "盒质量61", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "盒质量62", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "盒与湿土质量61", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "盒与湿土质量62", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "盒与干土质量61", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "盒与干土质量62", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "含水率61", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "含水率62", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "含水率平均值6", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "含水率平均值62", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "实测干密度6", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "实测压实度6", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_SoilTestHD", "试验结果6", "nvarchar(10)", true)
            });
        }
    }
}

/*
 * Adds twenty-four nvarchar(50) columns to T_CHK_SoilTestHD: twelve named 湿土质量计算值1 to 湿土质量计算值12
 * and twelve named 干土质量计算值1 to 干土质量计算值12. Each statement comes from the inherited getSql_AddColumn
 * helper, and the list is returned tagged Classify.Code.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
   /// <summary>
    /// 土工试验计算值字段添加
    /// </summary>
    class V20190910 : UpBase, IUp
    {
        /// <summary>
        /// Every call here passes true as the fourth argument and gives no default value. The calls
        /// in V20190911 that pass false also pass a default.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // There is one statement per column, and both series are numbered 1 to 12. Extending
            // the series by one number takes two more calls, one for 湿土质量计算值 and one for 干土质量计算值,
            // keeping the two numberings matched.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
        {
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "湿土质量计算值1", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "湿土质量计算值2", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "湿土质量计算值3", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "湿土质量计算值4", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "湿土质量计算值5", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "湿土质量计算值6", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "湿土质量计算值7", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "湿土质量计算值8", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "湿土质量计算值9", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "湿土质量计算值10", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "湿土质量计算值11", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "湿土质量计算值12", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "干土质量计算值1", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "干土质量计算值2", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "干土质量计算值3", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "干土质量计算值4", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "干土质量计算值5", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "干土质量计算值6", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "干土质量计算值7", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "干土质量计算值8", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "干土质量计算值9", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "干土质量计算值10", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "干土质量计算值11", "nvarchar(50)",true),
             base.getSql_AddColumn( "T_CHK_SoilTestHD", "干土质量计算值12", "nvarchar(50)",true),
        });
        }
    }
}

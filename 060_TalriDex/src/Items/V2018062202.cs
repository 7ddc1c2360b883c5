/*
 * Adds fourteen columns to T_CHK_BetonRate, each through getSql_AddColumn with the flag true and
 * no default argument.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018062202 : UpBase, IUp
    {
        //update script
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Every column name shares one prefix before the underscore. One nvarchar(50) column
            // comes first, then four groups of three varchar(20) columns numbered 1 to 3, then one
            // more varchar(20) column. Adding another numbered reading means one more call in each
            // group, using the same name pattern and type.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
               getSql_AddColumn("T_CHK_BetonRate","氯离子_技术指标值","nvarchar(50)",true),
                 getSql_AddColumn("T_CHK_BetonRate","氯离子_水胶比1","varchar(20)",true),
               getSql_AddColumn("T_CHK_BetonRate","氯离子_水胶比2","varchar(20)",true),
                 getSql_AddColumn("T_CHK_BetonRate","氯离子_水胶比3","varchar(20)",true),

                  getSql_AddColumn("T_CHK_BetonRate","氯离子_试样质量1","varchar(20)",true),
               getSql_AddColumn("T_CHK_BetonRate","氯离子_试样质量2","varchar(20)",true),
                 getSql_AddColumn("T_CHK_BetonRate","氯离子_试样质量3","varchar(20)",true),
                  getSql_AddColumn("T_CHK_BetonRate","氯离子_摩尔质量1","varchar(20)",true),
               getSql_AddColumn("T_CHK_BetonRate","氯离子_摩尔质量2","varchar(20)",true),

                 getSql_AddColumn("T_CHK_BetonRate","氯离子_摩尔质量3","varchar(20)",true),

                  getSql_AddColumn("T_CHK_BetonRate","氯离子_氯离子含量1","varchar(20)",true),
               
               getSql_AddColumn("T_CHK_BetonRate","氯离子_氯离子含量2","varchar(20)",true),
              getSql_AddColumn("T_CHK_BetonRate","氯离子_氯离子含量3","varchar(20)",true),
              getSql_AddColumn("T_CHK_BetonRate","氯离子_氯离子含量代表值","varchar(20)",true),
            });
        }
    }
}

/*
 * Adds six nvarchar(20) columns, 高度1 through 高度6, to T_CHK_Slurry through getSql_AddColumn.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V2019090202 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The six calls pass the same type and the same true and "70.7" arguments and differ
            // only in the column's trailing number; the leading commas just separate list items.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CHK_Slurry","高度1","nvarchar(20)",true,"70.7")//2019.09.02-添加高度1
                ,getSql_AddColumn("T_CHK_Slurry","高度2","nvarchar(20)",true,"70.7")//2019.09.02-添加高度2
                ,getSql_AddColumn("T_CHK_Slurry","高度3","nvarchar(20)",true,"70.7")//2019.09.02-添加高度3
                ,getSql_AddColumn("T_CHK_Slurry","高度4","nvarchar(20)",true,"70.7")//2019.09.02-添加高度4
                ,getSql_AddColumn("T_CHK_Slurry","高度5","nvarchar(20)",true,"70.7")//2019.09.02-添加高度5
                ,getSql_AddColumn("T_CHK_Slurry","高度6","nvarchar(20)",true,"70.7")//2019.09.02-添加高度6
            });
        }

    }
}

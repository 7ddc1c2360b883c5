using System;
using System.Collections.Generic;
using ZrDbHelper.Models;

namespace TalriDex._2019
{
    class V2019082902 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Returns, tagged Classify.Code, five add-column statements for T_TempSample.
            // CreateTime and Collected also pass true plus a default expression ("getdate()" and
            // "0"). The other three columns pass only a name and a type.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                getSql_AddColumn("T_TempSample","CreateTime","datetime",true,"getdate()"),
                getSql_AddColumn("T_TempSample","Collected","tinyint",true,"0"),
                getSql_AddColumn("T_TempSample","CollectTime","datetime"),
                getSql_AddColumn("T_TempSample","SampleTableName","varchar(100)"),
                getSql_AddColumn("T_TempSample","SampleTableNameSampleCode","varchar(100)")
            });
        }
    }
}

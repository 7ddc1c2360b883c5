using System;
using System.Collections.Generic;
using ZrDbHelper.Models;

namespace TalriDex._2019
{
    class V20190823 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Returns, tagged Classify.Code, one statement adding varchar(100) column 标准试件值 to
            // T_CHK_BetonPress.
            return new Tuple<Classify, List<string>>(Classify.Code,new List<string>() { 
            getSql_AddColumn("T_CHK_BetonPress","标准试件值","varchar(100)")
            });
        }
    }
}

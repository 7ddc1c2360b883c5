using System;
using System.Collections.Generic;
using TalriDex;

namespace TalriDex._2018
{
    /// <summary>
    /// Adds three client columns to the project table, each nvarchar(30) with a default of "0".
    /// </summary>
    class V20180905 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_SYS_Project", "TurstClientName", "nvarchar(30)", true,"0"),
                  getSql_AddColumn("T_SYS_Project", "TurstClientTel", "nvarchar(30)", true,"0"),
                  getSql_AddColumn("T_SYS_Project", "TurstClientCode", "nvarchar(30)", true,"0")
            });
        }
    }
}

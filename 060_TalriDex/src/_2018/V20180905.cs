using System;
using System.Collections.Generic;
using TalriDex;

namespace TalriDex._2018
{
    /// <summary>
    /// Adds three client columns to the project table, each nvarchar(10) with a default of "0". Ten
    /// characters is narrow for a telephone number.
    /// </summary>
    class V20180905 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_SYS_Project", "TurstClientName", "nvarchar(10)", true,"0"),
                  getSql_AddColumn("T_SYS_Project", "TurstClientTel", "nvarchar(10)", true,"0"),
                  getSql_AddColumn("T_SYS_Project", "TurstClientCode", "nvarchar(10)", true,"0")
            });
        }
    }
}

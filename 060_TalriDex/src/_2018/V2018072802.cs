/*
 * Adds a single varchar(5) column to T_CHK_BetonColumn, returned as the only statement under
 * Classify.Code.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V2018072802:UpBase,IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CHK_BetonColumn","龄期","varchar(5)")
            });
        }
    }
}

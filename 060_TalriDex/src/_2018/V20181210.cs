/*
 * Returns a single script, tagged Classify.Code, that adds an int SettleCount column to
 * T_CHR_SettleOrdersDry with the default argument "1".
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    internal class V20181210 : UpBase, IUp
    {

        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {


                 getSql_AddColumn("T_CHR_SettleOrdersDry","SettleCount","int",true,"1")
           
            });
        }
    }
}

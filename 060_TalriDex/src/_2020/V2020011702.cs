/*
 * Returns one statement, built by getSql_AddColumn, that adds 抗压强度_是否修正 as varchar(20) to
 * T_CHK_BetonSample, passing true and no default.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V2020011702 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            List<String> list = new List<String>()
            {

               this.getSql_AddColumn("T_CHK_BetonSample", "抗压强度_是否修正", "varchar(20)", true,null)
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

/*
 * Returns a one-item script, tagged Classify.Code, whose statement getSql_AddColumn builds for a
 * varchar(50) Department column on T_MachineParams.
 */
using System;
using System.Collections.Generic;
using ZrTools;
namespace TalriDex._2019
{
    class V20190415 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
               getSql_AddColumn("T_MachineParams ","Department","varchar(50)")
            });
        }
    }
}

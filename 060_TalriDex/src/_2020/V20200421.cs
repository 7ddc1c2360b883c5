/*
 * Adds Remark as nvarchar(500) to T_MachineParams, passing true and no default, in a one-entry
 * script tagged Classify.Code.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V20200421 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            List<String> list = new List<String>()
            {
                this.getSql_AddColumn("T_MachineParams","Remark","nvarchar(500)",true,null)
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

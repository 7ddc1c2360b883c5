/*
 * Returns a one-statement script tagged Classify.Code; the statement is what getSql_AddColumn
 * builds for a varchar(30) ZipCode column on T_SYS_Witness.
 */
using System;
using System.Collections.Generic;
using ZrTools;
namespace TalriDex._2019
{
    class V2019041002 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                getSql_AddColumn("T_SYS_Witness","ZipCode","varchar(30)")
            });
        }
    }
}

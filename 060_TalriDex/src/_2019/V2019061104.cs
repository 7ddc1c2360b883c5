/*
 * Returns one Classify.Code statement from getSql_AddColumn that adds ZRCode, varchar(20), to
 * T_IFC_Interconnection.
 */
using System;
using System.Collections.Generic;
using ZrTools;
namespace TalriDex._2019
{
    class V2019061104 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                getSql_AddColumn("T_IFC_Interconnection ","ZRCode","varchar(20)")
            });
        }
    }
}

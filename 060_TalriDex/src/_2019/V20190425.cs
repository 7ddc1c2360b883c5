/*
 * Returns a one-statement Classify.Code script that getSql_AddColumn builds to add
 * UsedToComputeControlOrField, varchar(200), to T_CK_CheckDateArrangementConfig.
 */
using System;
using System.Collections.Generic;
using ZrTools;
namespace TalriDex._2019
{
    class V20190425 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
               getSql_AddColumn("T_CK_CheckDateArrangementConfig ","UsedToComputeControlOrField","varchar(200)")
            });
        }
    }
}

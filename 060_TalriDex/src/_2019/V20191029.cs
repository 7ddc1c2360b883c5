/*
 * Adds the varchar(20) column CUSCheckCommonInfoRowID to T_CK_CheckCommonInfo through
 * getSql_AddColumn, as a single Classify.Code script.
 */
using System;
using System.Collections.Generic;
using BRARITOR;
using ZR.CommonPackage;

namespace TalriDex._2019
{
    class V20191029 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                getSql_AddColumn("T_CK_CheckCommonInfo", "CUSCheckCommonInfoRowID", "varchar(20)", true),
            });
        }
    }
}

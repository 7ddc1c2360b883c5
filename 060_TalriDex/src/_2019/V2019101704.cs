/*
 * Adds the bit column IsUseQty to T_CK_CheckClass through the getSql_AddColumn helper, returned as
 * one Classify.Code script.
 */
using System;
using System.Collections.Generic;
using BRARITOR;
using ZR.CommonPackage;

namespace TalriDex._2019
{
    class V2019101704 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                getSql_AddColumn("T_CK_CheckClass", "IsUseQty", "bit", true),
            });
        }
    }
}

/*
 * Adds 取样员证号 as nvarchar(30) and 取样员 as nvarchar(20) to T_CHK_Stone. V20181011 adds the same pair
 * with the same types to T_CHK_Accelerator.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V20181009 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CHK_Stone", "取样员证号", "nvarchar(30)", true),
 getSql_AddColumn("T_CHK_Stone", "取样员", "nvarchar(20)", true),
            });
        }
    }
}

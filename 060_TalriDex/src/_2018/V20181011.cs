/*
 * Adds the 取样员证号 and 取样员 pair to T_CHK_Accelerator with V20181009's types. The same list also adds
 * one nvarchar(20) column, 比表面积换算值, to T_CHK_SlagPowder.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V20181011 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CHK_Accelerator", "取样员证号", "nvarchar(30)", true),
              getSql_AddColumn("T_CHK_Accelerator", "取样员", "nvarchar(20)", true),
                     getSql_AddColumn("T_CHK_SlagPowder", "比表面积换算值", "nvarchar(20)", true),
            });
        }
    }
}

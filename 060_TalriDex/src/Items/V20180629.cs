/*
 * Adds FormulaGuid to T_CK_CheckCommonInfo, and FormulaGuid plus OrderNumber to
 * T_CK_CheckItemFormula, each through getSql_AddColumn with the flag true; the CREATE TABLE in
 * V2018062903 also declares both formula table columns.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
   class V20180629 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
              getSql_AddColumn("T_CK_CheckCommonInfo","FormulaGuid","varchar(100)",true),
                getSql_AddColumn("T_CK_CheckItemFormula","FormulaGuid","varchar(100)",true),
                getSql_AddColumn("T_CK_CheckItemFormula","OrderNumber","int",true)
            });
        }
    }
}

/*
 * Adds CheckItemAlias as nvarchar(100) to T_CHR_CheckItemDetail with true and no default. The list
 * holds only that statement, tagged Classify.Code.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V20200525 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            List<String> list = new List<String>()
            {

                this.getSql_AddColumn("T_CHR_CheckItemDetail", "CheckItemAlias", "nvarchar(100)", true,null),
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

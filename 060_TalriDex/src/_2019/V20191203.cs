/*
 * Returns one getSql_AddColumn call for a nullable nvarchar(20) column with a non-ASCII name on
 * T_CHK_Steel; C# allows the list's trailing comma.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V20191203 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> list = new List<string>()
            {
                getSql_AddColumn("T_CHK_Steel", "检测标准3", "nvarchar(20)", true),
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }

}

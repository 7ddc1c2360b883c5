/*
 * Returns one getSql_AddColumn call that puts a nullable varchar(50) FC column on T_CHK_Water, the
 * same type FC has in the tables created in these steps.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V2019110802 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> list = new List<string>()
            {
                getSql_AddColumn("T_CHK_Water", "FC", "varchar(50)", true)
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

/*
 * Adds bit column IsFileToFtp to T_CK_CheckClass with false and "0" passed to getSql_AddColumn,
 * then sets every NULL IsFileToFtp to 0, so no row is left NULL.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    class V2019011102 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> upList = new List<string>();
            upList.Add(getSql_AddColumn("T_CK_CheckClass", "IsFileToFtp", "bit", false, "0"));
            upList.Add("UPDATE T_CK_CheckClass SET IsFileToFtp=0 WHERE IsFileToFtp IS NULL");
            return new Tuple<Classify, List<string>>(Classify.Code, upList);
        }
    }
}

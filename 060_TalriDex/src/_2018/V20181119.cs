/*
 * Returns one Classify.Code entry adding DataSource, int, to T_CK_checkcommoninfo, passing true
 * and "0" like UploadCount in V2018101702.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V20181119 : UpBase, IUp, IBaseUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            string[] sqlList = new string[]{
               getSql_AddColumn("T_CK_checkcommoninfo","DataSource","int",true,"0"),
            };
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>(sqlList));

        }
    }
}

/*
 * Sets BackState to 0 on every T_CK_ReportPrint row where it is null.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V2018081302 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The update needs BackState to exist already, and rows holding 0 or 1 are not
            // touched.
            List<string> scriptArray = new List<string>
            {
                "update  T_CK_ReportPrint set BackState=0 where BackState is null",
            };
            return new Tuple<Classify, List<string>>(Classify.Code, scriptArray);
        }
    }

}

/*
 * Sets ChildProjectCount to 0 on every T_SYS_Project row where it is NULL, leaving rows that
 * already hold a value unchanged.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V2019010502 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                 "UPDATE T_SYS_Project SET ChildProjectCount=0 WHERE ChildProjectCount IS NULL"

            });
        }
    }
}

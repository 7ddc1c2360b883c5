/*
 * Sets UserType to '见证人员' on every T_SYS_Witness row; with no WHERE clause, it also replaces
 * values already present.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    //2019.01.22-第二步
    class V2019012203 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                @"update T_SYS_Witness set UserType='见证人员'"
            });
        }

    }
}

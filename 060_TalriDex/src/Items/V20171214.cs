/*
 * Returns Classify.Code with an empty statement list, so this step supplies no SQL.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20171214 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
 
            });
        }
    }
}

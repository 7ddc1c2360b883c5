/*
 * Gives each T_CK_CheckItem row whose CheckItemGuid is NULL its own NewID() value; the
 * 36-character text form fits the char(36) column added in V20180611.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20180626 : UpBase, IUp
    {
        //update script
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
               "update T_CK_CheckItem set CheckItemGuid=NewID() where CheckItemGuid is null"
            });
        }
    }
}

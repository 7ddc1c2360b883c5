/*
 * Adds two columns through the base helper getSql_AddColumn, each with the flag true: an int
 * FjUploadCount on the interconnection table with default "0", and a char(36) CheckItemGuid on the
 * check item table.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20180611 : UpBase, IUp
    {
        //update script
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
                getSql_AddColumn("T_IFC_Interconnection","FjUploadCount","int",true,"0"),
                getSql_AddColumn("T_CK_CheckItem", "CheckItemGuid", "char(36)", true),
            });
        }
    }
}

/*
 * Adds IsAssignAuditPerson and MoreAgeDayReportIDSuffix to T_CK_CheckClass, then sets
 * IsAssignAuditPerson to 0 on every row.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 其他
    /// </summary>
    class V20180320 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // A default on a newly added nullable column only applies to later inserts, so
            // existing rows would keep NULL without the closing UPDATE.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() 
            { 
                @"ALTER TABLE T_CK_CheckClass ADD IsAssignAuditPerson bit default(0);",
                 @"ALTER TABLE T_CK_CheckClass ADD MoreAgeDayReportIDSuffix varchar(20);",
                @"UPDATE T_CK_CheckClass SET IsAssignAuditPerson=0;" });


            return tl;
        }
    }
}

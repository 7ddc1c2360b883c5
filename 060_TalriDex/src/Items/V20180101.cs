/*
 * Adds CreateDateTimeForReportID to T_CK_CheckCommonInfo and then copies each row's CreateDateTime
 * into it.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20180101 : UpBase, IUp
    {
        #region IUp 成员
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The ALTER must run before the UPDATE, because the getdate() default fills only rows
            // inserted afterwards.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            { 
                @"ALTER TABLE T_CK_CheckCommonInfo ADD CreateDateTimeForReportID datetime default(getdate());",
                @"UPDATE T_CK_CheckCommonInfo SET CreateDateTimeForReportID=CreateDateTime;"
            });
        }
        #endregion
    }
}

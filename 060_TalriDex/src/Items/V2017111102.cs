/*
 * Adds CreateDateTime, ZrCode and IsDel to T_CK_TrustIDSetting and marks its existing rows as not
 * deleted with ZrCode 'All'. It also adds SealUploadTime to T_RP_TrustReportData.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 委托单编号自动生成的设置
    /// </summary>
    class V2017111102 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Existing rows keep NULL in CreateDateTime, because getdate() applies only to later
            // inserts.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>() {
                     @"ALTER TABLE T_CK_TrustIDSetting ADD CreateDateTime datetime default(getdate());",
                     @"ALTER TABLE T_CK_TrustIDSetting ADD ZrCode varchar(20);",
                     @"ALTER TABLE T_CK_TrustIDSetting ADD IsDel bit default(0);",
                     @"UPDATE T_CK_TrustIDSetting SET IsDel=0, ZrCode='All' ;",
                     @"ALTER TABLE T_RP_TrustReportData ADD SealUploadTime datetime;"
                 });
        }
    }
}

/*
 * Adds BackPerson and BackDateTime to T_CK_SampleStorage, and two matching columns to both
 * T_SYS_Project and T_CK_CheckCommonInfo. It also adds one more column to T_CK_CheckCommonInfo and
 * two registrant columns to T_CK_CheckFlowInfo.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 样品库，添加退还人、退还时间列
    /// </summary>
    class V20170901 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // 委托人 and 设计单位 get the same widths, 20 and 200, on both tables they are added to. The
            // leading space before one ALTER does not change the SQL.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>()
                 {
                    @"alter table T_CK_SampleStorage add BackPerson varchar(10)",
                    @"alter table T_CK_SampleStorage add BackDateTime datetime",
                    @"alter table T_SYS_Project add 委托人 nvarchar(20)",
                    @"alter table T_SYS_Project add 设计单位 nvarchar(200)",
                    @"alter table T_CK_CheckCommonInfo add 委托人 nvarchar(20)",
                    @"alter table T_CK_CheckCommonInfo add 设计单位 nvarchar(200)",
                    @"alter table T_CK_CheckCommonInfo add 其他需说明情况 nvarchar(200)",
                    @" ALTER table T_CK_CheckFlowInfo add RegistPersonID nvarchar(20)",
                    @"ALTER table T_CK_CheckFlowInfo add RegistPerson nvarchar(20)"
                    });
        }
    }
}

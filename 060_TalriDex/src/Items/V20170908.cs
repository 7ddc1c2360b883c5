/*
 * Adds an IsMultiTable flag to T_SYS_CustomQueryWhere, sets it to 0 on existing rows, and creates
 * the T_CK_CommonReportID table.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 自定义查询，脚本
    /// </summary>
    class V20170908 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The default(0) applies only to rows inserted later, so the UPDATE is what gives
            // existing rows 0 instead of NULL. In the new table, RowID is an identity starting at
            // 1 with step 1, and IsDel and CreateDateTime fill from their defaults when omitted.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>()
                 {
                    @"alter table T_SYS_CustomQueryWhere add IsMultiTable bit default(0)",
                    @"UPDATE T_SYS_CustomQueryWhere SET IsMultiTable=0",
                    @"CREATE TABLE [dbo].[T_CK_CommonReportID] (
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [ZrCode] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [TrustID] varchar(30) COLLATE Chinese_PRC_CI_AS NULL ,
                        [SampleID] varchar(30) COLLATE Chinese_PRC_CI_AS NULL ,
                        [ReportID] varchar(30) COLLATE Chinese_PRC_CI_AS NULL ,
                        [NewReportID] varchar(30) COLLATE Chinese_PRC_CI_AS NULL ,
                        [Day] varchar(20) COLLATE Chinese_PRC_CI_AS NULL
                    )"
                });
        }
    }
}

/*
 * Adds SealStatus and SealID to T_RP_TrustReportData and sets SealStatus to 0 on existing rows. It
 * also creates the T_Log_TrustReportSign log table.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 报告章类
    /// </summary>
    class V20171110 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The UPDATE must follow the ALTER that adds SealStatus, and it is what gives existing
            // rows 0, since default(0) covers only new inserts. In the log table, RowID is an
            // identity from 1, and IsDel and CreateDateTime fill from their defaults.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>() {
                    @"ALTER TABLE T_RP_TrustReportData ADD SealStatus tinyint default(0)",
                    @"UPDATE T_RP_TrustReportData SET SealStatus=0;",
                    @"ALTER TABLE T_RP_TrustReportData ADD SealID varchar(50)",
                    @"CREATE TABLE [dbo].[T_Log_TrustReportSign] (
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [ReportID] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                        [ZrCode] varchar(10) COLLATE Chinese_PRC_CI_AS NULL ,
                        [Days] varchar(10) COLLATE Chinese_PRC_CI_AS NULL ,
                        [LogText] nvarchar(500) COLLATE Chinese_PRC_CI_AS NULL
                    )",
                 });
        }
    }
}

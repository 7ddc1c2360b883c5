/*
 * Creates T_RP_ReportModify_Apply and T_RP_ReportModify_Apply_Attachment, each only when no user
 * table of that name exists yet. Rows in the two tables share an ApplyGuid column, but no foreign
 * key ties them, so keeping them matched is left to the code that writes them.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 报告修改申请
    /// </summary>
    class V2018071602 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // object_id(name,'U') is NULL when no user table by that name exists, so each CREATE
            // runs only then and a rerun skips both tables. The check is made per table, so an
            // existing first table does not stop the second from being created. ApplyGuid char(36)
            // fits the 36-character hyphenated GUID text, ApplyUserName and AuthUserName hold at
            // most 5 characters, and Status is 0 when omitted. AttaExtension holds at most 4
            // characters, so 'jpeg' fits but '.jpeg' does not. Attachment uses the SQL Server
            // image type and may not be NULL.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>()
                 {
                    @"IF(object_id('T_RP_ReportModify_Apply','U') IS NULL) CREATE TABLE T_RP_ReportModify_Apply (                        
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [ApplyGuid] char(36) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [ZRCode] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [TrustID] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [ReportID] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL,
                        [ApplyUserCode] varchar(20) COLLATE Chinese_PRC_CI_AS NULL,
                        [ApplyUserName] nvarchar(5) COLLATE Chinese_PRC_CI_AS NULL,
                        [ReasonAndContent] nvarchar(1000) COLLATE Chinese_PRC_CI_AS NULL,
                        [AuthUserCode] varchar(20) COLLATE Chinese_PRC_CI_AS NULL,
                        [AuthUserName] nvarchar(5) COLLATE Chinese_PRC_CI_AS NULL,
                        [AuthDateTime] datetime NULL,
                        [DisagreeReason] nvarchar(100) COLLATE Chinese_PRC_CI_AS NULL,
                        [Status] int NOT NULL DEFAULT ((0)))",

                     @"IF(object_id('T_RP_ReportModify_Apply_Attachment','U') IS NULL) CREATE TABLE T_RP_ReportModify_Apply_Attachment (                        
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [ApplyGuid] char(36) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL,
						[Attachment] image NOT NULL,
                        [AttaExtension] varchar(4) COLLATE Chinese_PRC_CI_AS NOT NULL,
                        [AttaFileName] varchar(255) COLLATE Chinese_PRC_CI_AS NOT NULL)"
                 });
        }
    }
}

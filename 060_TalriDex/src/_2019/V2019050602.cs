/*
 * Creates T_RP_ReportModify_Apply in one guarded statement tagged Classify.Code. Its ApplyGuid
 * char(36) column also appears in the attachment table that V2019050603 creates, and V2019050604
 * later adds three columns to this table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZrTools;
namespace TalriDex._2019
{
    class V2019050602 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The CREATE is skipped when a user table with this name already exists. ApplyGuid at
            // char(36) fits a Guid in its hyphenated text form. ApplyUserName and AuthUserName
            // allow only five characters each. Status becomes 0 for a new row unless the insert
            // gives a value.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                 @"if not exists (select * from sysobjects where id = OBJECT_ID('[T_RP_ReportModify_Apply]') and OBJECTPROPERTY(id, 'IsUserTable') = 1) 
                    CREATE TABLE [dbo].[T_RP_ReportModify_Apply] (
                    [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                    [IsDel] bit NOT NULL DEFAULT ((0)) ,
                    [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                    [ApplyGuid] char(36) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [ZRCode] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [TrustID] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [ReportID] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [ApplyUserCode] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                    [ApplyUserName] nvarchar(5) COLLATE Chinese_PRC_CI_AS NULL ,
                    [ReasonAndContent] nvarchar(1000) COLLATE Chinese_PRC_CI_AS NULL ,
                    [AuthUserCode] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                    [AuthUserName] nvarchar(5) COLLATE Chinese_PRC_CI_AS NULL ,
                    [AuthDateTime] datetime NULL ,
                    [DisagreeReason] nvarchar(100) COLLATE Chinese_PRC_CI_AS NULL ,
                    [Status] int NOT NULL DEFAULT ((0))
                    )"
            });
        }
    }
}

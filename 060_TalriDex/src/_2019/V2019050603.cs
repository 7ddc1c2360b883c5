/*
 * Creates T_RP_ReportModify_Apply_Attachment in one guarded statement tagged Classify.Code; each
 * row stores a binary attachment under an ApplyGuid of the same char(36) type as in
 * T_RP_ReportModify_Apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZrTools;
namespace TalriDex._2019
{
    class V2019050603 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Every column is NOT NULL, so an insert must supply ApplyGuid, FC, Attachment,
            // AttaExtension and AttaFileName. AttaExtension takes at most four characters.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                 @"if not exists (select * from sysobjects where id = OBJECT_ID('[T_RP_ReportModify_Apply_Attachment]') and OBJECTPROPERTY(id, 'IsUserTable') = 1) 
                    CREATE TABLE [dbo].[T_RP_ReportModify_Apply_Attachment] (
                    [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                    [IsDel] bit NOT NULL DEFAULT ((0)) ,
                    [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                    [ApplyGuid] char(36) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [Attachment] image NOT NULL ,
                    [AttaExtension] varchar(4) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [AttaFileName] varchar(255) COLLATE Chinese_PRC_CI_AS NOT NULL
                    )"
            });
        }
    }
}

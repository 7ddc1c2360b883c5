/*
 * Returns, as Classify.Code, one literal CREATE TABLE statement for T_Log_ReportFileUpload instead
 * of a helper-built string.
 */
using System;
using System.Collections.Generic;


namespace TalriDex._2018
{
    class V2018101703 : UpBase,IUp, IBaseUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Nothing checks whether the table exists, so this step expects it to be absent. RowID
            // counts up from 1. IsDel and CreateDateTime take defaults, but FC and Tag are NOT
            // NULL with no default, so every insert must supply them. The varchar columns use
            // Chinese_PRC_CI_AS.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                 @"CREATE TABLE [dbo].[T_Log_ReportFileUpload] (
                [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                [IsDel] bit NOT NULL DEFAULT ((0)) ,
                [CreateDateTime] datetime NOT NULL DEFAULT (getdate()),
                [FC] varchar(100) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                [ReportID] varchar(100) COLLATE Chinese_PRC_CI_AS NULL ,
                [TrustID] varchar(100) COLLATE Chinese_PRC_CI_AS NULL ,
                [SampleID] varchar(100) COLLATE Chinese_PRC_CI_AS NULL ,
                [AgeDay] varchar(10) COLLATE Chinese_PRC_CI_AS NULL ,
                [UploadFileName] varchar(100) COLLATE Chinese_PRC_CI_AS NULL ,
                [Tag] nvarchar(255) COLLATE Chinese_PRC_CI_AS NOT NULL )"

            });
        }
    }
}

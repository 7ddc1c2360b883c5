/*
 * Creates T_RP_FileExplain with one Classify.Code statement guarded by an object_id lookup.
 */
using System;
using System.Collections.Generic;
using ZrTools;
namespace TalriDex._2019
{
    class V20190606 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // object_id with type 'U' returns NULL unless a user table with this name exists. The
            // CREATE therefore runs once, and later runs leave the table untouched, including
            // columns added afterwards such as ReportID in V2019061103. Every column except RowID,
            // IsDel and CreateDateTime is nullable, and AgeDayDb holds at most four characters.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"IF(object_id('T_RP_FileExplain','U') IS NULL) 
                        CREATE TABLE [dbo].[T_RP_FileExplain] (
                        [RowID] int NOT NULL IDENTITY(1,1) PRIMARY KEY,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [FC] varchar(255) COLLATE Chinese_PRC_CI_AS NULL ,
                        [ZRCode] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [SampleID] varchar(100) COLLATE Chinese_PRC_CI_AS NULL ,
                        [TrustID] varchar(100) COLLATE Chinese_PRC_CI_AS NULL ,
                        [AgeDayDb] varchar(4) COLLATE Chinese_PRC_CI_AS NULL ,
                        [Tag] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                        [UploadFileName] varchar(255) COLLATE Chinese_PRC_CI_AS NULL ,
                        [Length] int NULL 
                        )
                        "
            });
        }
    }
}

/*
 * Holds three upgrade steps: one creates T_CHK_Brick2, one adds CheckResult to
 * T_CK_TrustReportInfo and creates T_RD_UnqualifiedTrust, and one adds two columns to
 * T_SYS_Project. Each returns its statements tagged Classify.Code, and table creation is skipped
 * when object_id finds the table.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V20200703 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // SampleID and the ten numbered columns carry no COLLATE, so they take the database
            // default collation. The numbered columns state neither NULL nor NOT NULL, so they
            // follow the session's default nullability.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"IF(object_id('T_CHK_Brick2','U') IS NULL)  CREATE TABLE [dbo].[T_CHK_Brick2] (
                    [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1),
                    [IsDel] bit NOT NULL DEFAULT ((0)) ,
                    [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                    [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [SampleID] varchar(100)  NOT NULL ,
                    [吸水_煮沸五小时的吸水率1] varchar(100)   ,
                    [吸水_煮沸五小时的湿质量1] varchar(100)   ,
                    [吸水_煮沸五小时的吸水率2] varchar(100)   ,
                    [吸水_煮沸五小时的湿质量2] varchar(100)   ,
                    [吸水_煮沸五小时的吸水率3] varchar(100)   ,
                    [吸水_煮沸五小时的湿质量3] varchar(100)   ,
                    [吸水_煮沸五小时的吸水率4] varchar(100)   ,
                    [吸水_煮沸五小时的湿质量4] varchar(100)   ,
                    [吸水_煮沸五小时的吸水率5] varchar(100)   ,
                    [吸水_煮沸五小时的湿质量5] varchar(100)  ) "
            });
        }
    }
    class V20201204 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // In T_RD_UnqualifiedTrust, every column except RowID, IsDel and CreateDateTime is NOT
            // NULL without a default, so inserts must supply all of them, including both counts
            // and LastReportDate.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                getSql_AddColumn("T_CK_TrustReportInfo","CheckResult","varchar(20)",true),
                @"IF(object_id('T_RD_UnqualifiedTrust','U') IS NULL)  CREATE TABLE [dbo].[T_RD_UnqualifiedTrust] (
[RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
[IsDel] bit NOT NULL DEFAULT ((0)) ,
[CreateDateTime] datetime NOT NULL DEFAULT (getdate()),
[ZRCode] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[ZRCodeName] nvarchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[TrustID] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[SampleIDCount] int NOT NULL ,
[TrustIDAmountCountTotal] int NOT NULL ,
[LastReportDate] datetime NOT NULL 
                    )"
            });
        }
    }
    class V20201105 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The trailing comma after the last entry is allowed in C# collection initializers and
            // adds no empty statement.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                base.getSql_AddColumn("T_SYS_Project","CombineProjectName","varchar(200)",true),
                base.getSql_AddColumn("T_SYS_Project","IsStatis","bit",true),
            });
        }
    }
}

/*
 * Creates a report-sign header table and a detail table, each only when object_id finds no user
 * table of that name, so the list can run again without error; it returns them tagged
 * Classify.Code. Both tables carry ReportSignCode. It is unique in T_CHR_ReportSign as that
 * table's primary key, and it may repeat in T_CHR_ReportSigns, whose own key is an identity RowID.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V2020070902 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> upList = new List<string>();
            // Chinese_PRC_CI_AS is case-insensitive, so codes 'ab' and 'AB' count as the same
            // primary key. StartTime and EndTime take the insert time when omitted.
            upList.Add(@"IF(object_id('T_CHR_ReportSign','U') IS NULL)  CREATE TABLE [dbo].[T_CHR_ReportSign] (
                    [ReportSignCode] varchar(100)  COLLATE Chinese_PRC_CI_AS NOT NULL PRIMARY KEY ,
                    [ReportSignName] varchar(100)  COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [IsDel] bit NOT NULL DEFAULT ((0)) ,
                    [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                    [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [StartTime] datetime NOT NULL DEFAULT (getdate()) ,
                    [EndTime] datetime NOT NULL DEFAULT (getdate()) ,
                    [Creater] varchar(20)   NULL ,
                    [ReportSignAmount] varchar(20)   NULL ,
                    [ReportSignStatus] varchar(20)   NULL ) ");
            // ReportSignCode here has no COLLATE clause, so it takes the database default
            // collation, unlike the header's column. Amount, Discount and DisAmount are varchar,
            // so totals need conversion first.
            upList.Add(@"IF(object_id('T_CHR_ReportSigns','U') IS NULL)  CREATE TABLE [dbo].[T_CHR_ReportSigns] (
                    [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                    [ReportSignCode] varchar(100) NOT NULL ,
                    [IsDel] bit NOT NULL DEFAULT ((0)) ,
                    [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                    [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [ReportID] varchar(50)  ,
                    [TrustID] varchar(50)  ,
                    [InvoiceCode] varchar(50)  ,
                    [ButtCompanyID] varchar(50)  ,
                    [ButtCompanyName] varchar(50)  ,
                    [ProjectGuid] varchar(50)  ,
                    [ProjectName] varchar(200)  ,
                    [Amount] varchar(50)  ,
                    [Discount] varchar(50)  ,
                    [DisAmount] varchar(50)  ,
                    [Step] varchar(20)  ,
                    [TrustDate] datetime  ,
                    [ReportDate] datetime ,
                    [ReportSignDate] datetime 
                    )");

            return new Tuple<Classify, List<string>>(Classify.Code, upList);
        }
    }
}

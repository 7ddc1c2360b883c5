/*
 * Returns one Classify.Code step that creates T_Log_JalleLor, T_IFC_UploadTree and T_Log_FtpVisit,
 * each only when object_id finds no user table of that name. It then adds columns to report,
 * project, upload-tree, property-config, check-class and FJ report tables and back-fills two of
 * them. Some entries depend on earlier ones: adding IsCheckItem needs T_IFC_UploadTree, created
 * earlier in the same list, and each UPDATE needs the column added just before it. The list order
 * must therefore be kept.
 */
using System;
using System.Collections.Generic;
using TalriDex.Base;

namespace TalriDex._2022
{
    class V2022051103 : UpBase, IUp
    {
        /// <summary>
        /// T_Log_JalleLor needs CreateDateTime, ActionId, ActionNameEnum and Text on every insert,
        /// since they are NOT NULL with no default. T_Log_FtpVisit fills CreateDateTime with
        /// getdate() but still needs Account, FC, ActionName, Text and MachineInfo. In
        /// T_IFC_UploadTree, Id and PId default to 0, SortIndex and Status to 1, and IsCheckClass
        /// to 0, while CreateDateTime, Code and Name must be supplied.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // The two UPDATEs only touch rows still NULL after their column is added:
            // trialDaysReport is copied from trialDays, and JalleLorStatus gets -2, written as the
            // string '-2' and converted to int by SQL Server. Because both filter on IS NULL, a
            // rerun leaves rows that already have a value unchanged. The UPDATE on
            // T_IFC_FJReportData fails unless that table exists; it is created by V2022051102, not
            // in this list.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                "IF(object_id('T_Log_JalleLor','U') IS NULL) CREATE TABLE T_Log_JalleLor(\r\n" +
                $"\t[RowId] [bigint] IDENTITY(1,1) NOT NULL PRIMARY KEY,\r\n" +
                $"\t[CreateDateTime] [datetime] NOT NULL,\r\n" +
                $"\t[ActionId] [bigint] NOT NULL,\r\n" +
                $"\t[ActionNameEnum] [int] NOT NULL,\r\n" +
                $"\t[KeyId] [varchar](50) NULL,\r\n" +
                $"\t[Text] [varchar](500) NOT NULL,\r\n" +
                $"\t[CreateUser] [varchar](50) NULL,\r\n" +
                $"\t[CreateMachineInfo] [varchar](100) NULL,\r\n" +
                $"\t[Success] [bit] NULL,\r\n" +
                $"\t[EndDateTime] [datetime] NULL,\r\n" +
                $"\t[Error] [varchar](500) NULL,\r\n" +
                $"\t[Exception] [varchar](500) NULL,\r\n" +
                $"\t[FC] [varchar](50) NULL,\r\n" +
                $"\t[SC] [char](10) NULL,\r\n" +
                $"\t[ElapsedMilliseconds] [bigint] NULL DEFAULT ((0))) ",
                "IF(object_id('T_IFC_UploadTree','U') IS NULL) CREATE TABLE T_IFC_UploadTree(\r\n" +
                $"\t[RowId] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,\r\n" +
                $"\t[CreateDateTime] [datetime] NOT NULL,\r\n" +
                $"[Id] bigint NOT NULL DEFAULT ((0)) ,\r\n" +
                $"[PId] bigint NOT NULL DEFAULT ((0)) ,\r\n" +
                $"[Code] varchar(10) COLLATE Chinese_PRC_CI_AS NOT NULL ,\r\n" +
                $"[Name] nvarchar(100) COLLATE Chinese_PRC_CI_AS NOT NULL ,\r\n" +
                $"[SortIndex] int NOT NULL DEFAULT ((1)) ,\r\n" +
                $"[Status] bit NOT NULL DEFAULT ((1)) ,\r\n" +
                $"[IsCheckClass] bit NOT NULL DEFAULT ((0)) ,\r\n" +
                $"[PinYin] varchar(100) COLLATE Chinese_PRC_CI_AS NULL ,\r\n" +
                $"[PinYinFirst] varchar(500) COLLATE Chinese_PRC_CI_AS NULL) ",
                $"IF(object_id('T_Log_FtpVisit','U') IS NULL) CREATE TABLE [dbo].[T_Log_FtpVisit] (\r\n" +
                $"[RowID] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,\r\n" +
                $"[IsDel] bit NOT NULL DEFAULT ((0)) ,\r\n" +
                $"[CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,\r\n" +
                $"[Account] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,\r\n" +
                $"[FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,\r\n" +
                $"[ActionName] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,\r\n" +
                $"[LocalPath] varchar(500) COLLATE Chinese_PRC_CI_AS NULL ,\r\n" +
                $"[RemotePath] varchar(500) COLLATE Chinese_PRC_CI_AS NULL ,\r\n" +
                $"[FileSize] bigint NOT NULL DEFAULT ((0)) ,\r\n" +
                $"[ElapsedMilliseconds] int NOT NULL DEFAULT ((0)) ,\r\n" +
                $"[Text] nvarchar(1000) COLLATE Chinese_PRC_CI_AS NOT NULL ,\r\n" +
                $"[MachineInfo] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,\r\n" +
                $"[BusinessTag] int NOT NULL DEFAULT ((0))\r\n" +
                $")",
                /*二维码2020版 QRCode2020Version*/
                this.getSql_AddColumn("T_CK_TrustReportInfo","QRCodeText","varchar(200)"),
                this.getSql_AddColumn("T_CK_TrustReportInfo","FuJianQRCodeText","varchar(200)"),
                /*建管平台*/
                this.getSql_AddColumn("T_CK_TrustReportInfo","UsedReportId","varchar(50)"),
                this.getSql_AddColumn("T_SYS_Project","ProjectType","varchar(10)"),
                this.getSql_AddColumn("T_IFC_UploadTree","IsCheckItem","bit",true,"0"),
                this.getSql_AddColumn("T_IFC_SamplePropertyConfig","UseWhere2","varchar(100)"),
                this.getSql_AddColumn("T_CK_CheckClass","FuJianReportAgeDayColumnName","varchar(30)"),
                this.getSql_AddColumn("T_IFC_FJReportData","trialDaysReport","int",true,"0"),
                "UPDATE T_IFC_FJReportData SET trialDaysReport=trialDays WHERE trialDaysReport IS NULL",
                this.getSql_AddColumn("T_CK_TrustReportInfo","JalleLorStatus","int",true,"-2"),
                "UPDATE T_CK_TrustReportInfo SET JalleLorStatus='-2' WHERE JalleLorStatus IS NULL",

                //海迈平台
                this.getSql_AddColumn("T_IFC_SamplePropertyConfig","TalmeTorFirstCheckName","varchar(30)"),
                this.getSql_AddColumn("T_IFC_SamplePropertyConfig","TalmeTorSecondCheckName","varchar(30)"),
            });
        }
    }
}

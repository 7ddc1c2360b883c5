using System;
using System.Collections.Generic;
using ZrDbHelper.Models;

namespace TalriDex._2019
{
    class V20190805 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Returns, tagged Classify.Code, two statements in a fixed order: drop
            // T_CK_CommonReportID, then create T_CK_ReportID. The DROP has no existence test, so
            // it only succeeds while that table exists. The CREATE is skipped when a user table
            // named T_CK_ReportID is already present. The new table has an identity RowID, IsDel
            // defaulting to 0, CreateDateTime defaulting to getdate(), and nullable text columns.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "DROP TABLE T_CK_CommonReportID",
                "IF(object_id('T_CK_ReportID','U') IS NULL) CREATE TABLE [dbo].[T_CK_ReportID] (\r\n" +
                "                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,\r\n" +
                "                        [IsDel] bit NOT NULL DEFAULT ((0)) ,\r\n" +
                "                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,\r\n" +
                "                        [ZrCode] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,\r\n" +
                "                        [TrustID] varchar(30) COLLATE Chinese_PRC_CI_AS NULL ,\r\n" +
                "                        [ReportID] nvarchar(60) COLLATE Chinese_PRC_CI_AS NULL ,\r\n" +
                "                        [AgeDay] varchar(5) COLLATE Chinese_PRC_CI_AS NULL ,\r\n" +
                "                        [FC] varchar(100) COLLATE Chinese_PRC_CI_AS NULL,\r\n" +
                "                        [MachineName] varchar(50) COLLATE Chinese_PRC_CI_AS NULL,\r\n" +
                "                        [UserName] varchar(50) COLLATE Chinese_PRC_CI_AS NULL \r\n" +
                "                        )"
            });
        }
    }
}

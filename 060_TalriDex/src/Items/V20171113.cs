/*
 * Supplies an upgrade step that adds record-number columns to T_CK_CheckCommonInfo and
 * T_CK_CheckClass, backfills them, and creates the T_CK_RecordIDSetting table. GetScript is an
 * explicit IUp implementation, so callers can reach it only through an IUp reference. It returns
 * Classify.Code paired with the SQL statements as a list, one statement per string, in the order
 * written.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20171113 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Each UPDATE must come after the ALTER that creates its column. In SQL Server, adding
            // a nullable column with a default still leaves existing rows NULL. The three UPDATEs
            // therefore set RecordIDSerialNumStatus to 1, and RecordIDSerialNum and
            // WhenRecordIDCreate to 0, on every existing row. RecordIDSerialNum has no default, so
            // its UPDATE is what fills it.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "ALTER TABLE T_CK_CheckCommonInfo ADD RecordID varchar(50);",
                "ALTER TABLE T_CK_CheckCommonInfo ADD RecordIDSerialNum int;",
                "ALTER TABLE T_CK_CheckCommonInfo ADD RecordIDSerialNumStatus bit default(1)",
                "ALTER TABLE T_CK_CheckClass ADD WhenRecordIDCreate int default(0);",
                "UPDATE T_CK_CheckCommonInfo SET RecordIDSerialNumStatus=1;",
                "UPDATE T_CK_CheckCommonInfo SET RecordIDSerialNum=0;",
                "UPDATE T_CK_CheckClass SET WhenRecordIDCreate=0;",
                @"CREATE TABLE [dbo].[T_CK_RecordIDSetting] (
                        [RowID] int NOT NULL PRIMARY KEY  IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [ZrCode] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [RecordID_Prefix] nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [RecordID_Mode] nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [RecordID_HaveYear] bit NULL ,
                        [RecordID_YearLength] int NULL ,
                        [RecordID_Division1] nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [RecordID_HaveMonth] bit NULL ,
                        [RecordID_Division2] nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [RecordID_HaveDay] bit NULL ,
                        [RecordID_Division3] nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [RecordID_SerialLength] int NULL ,
                        [RecordID_Suffix] nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [RecordID_Start] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [RestartSerialRecordID] bit NULL DEFAULT ((0)) ,
                        [RecordID_SerialMode] nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL
                        )"
            });
        }
    }
}

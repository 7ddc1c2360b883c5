/*
 * Returns two statements: a guarded CREATE TABLE for T_CK_TrustCommonInfo and a guarded CREATE
 * INDEX on it. The index must come second, because it names the table the first statement creates.
 * Both guards check by name, so running the step again creates nothing.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V2019110502 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Apart from RowID, IsDel and CreateDateTime, which take the identity, 0 and the
            // insert time, every column is nullable, so a row can be inserted with none of them.
            // Text columns use Chinese_PRC_CI_AS, so comparisons ignore case but not accents, and
            // 'abc' equals 'ABC' in a WHERE. The brackets let the non-ASCII column names stand as
            // written.
            List<string> list = new List<string>()
            {
                @"IF(object_id('T_CK_TrustCommonInfo','U') IS NULL) CREATE TABLE T_CK_TrustCommonInfo (
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [CreateUser] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [LastUpdateDateTime] datetime NULL ,
                        [LastUpdateUser] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [DeleteDateTime] datetime NULL ,
                        [DeleteUser] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                        [ZRCode] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [TrustID] varchar(60) COLLATE Chinese_PRC_CI_AS NULL ,
                        [SampleIDs] varchar(200) COLLATE Chinese_PRC_CI_AS NULL ,
                        [ProjectGuid] char(36) COLLATE Chinese_PRC_CI_AS NULL ,
                        [ProjectCode] varchar(60) COLLATE Chinese_PRC_CI_AS NULL ,
                        [ProjectName] nvarchar(200) COLLATE Chinese_PRC_CI_AS NULL ,
                        [TrustDepartmentName] nvarchar(200) COLLATE Chinese_PRC_CI_AS NULL ,
                        [TrustDepartmentAddress] nvarchar(200) COLLATE Chinese_PRC_CI_AS NULL ,
                        [ConstructDepartmentName] nvarchar(200) COLLATE Chinese_PRC_CI_AS NULL ,
                        [BuildDepartmentName] nvarchar(200) COLLATE Chinese_PRC_CI_AS NULL ,
                        [CheckKind] nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [CheckType] nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [JZDep] nvarchar(200) COLLATE Chinese_PRC_CI_AS NULL ,
                        [JZName] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [JZNo] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [TrustDate] datetime NULL ,
                        [CheckItems] nvarchar(600) COLLATE Chinese_PRC_CI_AS NULL ,
                        [CheckItemsReal] nvarchar(600) COLLATE Chinese_PRC_CI_AS NULL ,
                        [报告发放] nvarchar(60) COLLATE Chinese_PRC_CI_AS NULL ,
                        [监理单位] nvarchar(200) COLLATE Chinese_PRC_CI_AS NULL ,
                        [委托人] nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [设计单位] nvarchar(200) COLLATE Chinese_PRC_CI_AS NULL ,
                        [IsTemp] bit NULL ,
                        [资质类型] nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [BranchReportTrunkSampleID] varchar(100) COLLATE Chinese_PRC_CI_AS NULL ,
                        [IsModifyReport] bit NULL ,
                        [DataSource] int NULL ,
                        [TrustTag] int NULL 
                        )",
                @"IF NOT EXISTS(SELECT 1 FROM sysindexes WHERE id=OBJECT_ID('T_CK_TrustCommonInfo') AND NAME='zrocdes')
	                        CREATE INDEX zrocdes ON T_CK_TrustCommonInfo (FC ASC, ZRCode ASC, TrustID ASC) "
            };
            // The zrocdes index keys on FC, then ZRCode, then TrustID. A lookup that fixes FC
            // alone, FC and ZRCode, or all three can seek on it, but a lookup on TrustID alone
            // cannot use its order. The guard looks in sysindexes for that name on this table
            // only.
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

/*
 * Creates T_CK_CheckWorkTimeoutConfig and T_CK_CheckWorkTimeoutData, each only if no user table of
 * that name exists yet. Both tables carry FC and ZRCode, and the data table also has a SampleID
 * column, though no key or foreign key links the two tables.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20181024 : UpBase, IUp
    {
        /// <summary>
        /// GetScript is public rather than an explicit IUp member, so it can also be called
        /// directly on a V20181024 reference.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // Each CREATE has its own object_id check, so a rerun skips existing tables and
            // creates only a missing one. In both tables the bit flags and TimeoutDays are NOT
            // NULL with default 0, so an insert that omits them stores 0. FC is the only required
            // text column in each table, and AgeDay is stored as varchar(10) text, not as a
            // number.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>()
                 {
                    @"IF(object_id('T_CK_CheckWorkTimeoutConfig','U') IS NULL) CREATE TABLE T_CK_CheckWorkTimeoutConfig (
                    [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                    [IsDel] bit NOT NULL DEFAULT ((0)) ,
                    [CreateDateTime] datetime NOT NULL DEFAULT (getdate()),
                    [FC] varchar(100) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [ZRCode] varchar(100) COLLATE Chinese_PRC_CI_AS NULL ,
                    [IsOpen] bit NOT NULL DEFAULT ((0)),
                    [CheckItem] nvarchar(100) COLLATE Chinese_PRC_CI_AS NULL ,
                    [AgeDay] varchar(10) COLLATE Chinese_PRC_CI_AS NULL ,
                    [IsRemoveWeekend] bit NOT NULL DEFAULT ((0)),
                    [IsRemoveHoliday] bit NOT NULL DEFAULT ((0)),
                    [IsCustom] bit NOT NULL DEFAULT ((0)),
                    [TimeoutDays] int NOT NULL DEFAULT ((0)),
                    [Condition] varchar(300) COLLATE Chinese_PRC_CI_AS NULL)",
                   @"IF(object_id('T_CK_CheckWorkTimeoutData','U') IS NULL) CREATE TABLE T_CK_CheckWorkTimeoutData (
                    [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1),
                    [IsDel] bit NOT NULL DEFAULT ((0)),
                    [CreateDateTime] datetime NOT NULL DEFAULT (getdate()),
                    [FC] varchar(100) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [ZRCode] varchar(100) COLLATE Chinese_PRC_CI_AS NULL ,
                    [SampleID] varchar(100) COLLATE Chinese_PRC_CI_AS NULL ,
                    [IsNeedCheck] bit NOT NULL DEFAULT ((0)),
                    [IsTimeout] bit NOT NULL DEFAULT ((0)),
                    [TimeoutDays] int NOT NULL DEFAULT ((0)),
                    [TimeoutReason] nvarchar(100) COLLATE Chinese_PRC_CI_AS NULL ,
                    [LastDate] datetime NULL,
                    [Remark] nvarchar(100) COLLATE Chinese_PRC_CI_AS NULL)"
                 });
        }
    }
}

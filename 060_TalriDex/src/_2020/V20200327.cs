/*
 * Creates table T_RP_ReportIssuance_Apply when it is missing and returns that single statement
 * tagged Classify.Code.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V20200327 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            // object_id with type 'U' is NULL only when no user table of that name exists, so a
            // rerun skips the CREATE and keeps existing data. RowID is an identity key starting at
            // 1. IsDel starts at 0, Status at 1 and CreateDateTime at the insert time. The Auth
            // columns may be NULL, while the Apply columns are required.
            List<String> list = new List<String>()
            {
                @"IF(object_id('T_RP_ReportIssuance_Apply','U') IS NULL)  CREATE TABLE [dbo].[T_RP_ReportIssuance_Apply] (
[RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1),
[IsDel] bit NOT NULL DEFAULT ((0)) ,
[CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
[TrustID] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[ZRCode] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[ReportID] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
[AgeDay] varchar(5) COLLATE Chinese_PRC_CI_AS NULL ,
[ApplyUserCode] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[ApplyUserName] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[AuthUserCode] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
[AuthUserName] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
[AuthDateTime] datetime NULL ,
[Status] int NOT NULL DEFAULT ((1)))"

            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

/*
 * Creates T_RP_ReportModelShare if no user table of that name exists and returns that single
 * guarded statement tagged Classify.Code.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V2020060904 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            // ModelGuid is char(36), the length of a hyphenated GUID string, and FC, ModelGuid and
            // ZRCode are all required on insert.
            List<String> list = new List<String>()
            {
               @"IF(object_id('T_RP_ReportModelShare','U') IS NULL)  CREATE TABLE [dbo].[T_RP_ReportModelShare] (
[RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1),
[IsDel] bit NOT NULL DEFAULT ((0)) ,
[CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
[FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[ModelGuid] char(36) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[ZRCode] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL)"
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

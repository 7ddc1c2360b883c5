/*
 * Creates the log table T_Log_CheckItemToPageSplitResult if no user table of that name exists yet.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V20200609 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            // MD5 and NewMD5 are fixed at char(32), the length of a hex MD5 digest. Every column
            // without a default must be supplied on insert, and SplitResult holds up to 1000
            // characters.
            List<String> list = new List<String>()
            {
               @"IF(object_id('T_Log_CheckItemToPageSplitResult','U') IS NULL)  CREATE TABLE [dbo].[T_Log_CheckItemToPageSplitResult] (
[RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1),
[IsDel] bit NOT NULL DEFAULT ((0)) ,
[CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
[FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[UserName] varchar(10) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[MD5] char(32) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[NewMD5] char(32) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[SplitResult] varchar(1000) COLLATE Chinese_PRC_CI_AS NOT NULL )"
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

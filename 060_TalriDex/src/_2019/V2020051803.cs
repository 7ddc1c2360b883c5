/*
 * Creates T_Log_CheckItemToPageSplitResult, but only when object_id for that user table returns
 * NULL, so repeat runs are skipped.
 */
using BRARITOR;
using ZR.Common;
using System;
using System.Collections.Generic;
using Tuple_TwoKey = System.Collections.Generic.List<System.Tuple<object, object>>;
using Tuple_threeKey = System.Collections.Generic.List<System.Tuple<object, object, object>>;



namespace TalriDex._2019
{
    class V2020051803 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // RowID is generated automatically, starting at 1 and rising by 1. Every other column
            // is NOT NULL, so each insert must supply FC, a UserName of at most 10 characters, and
            // SplitResult of up to 1000 characters. MD5 and NewMD5 are char(32), which is the
            // length of an MD5 digest written in hex.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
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
            });
        }
    }
}

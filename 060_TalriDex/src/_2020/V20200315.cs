/*
 * One IUp step returns a single CREATE TABLE for T_CK_LockReport, tagged Classify.Code. It is
 * guarded by an object_id test, so an existing table is left alone.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    /// <summary>
    /// T_CK_LockReport 建表
    /// </summary>
    class V20200315 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            //T_CK_LockReport 建表
            string sql_T_CK_LockReport = @"IF(object_id('T_CK_LockReport','U') IS NULL)  CREATE TABLE [dbo].[T_CK_LockReport] (
[RowID] int NOT NULL IDENTITY(1,1) ,
[IsDel] bit NOT NULL DEFAULT ((0)) ,
[CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
[FC] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
[TrustID] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
[ZRCode] varchar(255) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[ModifyPerson] nvarchar(10) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[ModifyReason] nvarchar(500) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[RemindUserCode] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[Status] int NOT NULL ,
[ProcessDateTime] datetime NULL ,
[RemindIndex] int NOT NULL DEFAULT ((1)) ,
[LastModifyUser] nvarchar(10) COLLATE Chinese_PRC_CI_AS NULL ,
[LastModifyDateTime] datetime NOT NULL DEFAULT (getdate()) ,
[LastModifyMachineInfo] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
CONSTRAINT [PK__T_CK_Loc__FFEE74516B30A2D1] PRIMARY KEY ([RowID]))";
            // ZRCode, ModifyPerson, ModifyReason, RemindUserCode and Status are NOT NULL with no
            // default, so each insert supplies them. RemindIndex starts at 1 and IsDel at 0.
            // CreateDateTime and LastModifyDateTime default to getdate(), while ProcessDateTime
            // stays NULL until set.
            lst.Add(sql_T_CK_LockReport);

            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }
}

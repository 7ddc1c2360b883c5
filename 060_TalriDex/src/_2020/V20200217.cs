/*
 * Two IUp steps return T-SQL lists tagged Classify.Code. The first creates T_CM_AutoGatherConfig
 * only when no user table of that name exists. The second passes T_CK_CheckClass.IsOpenRecord to
 * getSql_AlterColumn as bit.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    /// <summary>
    /// 自动汇总统计结果 新建表
    /// </summary>
    class V20200217 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            //自动汇总统计结果 新建表
            string sql_T_CM_AutoGatherConfig = @"IF(object_id('T_CM_AutoGatherConfig','U') IS NULL)  CREATE TABLE [dbo].[T_CM_AutoGatherConfig] (
[RowID] int NOT NULL IDENTITY(1,1) ,
[IsDel] bit NOT NULL DEFAULT ((0)) ,
[CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
[LastModifyDateTime] datetime NOT NULL DEFAULT (getdate()) ,
[LastModifyUser] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
[LastModifyMachineInfo] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
[FC] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
[ModelGuid] char(36) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[Cell] varchar(10) COLLATE Chinese_PRC_CI_AS NULL ,
[SheetName] varchar(100) COLLATE Chinese_PRC_CI_AS NULL,
[GatherWhere] varchar(500) COLLATE Chinese_PRC_CI_AS NULL ,
[Round1] varchar(10) COLLATE Chinese_PRC_CI_AS NULL ,
[Formula] varchar(500) COLLATE Chinese_PRC_CI_AS NULL ,
[Round2] varchar(10) COLLATE Chinese_PRC_CI_AS NULL ,
[Status] bit NOT NULL DEFAULT ((1)) ,
[AgeDay] varchar(4) COLLATE Chinese_PRC_CI_AS NULL ,
[Remark] nvarchar(500) COLLATE Chinese_PRC_CI_AS NULL ,
CONSTRAINT [PK__T_CM_Aut__FFEE745164247DE6] PRIMARY KEY ([RowID]))";
            // RowID, IsDel, both datetimes and Status are NOT NULL and have an identity or a
            // default. ModelGuid is the only required column without one, so an insert needs at
            // least a ModelGuid.
            lst.Add(sql_T_CM_AutoGatherConfig);

            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }

    class V2020021702 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            // V2020031102 passes the same column, also as bit, to getSql_AddColumn.
            lst.Add(getSql_AlterColumn("T_CK_CheckClass","IsOpenRecord","bit"));
            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }
}

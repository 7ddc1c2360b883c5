/*
 * Groups upgrade steps for detail, test-record and project tables. Each GetScript returns its SQL
 * statements, tagged Classify.Code, in the order they must run. Most statements come from the
 * UpBase helper getSql_AddColumn, which is given a table, a column, a SQL type, a flag and
 * sometimes a default written as SQL text. The rest are literal UPDATE, ALTER and CREATE
 * statements.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    /// <summary>
    /// ZRCode is kept on both detail tables (added when missing); only rows without a code get the
    /// literal text 'NULL', not a SQL NULL.
    /// </summary>
    class V20200508 : UpBase, IUp
    {
        /// <summary>
        /// The defaults '1' for Qty and '0' for UnitPrice are passed as SQL text, so each must be a
        /// valid literal for int and for decimal(18,2).
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // Order matters: the column is added as nullable when missing, rows without a value are
            // filled, and only then is it made NOT NULL; altering first would fail on such rows.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                getSql_AddColumn("T_CHR_CheckItemDetail","Qty","int",false,"1"),
                getSql_AddColumn("T_CHR_CheckItemDetail","UnitPrice","decimal(18,2)",false,"0"),
                base.getSql_AddColumn("T_CHR_CheckItemDetail","ZRCode","varchar(20)",true),
                "UPDATE T_CHR_CheckItemDetail SET ZRCode='NULL' WHERE ZRCode IS NULL",
                "ALTER TABLE T_CHR_CheckItemDetail ALTER COLUMN ZRCode VARCHAR(20) NOT NULL",
                base.getSql_AddColumn("T_CHR_AdditionDetail","ZRCode","varchar(20)",true),
                "UPDATE T_CHR_AdditionDetail SET ZRCode='NULL' WHERE ZRCode IS NULL",
                "ALTER TABLE T_CHR_AdditionDetail ALTER COLUMN ZRCode VARCHAR(20) NOT NULL",
            });
        }
    }
    /// <summary>
    /// Adds to T_CHK_Coal the same two varchar(20) columns that V2020051302 adds to
    /// T_CHK_SlagPowder, each with the flag true and no default.
    /// </summary>
    class V20200513 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                base.getSql_AddColumn("T_CHK_Coal","三氧化硫_空白沉淀质量1","varchar(20)",true),
                base.getSql_AddColumn("T_CHK_Coal","三氧化硫_空白沉淀质量2","varchar(20)",true)
            });
        }
    }
    /// <summary>
    /// Column names match those in V20200513 exactly, so code that reads one table's columns by
    /// name finds the same names in the other.
    /// </summary>
    class V2020051302 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                base.getSql_AddColumn("T_CHK_SlagPowder","三氧化硫_空白沉淀质量1","varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SlagPowder","三氧化硫_空白沉淀质量2","varchar(20)",true)
            });
        }
    }
    /// <summary>
    /// Adds two numbered varchar(20) columns, with suffixes 1 and 2, to T_CHK_Strike; the values
    /// are stored as text, so any numeric meaning is left to the code that reads them.
    /// </summary>
    class V2020051502 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                base.getSql_AddColumn("T_CHK_Strike","风干_盒号1","varchar(20)",true),
                base.getSql_AddColumn("T_CHK_Strike","风干_盒号2","varchar(20)",true)
            });
        }
    }
    /// <summary>
    /// Creates T_Web_Project only when object_id finds no user table with that name; an existing
    /// table is left as it is, even if its columns differ from this definition.
    /// </summary>
    class V2020051503 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // ProjectGuid is char(36), the length of a GUID written with hyphens. It is the
            // primary key and has no identity, so every insert supplies it, and CreateDateTime and
            // CreateUser have no default either.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"IF(object_id('T_Web_Project','U') IS NULL)  CREATE TABLE [dbo].[T_Web_Project] (
[ProjectGuid] char(36) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[CreateDateTime] datetime NOT NULL ,
[CreateUser] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[LastModifyDateTime] datetime NULL ,
[LastModifyUser] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
[DeleteDateTime] datetime NULL ,
[DeleteUser] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
[IsDel] bit NOT NULL DEFAULT ((0)) ,
[FC] varchar(100) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[DetectionType] nvarchar(100) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[ProjectCode] varchar(60) COLLATE Chinese_PRC_CI_AS NULL ,
[ProjectName] nvarchar(200) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[EntrustOrg] nvarchar(250) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[ProjectAddress] nvarchar(250) COLLATE Chinese_PRC_CI_AS NULL ,
[DesignOrg] nvarchar(250) COLLATE Chinese_PRC_CI_AS NULL ,
[ConstructOrg] nvarchar(250) COLLATE Chinese_PRC_CI_AS NULL ,
[ConstructionOrg] nvarchar(250) COLLATE Chinese_PRC_CI_AS NULL ,
[SuperviseOrg] nvarchar(250) COLLATE Chinese_PRC_CI_AS NULL ,
[JZOrg] nvarchar(250) COLLATE Chinese_PRC_CI_AS NULL ,
[JZNo] varchar(60) COLLATE Chinese_PRC_CI_AS NULL ,
[JZName] nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
[Contactman] nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
[Telephone] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
[ProjectStatus] tinyint NOT NULL DEFAULT ((0)) ,
[FaiReason] nvarchar(256) COLLATE Chinese_PRC_CI_AS NULL ,
CONSTRAINT [PK_T_WEB_PROJECT] PRIMARY KEY ([ProjectGuid]))"
            });
        }
    }
}

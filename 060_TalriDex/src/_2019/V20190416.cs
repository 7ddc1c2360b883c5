/*
 * Returns five SQL strings tagged Classify.Code: four getSql_AddColumn results that give
 * T_CK_CheckCommonInfo its IsArchived, ArchivedDate, ArchivedPerson and ArchivedPersonID columns,
 * then a guarded CREATE TABLE for T_SYS_AppendixDocument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZrTools;
namespace TalriDex._2019
{
    class V20190416 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // IsArchived is the only one of the four calls given the extra false and "0"
            // arguments; the rest pass just table, column and type. The closing CREATE is skipped
            // when a user table named T_SYS_AppendixDocument already exists, so edits to its
            // column list reach only databases that lack the table.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                getSql_AddColumn("T_CK_CheckCommonInfo ","IsArchived","bit",false,"0"),
                getSql_AddColumn("T_CK_CheckCommonInfo ","ArchivedDate","datetime"),
                getSql_AddColumn("T_CK_CheckCommonInfo ","ArchivedPerson","nvarchar(20)"),
                 getSql_AddColumn("T_CK_CheckCommonInfo ","ArchivedPersonID","nvarchar(20)"),
                 @"if not exists (select * from sysobjects where id = OBJECT_ID('[T_SYS_AppendixDocument]') and OBJECTPROPERTY(id, 'IsUserTable') = 1) 
                    CREATE TABLE [T_SYS_AppendixDocument] (
                    [RowID] [int]  IDENTITY (1, 1)  NOT NULL,
                    [IsDel] [bit]  NOT NULL DEFAULT (0),
                    [CreateDateTime] [datetime]  NOT NULL DEFAULT (getdate()),
                    [CorrelationInfoID] [nvarchar](100) NULL,
	                [CorrelationInfoZrCode] [nvarchar](100) NULL,
	                [CorrelationInfoCondition] [nvarchar](100) NULL,
	                [AppendixDocumentFileName] [nvarchar](200) NULL,
	                [AppendixDocumentItemType] [nvarchar](100) NULL,
	                [UploadFtpID] [nvarchar](100) NULL,
                    [FC] [varchar]  (100) NULL
                    )"
            });
        }
    }
}

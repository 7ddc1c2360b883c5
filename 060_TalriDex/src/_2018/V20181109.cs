/*
 * Returns one Classify.Code entry, a literal statement that creates T_CK_EntryErrorInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace TalriDex._2018
{
    class V20181109 : UpBase,IUp, IBaseUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The sysobjects lookup uses OBJECT_ID and OBJECTPROPERTY IsUserTable so that CREATE
            // TABLE runs only when no such user table exists. A repeat run skips it instead of
            // failing. All columns but RowID are nullable, and omitted IsError and IsDel become 1
            // and 0.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                 @"if not exists (select * from sysobjects where id = OBJECT_ID('[T_CK_EntryErrorInfo]') and OBJECTPROPERTY(id, 'IsUserTable') = 1)
                      CREATE TABLE [dbo].[T_CK_EntryErrorInfo](
	                    [RowID] [int] PRIMARY KEY IDENTITY(1,1) NOT NULL,
	                    [ZrCode] [varchar](100) NULL,
	                    [SampleID] [varchar](100) NULL,
	                    [EntryErrorType] [nvarchar](100) NULL,
	                    [EntryErrorReason] [nvarchar](500) NULL,
	                    [IsError] [bit] NULL DEFAULT (1),
	                    [IsDel] [bit] NULL DEFAULT (0),
	                    [FC] [varchar](100) NULL)"
                
            });
        }
    }
}

/*
 * Creates T_SYS_Filiale only when object_id finds no user table ('U') with that name, so a later
 * run leaves an existing table and its rows as they are.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018032902 : UpBase, IUp
    {
        #region IUp 成员

        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // CreateDateTime defaults to getdate(), IsDel to 0 and Status to 1; every column other
            // than the identity RowID key accepts NULL.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                @"IF(object_id('T_SYS_Filiale','U') IS NULL)  CREATE TABLE [dbo].[T_SYS_Filiale](
	                [RowID] [int] PRIMARY KEY NOT NULL IDENTITY(1,1),
	                [CreateDateTime] [datetime] DEFAULT getdate(),
	                [IsDel] [bit]  DEFAULT 0,
	                [Name] [nvarchar](100) NULL,
	                [Code] [varchar](100) NULL,
	                [FC] [varchar](100) NULL,
	                [Guid] [varchar](50) NULL,
	                [Parent] [varchar](50) NULL,
	                [Address] [nvarchar](100) NULL,
	                [Contacts] [nvarchar](100) NULL,
	                [Tel] [varchar](100) NULL,
	                [Leader] [nvarchar](10) NULL,
	                [Status] [bit]  DEFAULT 1)"
            });
        }

        #endregion
    }
}

/*
 * Creates the T_Log_CheckLog table, holding one row per log entry, keyed by an identity RowID.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20180131 : UpBase, IUp
    {
        #region IUp 成员

        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The \r\n\t escapes only lay out the statement text. Every column except RowID
            // accepts NULL, and when an insert omits them CreateTime defaults to getdate() and
            // IsDel to 0.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() 
            { "CREATE TABLE [dbo].[T_Log_CheckLog](\r\n\t            [RowID] [int] PRIMARY KEY NOT NULL IDENTITY(1,1) ,\r\n\t            [ZrCode] [varchar](100) NULL,\r\n\t            [SampleID] [varchar](100) NULL,\r\n\t            [LogTitle] [nvarchar](100) NULL,\r\n\t            [FlowInfo] [nvarchar](100) NULL,\r\n\t            [UserID] [varchar](50) NULL,\r\n\t            [UserName] [nvarchar](50) NULL,\r\n\t            [CreateTime] [datetime] DEFAULT getdate(),\r\n\t            [LogContent] [nvarchar](500) NULL,\r\n\t            [IsDel] [bit]  DEFAULT 0)" });
        }

        #endregion
    }
}

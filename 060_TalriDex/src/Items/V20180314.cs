/*
 * Creates T_CK_ReportReceived as one Classify.Code script, with an identity RowID, the text keys
 * ZrCode, SampleID, ReportID and TrustID, and several Chinese-named columns.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    ///报告领取
    /// </summary>
    class V20180314 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // IsReceived and IsDel default to 0, and CreateTime and 领取时间 default to the insert
            // time. V20180321, V2018032603 and V20180420 add more columns to this same table.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() { @"CREATE TABLE [dbo].[T_CK_ReportReceived](
	            [RowID] [int] PRIMARY KEY NOT NULL IDENTITY(1,1) ,
	            [ZrCode] [varchar](100) NULL,
	            [SampleID] [varchar](100) NULL,
                [ReportID] [varchar](100) NULL,
                [TrustID] [varchar](100) NULL,
	            [CreateTime] [datetime] DEFAULT getdate(),
	            [IsReceived]  [bit] DEFAULT (0),
	            [IsDel] [bit]  DEFAULT (0),
	            领取人 [nvarchar](60) null,
                领取时间 [datetime] DEFAULT getdate(),
                领取人签字 [Image] null,
                经办人[nvarchar](50) null)" });


            return tl;
        }
    }
}

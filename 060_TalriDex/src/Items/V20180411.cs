/*
 * Creates T_CK_TrustConfirm with an identity RowID, sample and trust keys, confirmation type and
 * person, an Image column ConfirmImage, and an FC column.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    ///报告未签收表
    /// </summary>
    class V20180411 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // CreateTime defaults to the insert time, and isConfirm and IsDel both default to 0,
            // so a new row starts with both flags cleared.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() { @"CREATE TABLE [dbo].[T_CK_TrustConfirm](
	            [RowID] [int] PRIMARY KEY NOT NULL IDENTITY(1,1) ,
	            [ZrCode] [varchar](100) NULL,
	            [SampleID] [varchar](100) NULL,
	            [TrustID] [nvarchar](100) NULL,
	            [ConfirmType] [varchar](50) NULL,
	            [ConfirmPerson] [nvarchar](50) NULL,
	            [CreateTime] [datetime] DEFAULT getdate(),
	            [ConfirmImage] Image NULL,
                [isConfirm] [bit]  DEFAULT 0,  
                [FC] [nvarchar](100) NULL,  
	            [IsDel] [bit]  DEFAULT 0)" });


            return tl;
        }
    }
}

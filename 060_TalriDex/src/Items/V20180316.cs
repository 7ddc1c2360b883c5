/*
 * Creates T_RP_UploadFile as one Classify.Code script, with binary FileData, name, type and format
 * columns, and a tinyint UploadStatus.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 后台上报报告表
    /// </summary>
    class V20180316 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // RowID is an identity column but is not declared a primary key, and UploadTime has no
            // default, so it stays NULL unless the insert gives a value.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() { @"CREATE TABLE [dbo].[T_RP_UploadFile](
	                [RowID] [int] IDENTITY(1,1) NOT NULL,
	                [ZrCode] [varchar](50) NULL,
	                [SampleID] [varchar](50) NULL,
	                [Days] [varchar](50) NULL,
	                [FileType] [nvarchar](50) NULL,
	                [FileName] [nvarchar](50) NULL,
	                [FileFormat] [varchar](20) NULL,
	                [FileData] [image] NULL,
	                [UploadTime] [datetime] NULL,
	                [UploadStatus] [tinyint] NULL)" });


            return tl;
        }
    }
}

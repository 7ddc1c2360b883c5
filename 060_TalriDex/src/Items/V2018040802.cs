/*
 * Creates T_CK_TaskList only when no user table of that name exists, so after the drop in
 * V20180408 the table comes back with this layout.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 创建任务列表
    /// </summary>
    class V2018040802 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // FC is NOT NULL with no default, so every insert must give it a value. StartDate and
            // EndDate default to the insert time, IsDel and IsEnd default to 0, and the user name
            // columns hold five characters at most. This layout has no AgeDay column.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {

                 @"IF(object_id('T_CK_TaskList','U') IS NULL)  CREATE TABLE [dbo].[T_CK_TaskList](
	                [RowID] [int] PRIMARY KEY NOT NULL IDENTITY(1,1),
	                [CreateDateTime] [datetime] DEFAULT getdate(),
	                [IsDel] [bit]  DEFAULT 0,
	                [FC] [varchar] (100) NOT NULL,
	                [ZRCode] [varchar](100) NULL,
	                [SampleID] [varchar](100) NULL,
	                [FromUserCode] [varchar](20) NULL,
	                [FromUserName] [nvarchar](5) NULL,
	                [ToUserCode] [varchar](20) NULL,
	                [ToUserName] [nvarchar](5) NULL,
	                [StartDate] [datetime] DEFAULT getdate(),
	                [EndDate] [datetime] DEFAULT getdate(),
	                [Tag] [nvarchar](10) NULL,
	                [IsEnd] [bit]  DEFAULT 0)"
                });

            return tl;
        }
    }
}

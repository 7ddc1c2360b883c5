/*
 * Creates T_SYS_SystemConfigPic to hold binary image data under a ConfigKey, with an identity
 * RowID primary key and an FC column.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 添加服务器图片存储数据表
    /// </summary>
    class V20180419 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // IsDel has no default here, unlike most tables in these scripts, so it stays NULL
            // unless the insert sets it.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
             @"CREATE TABLE [dbo].[T_SYS_SystemConfigPic](
	                [RowID] [int] PRIMARY KEY IDENTITY(1,1) NOT NULL,
	                [ConfigKey] [varchar](50) NULL,
	                [PicByte] [image] NULL,
	                [FC] [varchar](100) NULL,
                    [IsDel] [bit] );"
            });


            return tl;
        }
    }
}

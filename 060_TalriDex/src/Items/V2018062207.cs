/*
 * Creates dbo.T_SYS_News unless object_id finds a user table of that name.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018062207 : UpBase, IUp
    {
        //update script
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // NewsType, Title, NewsContent, PublishDate and Publisher are all NOT NULL without
            // defaults, so an insert must set each of them; only IsDel has a default, 0.
            // NewsContent uses ntext.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
               @"IF(object_id('T_SYS_News','U') IS NULL) CREATE TABLE [dbo].[T_SYS_News] (
                        [RowID] int NOT NULL IDENTITY(1,1) ,
                        [NewsType] int NOT NULL ,
                        [Title] nvarchar(128) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [NewsContent] ntext COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [PublishDate] datetime NOT NULL ,
                        [Publisher] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [FC] varchar(100) COLLATE Chinese_PRC_CI_AS NULL ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        CONSTRAINT [PK_T_SYS_News] PRIMARY KEY ([RowID])
                        )",
            });
        }
    }
}

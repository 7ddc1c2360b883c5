/*
 * Creates T_CK_CheckItem_ThirdPartyName in one object_id-guarded statement tagged Classify.Code.
 */
using System;
using System.Collections.Generic;
using ZrTools;
namespace TalriDex._2019
{
    class V20190704 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The CREATE is skipped when a user table of this name exists, so column edits here
            // never reach existing databases. Inserts must give TPNGuid, CheckItemGuid,
            // ThirdPartyName, TriggerGist, ConditionClassify and ConditionText. Status defaults to
            // 1 and LastModifyDateTime to the insert time, while TriggerGist and ConditionClassify
            // are tinyint and limited to 0 to 255.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"IF(object_id('T_CK_CheckItem_ThirdPartyName','U') IS NULL) CREATE TABLE [dbo].[T_CK_CheckItem_ThirdPartyName] (
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                        [TPNGuid] char(36) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [CheckItemGuid] char(36) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [Status] bit NOT NULL DEFAULT ((1)) ,
                        [ThirdPartyName] nvarchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [TriggerGist] tinyint NOT NULL ,
                        [ConditionClassify] tinyint NOT NULL ,
                        [ConditionText] varchar(255) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [Remark] varchar(255) COLLATE Chinese_PRC_CI_AS NULL ,
                        [LastModifyDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [LastModifyUser] varchar(10) COLLATE Chinese_PRC_CI_AS NULL
                       )"
            });
        }
    }
}

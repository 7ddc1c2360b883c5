/*
 * Creates T_Log_SamplePrice when it is absent and adds a CreateDateTime column to
 * T_CHR_CheckItemDetail, both in one Classify.Code script.
 */
using System;
using System.Collections.Generic;
using ZrTools;
namespace TalriDex._2019
{
    class V20190702 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The object_id test with type 'U' skips the CREATE when the user table already
            // exists. ZRCode, SampleID and Text are NOT NULL with no default, so every insert
            // supplies them. The second item passes getdate() as text to getSql_AddColumn, along
            // with true.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"IF(object_id('T_Log_SamplePrice','U') IS NULL) CREATE TABLE [dbo].[T_Log_SamplePrice] (
                        [RowID] int NOT NULL PRIMARY KEY  IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                        [ZRCode] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [SampleID] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [Text] nvarchar(1000) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [UserName] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [MachineInfo] varchar(50) COLLATE Chinese_PRC_CI_AS NULL
                       )",
                getSql_AddColumn("T_CHR_CheckItemDetail","CreateDateTime","datetime",true,"getdate()")
            });
        }
    }
}

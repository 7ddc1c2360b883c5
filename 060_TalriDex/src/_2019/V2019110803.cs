/*
 * Returns one guarded CREATE TABLE for T_CM_CheckCommonInfoButtonSet. It holds FC, ZRCode and
 * CHKFromType, a control name, button text, an EventClassify number and up to 1000 characters each
 * of InParams and OutParams.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V2019110803 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The guard checks sysobjects by name alone, not by type, so any existing object
            // called T_CM_CheckCommonInfoButtonSet, table or not, makes the CREATE skip. RowID
            // starts at 1 and IsDel defaults to 0.
            List<string> list = new List<string>()
            {
                @"if not exists (SELECT 1 FROM [sysobjects] WHERE name = 'T_CM_CheckCommonInfoButtonSet')
                      CREATE TABLE [dbo].[T_CM_CheckCommonInfoButtonSet] (
                      [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
	                  [IsDel] bit NOT NULL DEFAULT ((0)) ,
	                  [CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),
                      [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                      [ZRCode] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                      [CHKFromType] nvarchar(30) COLLATE Chinese_PRC_CI_AS NULL ,
                      [ControlName] nvarchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                      [ButtonText] nvarchar(30) COLLATE Chinese_PRC_CI_AS NULL ,
                      [EventClassify] int NULL ,
                      [InParams] varchar(1000) COLLATE Chinese_PRC_CI_AS NULL ,
                      [OutParams] varchar(1000) COLLATE Chinese_PRC_CI_AS NULL ,
                      [MachineInfo] varchar(255) COLLATE Chinese_PRC_CI_AS NULL)"
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

/*
 * Provides one upgrade step whose script creates the T_Log_SMS table when object_id finds no user
 * table of that name. GetScript, required by IUp, returns that single SQL statement in a list
 * tagged Classify.Code.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V20200430 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // SendDateTime is NOT NULL with no default, so every insert must supply it; IsSendOK
            // may be NULL and defaults to 0.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"IF(object_id('T_Log_SMS','U') IS NULL)  CREATE TABLE [dbo].[T_Log_SMS] (
[RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1),
[IsDel] bit NOT NULL DEFAULT ((0)) ,
[CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
[MachineInfo] varchar(255) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[FC] varchar(255) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[Classify] int NULL ,
[PhoneNumber] varchar(11) COLLATE Chinese_PRC_CI_AS NULL ,
[TemplateID] int NULL ,
[SMSText] varchar(255) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[Sign] varchar(255) COLLATE Chinese_PRC_CI_AS NULL ,
[IsSendOK] bit NULL DEFAULT ((0)) ,
[SendDateTime] datetime NOT NULL ,
[SendError] varchar(255) COLLATE Chinese_PRC_CI_AS NULL ,
[PhoneNumberName] nvarchar(10) COLLATE Chinese_PRC_CI_AS NULL)"
            });
        }
    }
}

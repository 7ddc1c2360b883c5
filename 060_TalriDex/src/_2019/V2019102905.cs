/*
 * Returns one guarded CREATE TABLE for T_CK_ZrTBMIDSetting, with FC and ZRCode columns, a Sort
 * number and K, V and Classify text columns.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V2019102905 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // object_id with type 'U' is NULL only when no user table of that name exists, so
            // running the step again leaves an existing table and its rows untouched; RowID counts
            // up from 1 by 1.
            List<string> list = new List<string>()
            {
                @"IF(object_id('T_CK_ZrTBMIDSetting','U') IS NULL) CREATE TABLE T_CK_ZrTBMIDSetting (
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                        [ZRCode] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [Sort] int NULL ,
                        [K] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                        [V] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                        [Classify] varchar(10) COLLATE Chinese_PRC_CI_AS NULL
                        )"
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

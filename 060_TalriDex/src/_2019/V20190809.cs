using System;
using System.Collections.Generic;
using ZrDbHelper.Models;

namespace TalriDex._2019
{
    class V20190809 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Returns, tagged Classify.Code, one statement that creates T_CK_CheckClassCalcConfig
            // unless a user table of that name exists. Rows pair a K key (varchar 30) with a V
            // value (nvarchar 500). ZRCode, FC, K, V and Remark are NOT NULL with no defaults, so
            // every insert must supply all five. RowID, IsDel and CreateDateTime fill themselves.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "IF(object_id('T_CK_CheckClassCalcConfig','U') IS NULL) CREATE TABLE [dbo].[T_CK_CheckClassCalcConfig] (\r\n" +
                "                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,\r\n" +
                "                        [IsDel] bit NOT NULL DEFAULT ((0)) ,\r\n" +
                "                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,\r\n" +
                "                        [ZRCode] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,\r\n" +
                "                        [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL,\r\n" +
                "                        [K] varchar(30) COLLATE Chinese_PRC_CI_AS NOT NULL ,\r\n" +
                "                        [V] nvarchar(500) COLLATE Chinese_PRC_CI_AS NOT NULL ,\r\n" +
                "                        [Remark] varchar(1000) COLLATE Chinese_PRC_CI_AS NOT NULL\r\n" +
                "                        )"
            });
        }
    }
}

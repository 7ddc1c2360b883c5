using System;
using System.Collections.Generic;
using ZrDbHelper.Models;

namespace TalriDex._2019
{
    class V20190730 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Returns, tagged Classify.Code, one statement that creates T_SYS_Auth_Unify only when
            // object_id finds no user table ('U') of that name, so running it again does nothing.
            // RowID is an identity key starting at 1, and IsDel and CreateDateTime are filled by
            // defaults when omitted.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "IF(object_id('T_SYS_Auth_Unify','U') IS NULL) CREATE TABLE [dbo].[T_SYS_Auth_Unify] (\r\n" +
                "                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,\r\n" +
                "                        [IsDel] bit NOT NULL DEFAULT ((0)) ,\r\n" +
                "                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,\r\n" +
                "                        [AuthImage] image NULL ,\r\n" +
                "                        [AuthClassify] varchar(255) COLLATE Chinese_PRC_CI_AS NULL ,\r\n" +
                "                        [FC] varchar(100) COLLATE Chinese_PRC_CI_AS NULL\r\n" +
                "                        )"
            });
        }
    }
}

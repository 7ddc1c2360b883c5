/*
 * Returns one hand-written T-SQL statement, tagged Classify.Code, that creates T_SYS_Notice only
 * when object_id finds no user table ('U') of that name. Running it again therefore does nothing,
 * and an existing table of that name keeps its current columns unchanged.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V20180831 : UpBase,IUp
    {
        /// <summary>
        /// GetScript is implemented explicitly, so it can be called only through an IUp reference,
        /// not through a variable typed as V20180831.
        /// </summary>
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
               @"IF(object_id('T_SYS_Notice','U') IS NULL) CREATE TABLE T_SYS_Notice (                        
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [ID] char(36) NOT NULL ,
                        [FromUserCode] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [FromUserName] nvarchar(10) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [ToUserCode] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [ToUserName] nvarchar(10) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [Title] nvarchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [Body] nvarchar(1000) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [FromDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [IsRead] bit NOT NULL DEFAULT ((0)))"});
        }
    }
}

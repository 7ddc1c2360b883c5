/*
 * Creates T_RP_TrustReportData_OtherDB_Config only when object_id finds no user table of that
 * name, so the script can run again without error. A table that already exists is left as it is,
 * with no column changes.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V2018071703 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // RowID is an identity key starting at 1. IsDel, UrlClassify and Status default to 0
            // and CreateDateTime defaults to getdate(), so inserts may omit them. The five text
            // columns must be supplied.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
@"IF(object_id('T_RP_TrustReportData_OtherDB_Config','U') IS NULL) CREATE TABLE T_RP_TrustReportData_OtherDB_Config (                        
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [Name] nvarchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [WebApiURL] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [UserCode] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [UserPassword] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [UrlClassify] int NOT NULL DEFAULT ((0)),
                        [Status] bit NOT NULL DEFAULT ((0)))"
           });
        }
    }
}

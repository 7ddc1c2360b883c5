/*
 * Creates the T_CHR_OtherDetail table with no existence guard, so it expects the table not to
 * exist. RowID is an identity primary key starting at 1; IsPaid and IsDel are non-null bits
 * defaulting to 0, and CreateTime defaults to getdate(). ContractGuid and OtherDetailGuid are
 * varchar(100), ChargeAmount is stored as varchar(20) text, and Remark uses the Chinese_PRC_CI_AS
 * collation.
 */
using System.Collections.Generic;
using ZrLog4Net;

namespace TalriDex.Items
{
    class V2018052404 : UpBase, IUp
    {
        public System.Tuple<Classify, System.Collections.Generic.List<string>> GetScript()
        {
            #region 创建表T_CHR_OtherDetail               
            List<string> script = new List<string>()
            { 
                 #region 创建表T_CHR_OtherDetail      
                @"CREATE TABLE [dbo].[T_CHR_OtherDetail] (
                        RowID int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        ContractGuid varchar(100),
                        ProjectCode nvarchar(100),
                        ProjectName nvarchar(200),
                        ChargeType  nvarchar(100),
                        ChargeAmount varchar(20),
                        IsPaid bit NOT NULL DEFAULT ((0)) ,
                        RegistDate datetime,
                        OtherDetailGuid varchar(100),
                        IsDel bit NOT NULL DEFAULT ((0)) ,
                        FC varchar(100),
                        CreateTime datetime NOT NULL DEFAULT (getdate()) ,
                        Remark varchar(1000) COLLATE Chinese_PRC_CI_AS NULL)"
             #endregion
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }

    }
}

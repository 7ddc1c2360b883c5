/*
 * Creates the T_CK_CurrencyPrivateColumnExplan table if it is not there yet. GetScript returns the
 * one statement, tagged Classify.Code, for whatever runs IUp steps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRARITOR.SystemExtendFunction;

namespace TalriDex._2019
{
   /// <summary>
    ///检测单位字段配置表
    /// </summary>
    class V20190906 : UpBase, IUp
    {
        /// <summary>
        /// Returns a single statement. Its object_id(...,'U') IS NULL guard skips the CREATE once
        /// the table exists, so running the step twice is a no-op and not an error.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // RowID is an identity column, and IsDel, CreateDateTime and Status have defaults (0,
            // getdate(), 1). An INSERT must therefore supply only ZRCode, FC, ColumnName (at most
            // 3 characters), Description and MachineInfo, the NOT NULL columns without defaults.
            List<string> lst = new List<string>()
            {

@"IF(object_id('T_CK_CurrencyPrivateColumnExplan','U') IS NULL) CREATE TABLE [dbo].[T_CK_CurrencyPrivateColumnExplan] (
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [Ver] char(36) COLLATE Chinese_PRC_CI_AS NULL ,
                        [ZRCode] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [ColumnName] varchar(3) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [Description] nvarchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [MachineInfo] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [DeleteDateTime] datetime NULL ,
                        [Remark] varchar(255) COLLATE Chinese_PRC_CI_AS NULL ,
                        [Status] bit NULL DEFAULT ((1))
                        )"

            };
            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }


    }
}

/*
 * Creates T_CHR_CheckItemChargeSet if it is missing. V2019091103 later seeds this table from
 * T_CK_CheckItem.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalriDex._2019
{
    /// <summary> 收费数据字典修改
    /// 
    /// </summary>
    internal class V2019091102 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // ChargeSystem is the only NOT NULL column besides the defaulted RowID, IsDel and
            // CreateDateTime, and it defaults to '默认'. That is the same value V2019091103 writes
            // when seeding and backfilling. The object_id guard skips creation when the table
            // already exists.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
        {
        @"IF(object_id('T_CHR_CheckItemChargeSet','U') IS NULL) CREATE TABLE [dbo].[T_CHR_CheckItemChargeSet] (
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [ZRCode] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                        [CheckItemGuid] char(36) COLLATE Chinese_PRC_CI_AS NULL ,
                        [CheckItemMoney] int NULL ,
                        [UpdateDateTime] datetime NULL ,
                        [MachineInfo] varchar(30) COLLATE Chinese_PRC_CI_AS NULL,
                        [ChargeSystem] nvarchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL DEFAULT ('默认') 
                        )"

        });
        }


    }
}

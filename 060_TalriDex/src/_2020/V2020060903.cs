/*
 * Creates T_CK_Barcode when it is missing, then adds the column Barcodes, varchar(200), to
 * T_CUS_CheckCommonInfo.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V2020060903 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            // The existence check makes the CREATE a no-op on reruns. EncryptClassify defaults to
            // 0, and CUSCheckCommonInfoRowID is stored as varchar(20) text, not int. The two
            // entries touch different tables, so neither depends on the other.
            List<String> list = new List<String>()
            {
               @"IF(object_id('T_CK_Barcode','U') IS NULL)  CREATE TABLE [dbo].[T_CK_Barcode] (
[RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1),
[IsDel] bit NOT NULL DEFAULT ((0)) ,
[CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
[FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[Barcode] varchar(100) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[EncryptClassify] int NOT NULL DEFAULT ((0)) ,
[RealBarcode] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[CUSCheckCommonInfoRowID] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL)"
                ,
this.getSql_AddColumn("T_CUS_CheckCommonInfo","Barcodes","varchar(200)",true,null),
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

/*
 * Rebuilds T_CK_CheckItemFormula so that it has a CheckItem column.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018062903 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The first statement drops the table only when syscolumns shows it has no CheckItem
            // column. The second then creates it with FormulaID as the identity primary key,
            // together with FormulaGuid, OrderNumber and CheckFlow, the columns V20180629 and
            // V2018062902 add.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
               @"if not exists (select * from syscolumns where id=object_id('T_CK_CheckItemFormula') and name='CheckItem')
                        drop table T_CK_CheckItemFormula",
                @"CREATE TABLE [dbo].[T_CK_CheckItemFormula](
	                [FormulaID] [int] PRIMARY KEY IDENTITY(1,1) NOT NULL,
	                [ZrCode] [nvarchar](50) NULL,
	                [CheckItemFormulaName] [nvarchar](50) NULL,
                     [CheckItem] [nvarchar](500) NULL,
                     [CheckItemRowIDs] [nvarchar](300) NULL,
                     [Status] int NULL,
                     [FormulaGuid] [varchar](100) NULL,
                     [OrderNumber] int NULL,
                     [CheckFlow] [varchar](200) NULL,
	                [FC] [varchar](100) NULL,
                    [IsDel] [bit] );"
            });
        }
    }
}

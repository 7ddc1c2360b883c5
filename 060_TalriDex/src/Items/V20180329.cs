/*
 * Creates T_CK_WorkingHours, with an identity RowID key and nullable ZrCode, TestItemName,
 * WorkingHours and SerialNumber columns.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20180329 : UpBase, IUp
    {
        #region IUp 成员

        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // WorkingHours is stored as nvarchar(10), not as a number, so sums or numeric
            // comparisons need a cast.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() 
            { "CREATE TABLE [dbo].[T_CK_WorkingHours](\r\n\t            [RowID] [int] PRIMARY KEY NOT NULL IDENTITY(1,1) ,\r\n\t            [ZrCode] [varchar](100) NULL,\r\n\t            [TestItemName] [varchar](100) NULL,\r\n\t            [WorkingHours] [nvarchar](10) NULL,\r\n                [SerialNumber] [int] null\r\n\t            )" });
        }

        #endregion
    }
}

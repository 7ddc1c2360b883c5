/*
 * Widens T_SYS_CustomQueryWhere.ColumnsArray to nvarchar(4000), the largest sized nvarchar, and
 * does so only when syscolumns shows that the column exists on the table.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018062802 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
                @"IF EXISTS (SELECT * FROM syscolumns WHERE  id=object_id('T_SYS_CustomQueryWhere') AND name='ColumnsArray')
                     ALTER TABLE T_SYS_CustomQueryWhere ALTER COLUMN ColumnsArray nvarchar(4000);"
            });
        }
    }
}

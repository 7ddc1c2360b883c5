/*
 * Supplies a single Classify.Code script that creates T_SYS_QRCODE_ICO; id_id numbers itself from
 * 1 upward, while idd, content_byte and configkey stay nullable.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20171230 : UpBase, IUp
    {
        #region IUp 成员

        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code,
                new List<string>() { "CREATE TABLE [dbo].[T_SYS_QRCODE_ICO] ([idd] int NULL ,[content_byte] image NULL ,[id_id] int NOT NULL IDENTITY(1,1) ,[configkey] varchar(500) COLLATE Chinese_PRC_CI_AS NULL )" });
        }

        #endregion
    }
}

/*
 * Adds a varchar(36) ProjectGuid column to T_CHR_BillingRecord, the table that V20181227 gave its
 * InvoiceNo column.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    internal class V20190105 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {

                #region 补充表

                getSql_AddColumn("T_CHR_BillingRecord","ProjectGuid","varchar(36) ",true),

                #endregion
                });
        }
    }
}

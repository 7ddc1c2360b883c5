/*
 * Adds a varchar(36) ProjectGuid column to both T_CHR_Receivables and T_CHR_ReceivablesMonth, the
 * same name and type that V20190103 and V20190105 give to the settlement and billing tables.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    internal class V2019010402 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {

                #region 其他结算处理
                  getSql_AddColumn("T_CHR_Receivables","ProjectGuid","varchar(36) ",true),
                getSql_AddColumn("T_CHR_ReceivablesMonth","ProjectGuid","varchar(36)",true),

                #endregion
                });
        }
    }
}

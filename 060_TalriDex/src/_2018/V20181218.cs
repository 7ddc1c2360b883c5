/*
 * Returns two schema scripts, tagged Classify.Code. One adds an IsShare bit with default "0" to
 * T_CHR_SettleOrder, matching the one V20181217 puts on T_CHR_PaymentVoucher. The other sets
 * T_CHR_OperationLog.ModuleId to varchar(128).
 */
using System;
using System.Collections.Generic;
using BRARITOR.Base;

namespace TalriDex._2018
{
    internal class V20181218 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                  #region 分享表

                  getSql_AddColumn("T_CHR_SettleOrder","IsShare","bit",true,"0"),

                  #endregion

                   #region 

                  getSql_AlterColumn("T_CHR_OperationLog","ModuleId","varchar(128)"),
               

                  #endregion
            });
        }
    }
   
}

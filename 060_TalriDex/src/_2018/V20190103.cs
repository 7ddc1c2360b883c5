/*
 * Adds ProjectGuid as varchar(36) and CheckDepartment as nvarchar(128) to T_CHR_SettleOrders, a
 * different table from the T_CHR_SettleOrder used by the other scripts.
 */
using System;
using System.Collections.Generic;
 
namespace TalriDex._2018
{
    class V20190103 : UpBase, IUp
    {

        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {

                 #region 其他结算处理

                  getSql_AddColumn("T_CHR_SettleOrders","ProjectGuid","varchar(36) ",true),
                  getSql_AddColumn("T_CHR_SettleOrders","CheckDepartment","nvarchar(128)",true),
           

                   #endregion
            });
        }
    }
   
}

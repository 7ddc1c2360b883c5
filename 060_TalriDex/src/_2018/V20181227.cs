/*
 * Returns schema scripts, tagged Classify.Code, for three billing-related tables. InvoiceNo is
 * added to T_CHR_BillingRecord, and SampleNme and OrderId on T_CHR_PayOrderDetails get new types.
 * A decimal(18,2) ReceivedAmount with default "0" goes to t_sys_project, and three datetime
 * billing columns go to T_CHR_SettleOrder.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V20181227 : UpBase, IUp
    {

        public Tuple<Classify, List<string>> GetScript()
        {
            // The three datetime columns pass true but no default argument, so they start without
            // a default value, unlike ReceivedAmount.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {

                  #region 开具发票完善
                  getSql_AddColumn("T_CHR_BillingRecord","InvoiceNo","varchar(50)",true),
                   getSql_AlterColumn("T_CHR_PayOrderDetails","SampleNme","nvarchar(256)"),
                    getSql_AlterColumn("T_CHR_PayOrderDetails","OrderId ","nvarchar(30)"),
                   

                   #endregion

                   #region 补充 委托收费 实收款
                     getSql_AddColumn("t_sys_project","ReceivedAmount","decimal(18,2)",true,"0"),

                  #endregion

                  #region 结算单

                   getSql_AddColumn("T_CHR_SettleOrder","BillingStartTime","datetime",true),
                   getSql_AddColumn("T_CHR_SettleOrder","BillingEndTime","datetime",true),
                   getSql_AddColumn("T_CHR_SettleOrder","LastPayTim","datetime",true),
                  #endregion

            });
        }
    }
   
}

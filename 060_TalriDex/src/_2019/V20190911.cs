/*
 * Adds five charge-related columns to T_RP_ReportModify_Apply, then sets IsCharge, IsPaid and
 * SettleStatus to 0 wherever they are NULL.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalriDex._2019
{
    /// <summary> 收费数据字典修改
    /// 
    /// </summary>
    internal class V20190911 : UpBase, IUp
    {
        /// <summary>
        /// IsCharge, IsPaid and SettleStatus are added with false and a default of 0. Amount and
        /// PaidDate get true and no default.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // The UPDATEs come after the column additions because they reference the new columns.
            // They backfill any row still holding NULL, so the three flags read 0 however the
            // columns were added.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
        {
            getSql_AddColumn("T_RP_ReportModify_Apply", "IsCharge", "bit", false,"0"),
            base.getSql_AddColumn("T_RP_ReportModify_Apply", "Amount", "decimal(18,2)",true),
            getSql_AddColumn("T_RP_ReportModify_Apply", "IsPaid", "int", false,"0"),
            base.getSql_AddColumn("T_RP_ReportModify_Apply", "PaidDate", "datetime",true),
            getSql_AddColumn("T_RP_ReportModify_Apply", "SettleStatus", "int", false,"0"),
            "UPDATE T_RP_ReportModify_Apply SET IsCharge=0 WHERE IsCharge IS NULL",
            "UPDATE T_RP_ReportModify_Apply SET IsPaid=0 WHERE IsPaid IS NULL",
             "UPDATE T_RP_ReportModify_Apply SET SettleStatus=0 WHERE SettleStatus IS NULL",
         });
        }


    }
}

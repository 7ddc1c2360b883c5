/*
 * Builds one upgrade step as a list of SQL statements that extend many tables, and returns it
 * paired with Classify.Code. Nearly every entry is a getSql_AddColumn call. Each call passes a
 * table, a column, an SQL type, a boolean and sometimes a default literal. One entry is a
 * getSql_AlterColumn call. The list is returned as built, so its order is the order in which the
 * statements appear.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    /// <summary>
    /// Implements IUp on top of UpBase. Its only member, GetScript, holds no state, so each call
    /// builds a fresh list.
    /// </summary>
    internal class V2019102904 : UpBase, IUp
    {
        /// <summary>
        /// Returns the statements rather than running them; every entry is a string produced by the
        /// UpBase helpers.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // In this list, every call with false passes a default and every call with true passes
            // none. Three columns default to "1": ReportCopies and CheckQty on
            // t_cus_checkcommoninfo, and ReportCopies on T_SYS_Project. Discount on
            // T_CHR_SettleOrders becomes decimal(18,4), with four places after the point and up to
            // 14 before, so 0.8525 fits exactly while 0.85255 would be rounded.
            List<string> list = new List<string>()
            {
                getSql_AddColumn("T_CHR_SettleOrder_DepartmentCostSplitDetails", "TrustMonth", "int", false, "0"),
                getSql_AddColumn("T_CHR_SettleOrder", "DeptGuid", "varchar(128)", true),
                getSql_AddColumn("T_CHR_SettleOrder", "DeptName", "varchar(128)", true),
                getSql_AddColumn("T_CHR_SettleOrder", "FreeType", "varchar(30)", true),
                getSql_AddColumn("T_CHR_PaymentVoucher", "BusinessBeginDateTime", "datetime", true),
                getSql_AddColumn("T_CHR_PaymentVoucher", "BusinessEndDateTime", "datetime", true),
                getSql_AddColumn("T_CHR_CustomerStatOrder", "SettleDate", "datetime", true),
                getSql_AlterColumn("T_CHR_SettleOrders", "Discount", "decimal(18,4)"),
                getSql_AddColumn("T_CK_CheckCommonInfo", "ReportIssueStatus", "int", false, "0"),
                getSql_AddColumn("T_CK_CheckCommonInfo", "ReportIssueDateTime", "datetime", true),
                getSql_AddColumn("T_CHR_ReportIssue", "UpdateStatus", "int", false, "0"),
                getSql_AddColumn("T_CHR_ReportIssueDetail", "UpdateStatus", "int", false, "0"),
                getSql_AddColumn("T_RP_ReportModify_Apply", "SettleStatus", "int", false, "0"),
                getSql_AddColumn("T_MachineParams", "StockTime", "datetime", true),
                getSql_AddColumn("T_MachineParams", "SerialNumber", "nvarchar(128)", true),
                getSql_AddColumn("T_MachineParams", "AssetNumber", "nvarchar(128)", true),
                getSql_AddColumn("T_MachineParams", "OriginalValue", "nvarchar(128)", true),
                getSql_AddColumn("T_MachineParams", "VerificationCompany", "nvarchar(128)", true),
                getSql_AddColumn("T_Web_DevicesCare", "MachineNumber", "nvarchar(100)", true),
                getSql_AddColumn("T_Web_DevicesCare", "MachineType", "nvarchar(100)", true),
                getSql_AddColumn("T_Web_DevicesCare", "Files", "nvarchar(640)", true),
                getSql_AddColumn("T_Web_DeviceVerification", "AvailabilityDate", "datetime", true),
                getSql_AddColumn("T_Web_DeviceVerification", "CalculateType", "nvarchar(128)", true),
                getSql_AddColumn("t_cus_checkcommoninfo", "ComponentPosition", "nvarchar(128)", true),
                getSql_AddColumn("t_cus_checkcommoninfo", "TrustDate", "datetime", true),
                getSql_AddColumn("t_cus_checkcommoninfo", "StartAuditDateTime", "datetime", true),
                getSql_AddColumn("t_cus_checkcommoninfo", "ReportCopies", "int", false, "1"),
                getSql_AddColumn("t_cus_checkcommoninfo", "CheckQty", "int", false, "1"),
                getSql_AddColumn("t_cus_checkcommoninfo", "PId", "nvarchar(20)", true),
                getSql_AddColumn("t_cus_checkcommoninfo", "TrustNum", "nvarchar(20)", true),
                getSql_AddColumn("T_SYS_Project", "ReportCopies", "int", false, "1"),
                getSql_AddColumn("T_SYS_Project", "ReceiveStatus", "int", false, "0"),
                getSql_AddColumn("T_SYS_Project", "IsReportIssuance", "int", false, "0"),
                getSql_AddColumn("T_SYS_Project", "ReceiveUserCode", "varchar(128)", true),
                getSql_AddColumn("T_SYS_Project", "ReceiveUserName", "nvarchar(128)", true),
                getSql_AddColumn("T_SYS_Project", "ReceiveDateTime", "datetime", true),
                getSql_AddColumn("T_CHR_OperationLog", "Notes", "ntext", true)
            };
            // Each entry names a distinct table and column pair and none reads data, so no entry
            // depends on another.
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}

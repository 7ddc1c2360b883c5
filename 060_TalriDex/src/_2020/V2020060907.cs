/*
 * Adds RoleName and the JZ columns to T_WT_UserInfo and the JZ audit columns to
 * T_CUS_CheckCommonInfo, then sets RoleName for users.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V2020060907 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            // The final UPDATE has no WHERE, so on every run each T_WT_UserInfo row gets RoleName
            // '委托用户' and loses any other value. It must stay after the RoleName column is added.
            List<String> list = new List<String>()
            {
               this.getSql_AddColumn("T_WT_UserInfo", "RoleName", "nvarchar(20)", true,null),
               this.getSql_AddColumn("T_WT_UserInfo", "JZNo", "varchar(20)", true,null),
               this.getSql_AddColumn("T_WT_UserInfo", "JZName", "varchar(60)", true,null),
               this.getSql_AddColumn("T_WT_UserInfo", "JZOrg", "varchar(200)", true,null),
               this.getSql_AddColumn("T_CUS_CheckCommonInfo", "JZName", "nvarchar(20)", true,null),
               this.getSql_AddColumn("T_CUS_CheckCommonInfo", "JZNameUserCode", "nvarchar(50)", true,null),
               this.getSql_AddColumn("T_CUS_CheckCommonInfo", "JZAuditDateTime", "datetime", true,null),
               "UPDATE T_WT_UserInfo SET RoleName='委托用户'"

            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }

    }
}

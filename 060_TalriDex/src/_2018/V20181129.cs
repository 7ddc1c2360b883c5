/*
 * Returns twenty-six Classify.Code entries from getSql_AddColumn: twenty on T_SYS_Project, four on
 * T_CK_CheckCommonInfo and two on T_WT_UserInfo. They are collected in an array and copied into
 * the returned list in the same order.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V20181129 : UpBase, IUp, IBaseUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Calls that pass true follow it with "" for text columns or "0" for numeric ones. The
            // rest give only table, name and type. Type keywords appear in mixed case, such as
            // DateTime, NVARCHAR and INT, which SQL Server reads alike. ParentProjectGuid's
            // CHAR(36) fits a GUID's hyphenated text, 32 hex digits plus 4 hyphens. decimal(18,4)
            // leaves 14 digits before the point, while Commission's decimal(18,2) leaves 16.
            // SettleStatus is added to both T_SYS_Project and T_CK_CheckCommonInfo as int with
            // "0".
            string[] sqlList = new string[]{
                //收款备注 由于收款记录暂无应收款备注数据，所以先存储到项目表里
               getSql_AddColumn("T_SYS_Project","TurstClientName","nvarchar(30)",true,""),
                getSql_AddColumn("T_SYS_Project","TurstClientTel","varchar(30)",true,""),
                getSql_AddColumn("T_SYS_Project","TurstClientCode","varchar(30)",true,""),
                getSql_AddColumn("T_SYS_Project","AlreadyPaidAmount","decimal(18,4)",true,"0"),
                getSql_AddColumn("T_SYS_Project","SettleStatus","int",true,"0"),
                getSql_AddColumn("T_SYS_Project","CloseOrderReason","varchar(256)"),
                getSql_AddColumn("T_SYS_Project","CloseOrderUserCode","varchar(30)"),
                getSql_AddColumn("T_SYS_Project","CloseOrderTime","DateTime"),
                getSql_AddColumn("T_SYS_Project","BusinessUserName","varchar(30)"),
                getSql_AddColumn("T_SYS_Project","Area","nvarchar(128)",true,""),
                getSql_AddColumn("T_SYS_Project","ParentProjectGuid","CHAR(36)"),
                getSql_AddColumn("T_SYS_Project","ParentProjectName","NVARCHAR(200)"),
                getSql_AddColumn("T_SYS_Project","ChildProjectCount","int",true,"0"),
                getSql_AddColumn("T_SYS_Project","IsSubsidiary","int"),
                getSql_AddColumn("T_SYS_Project","BusinessSource","NVARCHAR(200)"),
                getSql_AddColumn("T_SYS_Project","Commission","decimal(18,2)"),
                getSql_AddColumn("T_SYS_Project","ReservedField1","nvarchar(128)"),
                getSql_AddColumn("T_SYS_Project","ReservedField2","nvarchar(128)"),
                getSql_AddColumn("T_SYS_Project","ReservedField3","nvarchar(128)"),
                //预计出报告截止时间
                getSql_AddColumn("T_SYS_Project","AgingWarningTime","INT"),
                getSql_AddColumn("T_CK_CheckCommonInfo", "SettleStatus", "int",true,"0"),
                getSql_AddColumn("T_CK_CheckCommonInfo", "UnitPrice", "decimal(18,4)",true,"0"),
                getSql_AddColumn("T_CK_CheckCommonInfo", "Qty", "NVARCHAR(30)"),
                getSql_AddColumn("T_CK_CheckCommonInfo", "Unit", "NVARCHAR(30)"),
               //微信公众号推送人员：邮箱、推送号
                getSql_AddColumn("T_WT_UserInfo","Email","varchar(128)",true,""),
                getSql_AddColumn("T_WT_UserInfo","Openid","varchar(128)",true,""),
            };
			return new Tuple<Classify, List<string>>(Classify.Code, new List<string>(sqlList));

		}
	}
}

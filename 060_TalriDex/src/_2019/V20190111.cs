/*
 * Redefines the key column of three menu tables as varchar(30) not null while keeping each primary
 * key, by dropping the key, altering the column and adding the key back under the same name. The
 * nine statements are returned tagged Classify.Code, three per table in that order.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    class V20190111 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> upList = new List<string>();
            // The drop must come first because SQL Server rejects ALTER COLUMN on a column that a
            // primary key depends on, and the column stays not null so the key can be re-added.
            upList.Add("ALTER TABLE T_Web_SYS_Menu DROP CONSTRAINT [PK_dbo.T_Web_SYS_Menu]");
            upList.Add("alter table T_Web_SYS_Menu alter column RowID varchar(30) not null");
            upList.Add("alter table T_Web_SYS_Menu add constraint [PK_dbo.T_Web_SYS_Menu] primary key (RowID)");

            upList.Add(" ALTER TABLE T_Web_SYS_MenuRoles DROP CONSTRAINT [PK_dbo.T_Web_SYS_MenuRoles]");
            upList.Add("alter table T_Web_SYS_MenuRoles alter column MenuId varchar(30) not null");
            upList.Add("alter table T_Web_SYS_MenuRoles add constraint [PK_dbo.T_Web_SYS_MenuRoles] primary key (MenuId,RoleGuid)");

            upList.Add("ALTER TABLE T_Web_SYS_MenuRolesRights DROP CONSTRAINT [PK_T_Web_SYS_MenuRolesRights]");
            upList.Add("alter table T_Web_SYS_MenuRolesRights alter column MenuId varchar(30) not null");
            upList.Add("alter table T_Web_SYS_MenuRolesRights add constraint [PK_T_Web_SYS_MenuRolesRights] primary key (MenuId,RoleGuid)");

            return new Tuple<Classify, List<string>>(Classify.Code, upList);
        }
    }
}

/*
 * Retires one named menu: it first removes the role links to that menu, then soft-deletes the menu
 * row.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20180628 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The link delete must run first. It finds the menu by IsDel=0, so once the second
            // statement sets IsDel=1 the links would no longer be matched. Links are matched on
            // both MenuID and FC.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
                @"IF  EXISTS (SELECT MenuID FROM T_SYS_Role_Menu WHERE  EXISTS(SELECT 1 FROM T_SYS_Menu WHERE T_SYS_Menu.MenuID=T_SYS_Role_Menu.MenuID AND T_SYS_Menu.FC=T_SYS_Role_Menu.FC AND T_SYS_Menu.MenuName = '设备项目配置' AND T_SYS_Menu.IsDel=0)) 
                    DELETE FROM T_SYS_Role_Menu WHERE  EXISTS(SELECT 1 FROM T_SYS_Menu WHERE T_SYS_Menu.MenuID=T_SYS_Role_Menu.MenuID AND T_SYS_Menu.FC=T_SYS_Role_Menu.FC AND T_SYS_Menu.MenuName = '设备项目配置' AND T_SYS_Menu.IsDel=0);",
                @"IF  EXISTS (SELECT 1 FROM T_SYS_Menu WHERE MenuName = '设备项目配置' AND IsDel=0) 
                     UPDATE T_SYS_Menu SET IsDel=1 Where MenuName = '设备项目配置' AND IsDel=0;"
            });
        }
    }
}

/*
 * Adds a char(36) RoleGuid column to three tables, T_SYS_Role_Menu, T_SYS_RoleInfo and
 * T_SYS_UserInfo, through getSql_AddColumn; char(36) fits a GUID in its hyphenated text form. The
 * columns are filled afterwards: V2018051403 fills the roles, and V2018051404 fills the menus and
 * users.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 添加角色Guid字段
    /// </summary>
    class V2018051402 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            {     
                getSql_AddColumn("T_SYS_Role_Menu","RoleGuid","char(36)",true),   
                getSql_AddColumn("T_SYS_RoleInfo","RoleGuid","char(36)",true),   
                getSql_AddColumn("T_SYS_UserInfo","RoleGuid","char(36)",true),                 
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }

    } 
}

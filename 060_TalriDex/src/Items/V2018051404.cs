/*
 * Copies each role's GUID from T_SYS_RoleInfo into T_SYS_Role_Menu and T_SYS_UserInfo by matching
 * RoleID, touching only rows whose RoleGuid is NULL.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 角色权限表和账户初始化角色Guid
    /// </summary>
    class V2018051404 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            // The correlated TOP 1 subquery picks one role row per RoleID; if no role matches, the
            // value stays NULL. The role GUIDs must already be set by V2018051403, or the copied
            // values are NULL too.
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            {     
@"UPDATE T_SYS_Role_Menu SET RoleGuid=(SELECT TOP 1 RoleGuid FROM T_SYS_RoleInfo WHERE T_SYS_Role_Menu.RoleID=T_SYS_RoleInfo.RoleID) WHERE RoleGuid IS NULL",        
@"UPDATE T_SYS_UserInfo SET RoleGuid=(SELECT TOP 1 RoleGuid FROM T_SYS_RoleInfo WHERE T_SYS_UserInfo.RoleID=T_SYS_RoleInfo.RoleID) WHERE RoleGuid IS NULL"     
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }

    } 
}

/*
 * Assigns each T_SYS_RoleInfo row that lacks a RoleGuid a new lowercase GUID from NEWID(), one per
 * row. Rows that already have a value are skipped, so a rerun leaves existing GUIDs unchanged.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 角色表初始化Guid
    /// </summary>
    class V2018051403 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            {     
@"UPDATE T_SYS_RoleInfo SET RoleGuid=LOWER(NEWID()) WHERE RoleGuid IS NULL",              
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }

    } 
}

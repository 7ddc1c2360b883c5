/*
 * Adds two columns to T_Log_CheckLog through the inherited getSql_AddColumn helper: UserIDNext as
 * varchar(50) and UserNameNext as nvarchar(50). The nvarchar type lets the name hold Unicode text.
 * Neither call passes a default value.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 业务表添加流转下一步操作人
    /// </summary>
    class V2018051203 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            {     
                getSql_AddColumn("T_Log_CheckLog","UserIDNext","varchar(50)",true),   
                getSql_AddColumn("T_Log_CheckLog","UserNameNext","nvarchar(50)",true),         
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }

    } 
}

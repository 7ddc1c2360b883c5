/*
 * Requests a single varchar(100) MachineIDs column on T_CK_CheckItem through the inherited
 * getSql_AddColumn helper, supplying no default value, and returns it as a one-element list tagged
 * Classify.Code.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 项目添加可用设备字段
    /// </summary>
    class V20180514 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            {       
                getSql_AddColumn("T_CK_CheckItem","MachineIDs","varchar(100)",true),   
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }

    } 
}

/*
 * Asks the inherited getSql_AddColumn helper for an IsDel bit column on T_MachineParams, passing
 * "0" as the final argument, and returns that one statement tagged Classify.Code.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 启用启用删除列表
    /// </summary>
    class V20180503 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            {    
                getSql_AddColumn("T_MachineParams", "IsDel", "bit", true, "0"),
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }
    }
}

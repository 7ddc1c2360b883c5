/*
 * Asks the inherited getSql_AddColumn helper for an IsSend bit column on T_CK_CheckItem, passing
 * "0" as the default argument, and returns that one statement tagged Classify.Code.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 业务表添加是否最终报告项目字段
    /// </summary>
    class V20180516 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            {       
                getSql_AddColumn("T_CK_CheckItem","IsSend","bit",true,"0"),   
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }

    } 
}

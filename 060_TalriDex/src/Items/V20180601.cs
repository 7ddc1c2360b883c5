/*
 * Requests a varchar(30) ZRCode column on T_RP_AppSignImage through the inherited getSql_AddColumn
 * helper, passing no default value, and returns it as one statement tagged Classify.Code.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 签名图片表添加ZRCode字段
    /// </summary>
    class V20180601 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            { 
                getSql_AddColumn("T_RP_AppSignImage","ZRCode","varchar(30)",true),
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }

    }
}

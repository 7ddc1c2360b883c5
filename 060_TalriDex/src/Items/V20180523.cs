/*
 * Adds a bit column IsInStorage with default 0 to T_CK_CheckFlowInfo, guarded by a syscolumns
 * lookup so the ALTER runs only when the column is absent. Here GetScript is public rather than an
 * explicit IUp implementation. The column allows NULL and the ALTER has no WITH VALUES, so rows
 * that already exist get NULL rather than 0.
 */
using System.Collections.Generic;
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 添加是否入库
    /// </summary>
    class V20180523 : UpBase, IUp
    {
        public System.Tuple<Classify, System.Collections.Generic.List<string>> GetScript()
        {
            #region 添加字段               
            List<string> script = new List<string>()
            { 
                #region 添加是否入库
@"if not exists (select * from syscolumns where id=object_id('T_CK_CheckFlowInfo') and name='IsInStorage')
                     ALTER TABLE T_CK_CheckFlowInfo ADD IsInStorage bit DEFAULT 0;" 
                #endregion
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }
    } 
}

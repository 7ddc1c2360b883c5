/*
 * Adds a varchar(100) CompactGuid column to t_sys_contract if it is missing, then gives each row
 * still NULL there a lowercase NEWID() value. The ADD comes before the UPDATE in the list because
 * the UPDATE names the new column.
 */
using System.Collections.Generic;
using ZrLog4Net;

namespace TalriDex.Items
{
    class V2018052307:UpBase,IUp
    {
        public System.Tuple<Classify, List<string>> GetScript()
        {
            #region 添加合同设备Guid   
            List<string> scripts = new List<string>()
            { 
                #region 添加合同Guid字段
"if not exists (select * from syscolumns where id=object_id('t_sys_contract') and name='CompactGuid')\r\n                     ALTER TABLE t_sys_contract ADD CompactGuid varchar(100);",
                #endregion
                #region 设置合同Guid
@"update t_sys_contract SET CompactGuid=lower(NEWID()) where CompactGuid is null;"
                #endregion
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, scripts);
            #endregion
        }
    }
}

/*
 * Sets isdel to 0 on every T_MachineParams row where it is NULL; this is the bit column that
 * V20180503 adds. Rows already holding 0 or 1 are left as they are.
 */
using System.Collections.Generic;
using ZrLog4Net;

namespace TalriDex.Items
{
    class V20180531 : UpBase, IUp
    {
        public System.Tuple<Classify, System.Collections.Generic.List<string>> GetScript()
        {
            #region 设备参数设置      
            List<string> script = new List<string>()
            { 
                "update  T_MachineParams set isdel=0 where isdel is null"
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }

    } 
}

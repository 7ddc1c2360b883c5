/*
 * Inserts one T_SYS_SystemConfig row for the key written in the script, with ConfigValue '否' and
 * Classify '1'.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20180103 : UpBase, IUp
    {
        #region IUp 成员
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            { 
                @"insert into dbo.T_SYS_SystemConfig(ConfigKey,ConfigValue,Classify) values('任务分配自动全选','否','1')"
            });
        }
        #endregion
    }
}

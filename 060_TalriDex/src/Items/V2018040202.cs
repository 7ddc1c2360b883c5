/*
 * Adds named GETDATE() defaults to ErrorTime in T_Log_ErrorLog and to OperationTime in
 * T_Log_Operate, so inserts that leave out those columns get the current time.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    ///默认添加时间
    /// </summary>
    class V2018040202 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Running this a second time fails, because both constraint names already exist.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"ALTER TABLE T_Log_ErrorLog ADD CONSTRAINT T_Log_ErrorLog_ErrorTime DEFAULT GETDATE() FOR ErrorTime;",
                @"ALTER TABLE T_Log_Operate ADD CONSTRAINT T_Log_Operate_OperationTime DEFAULT GETDATE() FOR OperationTime;"  });

            return tl;
        }
    }
}

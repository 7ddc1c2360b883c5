/*
 * Gives T_CM_CheckFlowNextStep the columns IsDel, CreateDateTime and ZRCode, gives
 * T_CM_CheckStepSet a CreateDateTime column, and then fills in the existing rows.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 步骤添加更改依赖字段
    /// </summary>
    class V20180416 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The UPDATEs write 0, the current time and 'All' because defaults on added nullable
            // columns do not reach rows that already exist. 'All' is the same ZRCode value that
            // V2018041204 writes to T_CM_CheckStepSet.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                 @"ALTER TABLE T_CM_CheckFlowNextStep ADD IsDel bit Default(0);",
                @"ALTER TABLE T_CM_CheckFlowNextStep ADD CreateDateTime datetime Default(getdate());",
                @"ALTER TABLE T_CM_CheckFlowNextStep ADD ZRCode varchar(20) NULL;",
                @"UPDATE T_CM_CheckFlowNextStep SET IsDel=0,CreateDateTime=getdate(),ZRCode='All';",
                 @"ALTER TABLE T_CM_CheckStepSet ADD CreateDateTime datetime Default(getdate());",
                @"UPDATE T_CM_CheckStepSet SET CreateDateTime=getdate();"
            });


            return tl;
        }
    }
}

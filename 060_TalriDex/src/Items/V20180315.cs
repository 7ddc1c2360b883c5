/*
 * Sets the step order in T_CM_CheckStepSet: a '暂存' step is inserted at position 1 if it is
 * missing, then the other six named steps are renumbered 2 to 7 by StepType.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    ///检查步骤20180312
    /// </summary>
    class V20180315 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The insert comes first, so slot 1 is filled before the others move up. Its IF NOT
            // EXISTS guard stops a rerun from adding a second row, and an UPDATE whose StepType is
            // absent just changes zero rows.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() 
            { 
                @"IF NOT EXISTS(SELECT * FROM T_CM_CheckStepSet WHERE StepType='暂存') INSERT INTO [T_CM_CheckStepSet] ([StepType], [Status], [StepOrder]) VALUES ('暂存', '1', '1');",
                @"UPDATE [T_CM_CheckStepSet] SET [StepOrder]='2' WHERE [StepType]='收样确认';",
                @"UPDATE [T_CM_CheckStepSet] SET [StepOrder]='3' WHERE [StepType]='试验';",
                @"UPDATE [T_CM_CheckStepSet] SET [StepOrder]='4' WHERE [StepType]='校核';",
                @"UPDATE [T_CM_CheckStepSet] SET [StepOrder]='5' WHERE [StepType]='审核';",
                @"UPDATE [T_CM_CheckStepSet] SET [StepOrder]='6' WHERE [StepType]='批准';",
                @"UPDATE [T_CM_CheckStepSet] SET [StepOrder]='7' WHERE [StepType]='报告';"
            });


            return tl;
        }
    }
}

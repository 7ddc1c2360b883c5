/*
 * Adds IsTrialAlert to T_CK_CheckClass, seeded from IsReportAlert, and moves T_SYS_SystemConfig
 * Tag values into a new Remark column.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 将报告预警和试验预警拆分成两项
    /// </summary>
    class V20170930 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Existing rows copy IsReportAlert instead of taking the default 1.
            return new Tuple<Classify, List<string>>(
                Classify.Code,
                new List<string>() {
                    @"alter table T_CK_CheckClass add IsTrialAlert bit default(1)",
                    @"update T_CK_CheckClass set IsTrialAlert=IsReportAlert" });
        }
    }

    class V2017093002 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Remark is filled before Tag is cleared, so a row with Tag 'x' ends with Remark 'x'
            // and Tag ''.
            return new Tuple<Classify, List<string>>(
                Classify.Code,
                new List<string>() {
                    @"alter table T_SYS_SystemConfig add Remark nvarchar(300)",
                    @"update T_SYS_SystemConfig set Remark=Tag",
                    @"update T_SYS_SystemConfig set Tag=''",
                });
        }
    }
}

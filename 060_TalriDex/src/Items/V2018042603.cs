/*
 * Adds ProjectGuid char(36) to both T_SYS_Project and T_CK_CheckCommonInfo; V2018042604 and
 * V2018042605 fill these columns.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 修改工程信息
    /// </summary>
    class V2018042603 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Both columns have the same type, so values copied from one to the other fit without
            // conversion.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {

                base. getSql_AddColumn("T_SYS_Project","ProjectGuid","char(36)", true),
                  base. getSql_AddColumn("T_CK_CheckCommonInfo","ProjectGuid","char(36)", true)
            });


            return tl;
        }
    }
}

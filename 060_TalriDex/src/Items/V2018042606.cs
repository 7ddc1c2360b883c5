/*
 * Drops ProjectRowID from T_CK_CheckCommonInfo through getSql_DropColumn. It must come after
 * V2018042605, which reads that column.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 删除试验记录ProjectRowID
    /// </summary>
    class V2018042606 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                getSql_DropColumn("T_CK_CheckCommonInfo","ProjectRowID")
            });


            return tl;
        }
    }
}

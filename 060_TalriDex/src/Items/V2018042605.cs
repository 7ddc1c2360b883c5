/*
 * Fills T_CK_CheckCommonInfo.ProjectGuid from the T_SYS_Project row whose RowID equals its
 * ProjectRowID, only where ProjectGuid is still NULL. Rows with no matching project stay NULL.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 修改工程信息为UUID  修改标准试验记录关联
    /// </summary>
    class V2018042605 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                 @"UPDATE T_CK_CheckCommonInfo SET ProjectGuid=(SELECT ProjectGuid FROM T_SYS_Project WHERE T_SYS_Project.RowID=T_CK_CheckCommonInfo.ProjectRowID) WHERE ProjectGuid IS NULL;"
            });


            return tl;
        }
    }
}

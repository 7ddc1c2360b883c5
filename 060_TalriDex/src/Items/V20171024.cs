/*
 * Changes dbo.T_SYS_Project.SuperviseOrg to varchar(200).
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 扩大建设单位字段长度
    /// </summary>
    class V20171024 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The alter fails if a stored value exceeds 200 characters, because SQL Server will
            // not truncate existing data.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>() {
                    @"alter table dbo.T_SYS_Project alter column SuperviseOrg varchar(200)"
                 });
        }
    }
}

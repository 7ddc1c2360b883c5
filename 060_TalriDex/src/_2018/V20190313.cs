/*
 * Adds LastUpdateDateTime to T_CK_CheckCommonInfo and T_SYS_Project, then fills it from
 * CreateDateTime wherever it is still NULL.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V20190313 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The getdate() default does not reach existing rows, which stay NULL until the two
            // UPDATEs run; the IS NULL filter keeps any value already set.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "alter table T_CK_CheckCommonInfo add LastUpdateDateTime datetime default(getdate())",//2019.03.13-新增最后更新时间
                "alter table T_SYS_Project add LastUpdateDateTime datetime default(getdate())",//2019.03.13-新增最后更新时间
                "update T_CK_CheckCommonInfo set LastUpdateDateTime=CreateDateTime where LastUpdateDateTime is null",
                "update T_SYS_Project set LastUpdateDateTime=CreateDateTime where LastUpdateDateTime is null"
            });
        }

    }
}

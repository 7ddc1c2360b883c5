/*
 * Widens six ID columns of T_CK_CheckClass to nvarchar(20) and adds columns to three other tables.
 * The ten statements come back as SQL text through IUp.GetScript.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20170821 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // An ALTER COLUMN fails if any stored value is longer than 20 characters, because SQL
            // Server will not truncate existing data. EntrustTel gets the same nvarchar(50) width
            // on both the contract and project tables.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>()
                 {
                    @"alter table T_CK_CheckClass alter column ReportID_Division1 nvarchar(20)",
                    @"alter table T_CK_CheckClass alter column ReportID_Division2 nvarchar(20)",
                    @"alter table T_CK_CheckClass alter column ReportID_Division3 nvarchar(20)",
                    @"alter table T_CK_CheckClass alter column SampleID_Division1 nvarchar(20)",
                    @"alter table T_CK_CheckClass alter column SampleID_Division2 nvarchar(20)",
                    @"alter table T_CK_CheckClass alter column SampleID_Division3 nvarchar(20)",
                    @"alter table T_CK_CheckCommonInfo add  检测地点 nvarchar(200)",
                    @"alter table T_CK_CheckCommonInfo add  样品描述 nvarchar(500)",
                    @"alter table T_SYS_Contract add  EntrustTel nvarchar(50)",
                    @"alter table T_SYS_Project add  EntrustTel nvarchar(50)"
                    });
        }
    }
}

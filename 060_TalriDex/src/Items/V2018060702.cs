/*
 * Applies three data updates: it sets the parameter of one named menu, then renames a type value
 * in the report model table and in the trust report data table.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018060702 : UpBase, IUp
    {
        /// <summary>
        /// V2018060702
        /// </summary>
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The second and third statements match only the old value, so running the list again
            // changes no rows.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                "UPDATE T_SYS_Menu SET MenuParamter='记录表,' WHERE MenuName='记录表模板配置'",
                "UPDATE T_RP_ReportModel SET ModelType='记录表' WHERE ModelType='记录'",
                "UPDATE T_RP_TrustReportData SET ReportType='记录表' WHERE ReportType='记录'"
            });
        }
    }
}

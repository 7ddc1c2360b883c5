/*
 * Returns a Code-classified script that widens one column in each of six tables to nvarchar(60).
 * Only the T_CHK_CementPasteRate_TL statement is guarded by an object_id check with type 'U', so
 * it is skipped when that user table is absent. The other five ALTERs expect their tables to
 * exist.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2017112003 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code,new List<string>()
            {
                "IF(object_id('T_CHK_CementPasteRate_TL','U') IS NOT NULL) ALTER TABLE T_CHK_CementPasteRate_TL alter column 砂_报告编号 nvarchar(60)",
                "ALTER TABLE T_RP_SendReport alter column REPORTID nvarchar(60)",
                "ALTER TABLE T_CK_ReportAlertList alter column REPORTID nvarchar(60)",
                "ALTER TABLE T_CK_ReportPrint alter column REPORTID nvarchar(60)",
                "ALTER TABLE T_CK_CommonReportID alter column REPORTID nvarchar(60)",
                "ALTER TABLE T_CK_CheckCommonInfo alter column REPORTID nvarchar(60)"
            });
        }
    }
}

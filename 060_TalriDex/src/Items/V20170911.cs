/*
 * Adds report-ID flags and NewReportId columns, then creates P_GetNewReportID to look up a report
 * ID by sample ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalriDex.Items
{
    /// <summary>
    /// 系统生成报告编号
    /// </summary>
    class V20170911 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The procedure reads NewReportID from T_CK_CheckCommonInfo, so that column must be
            // added first. For the non-deleted row whose sampleid matches, it returns NewReportID
            // when that is not NULL, else ReportID: NewReportID NULL with ReportID 'R1' gives
            // 'R1'. With no match both variables stay NULL, so the output is NULL.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>() {
                    @"alter table T_CK_CheckClass add IsAddReportIdByTrust bit default(0)",
                    @"alter table T_CK_CheckClass add IsAddReportIdByDay bit default(0)",
                    @"alter table T_RP_TrustReportData add NewReportId nvarchar(50)",
                    @"alter table T_CK_CheckCommonInfo add NewReportId varchar(30)",
                    @"CREATE proc [dbo].[P_GetNewReportID](
                    @inputValue nvarchar(500),--样品编号
                    @outputValue nvarchar(500) output --报告编号
                    )
                    as
                    declare @newReportID nvarchar(50)
                    declare @reportID nvarchar(50)

                    select @newReportID=NewReportID,@reportID=ReportID from T_CK_CheckCommonInfo
                    where sampleid=@inputValue and IsDel=0

                    if @newReportID is not null begin select @outputValue=@newReportID end
                    else begin select @outputValue=@reportID end"
                });
        }
    }
}

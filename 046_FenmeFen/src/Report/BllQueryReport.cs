/*
 * Builds SQL text for listing, printing and archiving reports. Three builders fill a PageInfo with
 * tables, joins, selected columns, header captions, a WHERE clause and ordering, at sample, trust
 * and report-day level, and each narrows the rows by a PrintStatusEnum value. Other methods
 * collect UPDATE statements in a list that SQLObbeVik.ExecuteSqlTran runs as one transaction,
 * either marking reports printed and archived or setting those flags back. The remaining helpers
 * read which ZRCodes to show, open a read-only process form for one sample, and fetch a detail
 * table for the rows of a given DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrDbComponent;
using ZrApplicationMap;
using BRARITOR.Model.Enums;
using ZrProcess;
using ZrSampleFlowCommon;
using BRARITOR.Base.SystemInfo;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;

namespace FenmeFen.Report
{
    /// <summary>
    /// Query helper for report print screens; the classify string goes to BllQueryBase, and the
    /// parameterless constructor passes a fixed default label.
    /// </summary>
    internal class BllQueryReport : BllQueryBase
    {
        internal BllQueryReport()
            : this("其他")
        {
        }
        internal BllQueryReport(string classify)
            : base(classify)
        {

        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' T-SQL literal, e.g. O'Brien
        /// becomes O''Brien; null comes back as null, which string interpolation and string.Format
        /// insert as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Listing with one row per check record. idClassifyEnum only decides whether print records
        /// are matched on SampleID or on TrustID; both shapes left-join flow and print data, so
        /// records that were never printed still appear, with ReportPrintCount 0.
        /// </summary>
        public PageInfo GetPageInfoByIds(bratalinEnum.IDClassifyEnum idClassifyEnum,List<string> listZrCode,string where, PrintStatusEnum printStatus, string reportType,string fc)
        {
            var pageInfo = new PageInfo();
            pageInfo.IsGroupBy = true;
            pageInfo.OrderByFields = " ORDER BY SampleID desc";
            pageInfo.JoinSelectOrderByFields = "ORDER BY b.SampleID desc";
            // SelectFields uses the b, c and d aliases. SelectFieldsForHeadText uses the bare
            // output names, such as the ReportPrintCount alias from ISNULL, and turns that count
            // into a printed or unprinted text column, so renaming a column in one of them means
            // changing the other too.
            pageInfo.SelectFields = @"b.ZRCode, b.ReportId,b.SampleID,b.TrustID,d.CurrentFlow,d.AllFlow,d.CurrentStep,b.ProjectName,b.ProjectCode,b.TrustDate,b.ConstructDepartmentName,
                ISNULL(c.ReportPrintCount,0) as ReportPrintCount";
            pageInfo.SelectFieldsForHeadText = @"ZRCode,TrustID 委托编号,SampleID 样品编号,ReportID 报告编号,ProjectName 工程名称,ProjectCode 工程代码,ConstructDepartmentName 委托单位,
            TrustDate 委托日期,CurrentFlow 当前龄期,AllFlow 经历龄期,CurrentStep 当前阶段,CASE WHEN  ReportPrintCount>0 THEN '已打印' ELSE '未打印' end  打印状态";
            if (idClassifyEnum==bratalinEnum.IDClassifyEnum.SampleID)
            {
                // The PrintType test is in the ON clause rather than in WHERE, so a print record
                // of another type does not drop the check record; it only leaves the c columns
                // null.
                pageInfo.TableName = @"T_CK_CheckCommonInfo b LEFT JOIN T_CK_CheckFlowInfo d on b.SampleGuid=d.SampleGuid and d.IsDel=b.IsDel and b.FC=d.FC
                 LEFT JOIN T_CK_ReportPrint c ON b.SampleID=c.SampleID AND b.FC=c.FC AND b.ZRCode=c.ZRCode and c.PrintType='" + EscapeSql(reportType) + @"'";
            }
            else
            {
                pageInfo.TableName = @"T_CK_CheckCommonInfo b LEFT JOIN T_CK_CheckFlowInfo d on b.SampleGuid=d.SampleGuid and d.IsDel=b.IsDel and b.FC=d.FC
                 LEFT JOIN T_CK_ReportPrint c ON b.TrustID=c.TrustID AND b.FC=c.FC AND b.ZRCode=c.ZRCode and c.PrintType='" + EscapeSql(reportType) + @"'";  
            }
            // Escaped ZRCodes are joined with ',' inside IN ('...'), so ["A","B"] becomes IN
            // ('A','B'); a null list throws from Select.
            pageInfo.Where = string.Format("WHERE b.IsDel=0 AND b.FC='{0}'",EscapeSql(fc));

            pageInfo.Where += string.Format(" and b.ZRCode IN ('{0}')", string.Join("','", listZrCode.Select(EscapeSql)));
            if (!string.IsNullOrEmpty(where))
            {
                // where is appended raw after " and ", so it must be a complete condition over the
                // b, c and d aliases.
                pageInfo.Where += " and " + where;
            }
            // All adds no condition. ISNULL counts a missing print record as 0, so never-printed
            // rows pass IsNotPrinted and fail IsPrinted.
            if (printStatus == PrintStatusEnum.IsPrinted)
            {
                pageInfo.Where += " and isnull(c.ReportPrintCount,0)>0";
            }
            else if (printStatus == PrintStatusEnum.IsNotPrinted)
            {
                pageInfo.Where += " and isnull(c.ReportPrintCount,0)=0";
            }
            return pageInfo;
        }

        /// <summary>
        /// 委托维度
        /// </summary>
        public PageInfo GetPageInfoGroupByTrustID(List<string> listZrCode, string where, PrintStatusEnum printStatus, string reportType, string fc)
        {
            // Trust-level listing. OUTER APPLY takes only the latest print record of the requested
            // type (TOP 1 by PrintDate desc), so a trust that was printed several times still
            // yields a single row.
            var pageInfo = new PageInfo();
            pageInfo.IsGroupBy = true;
            pageInfo.OrderByFields = " ORDER BY TrustID desc";
            pageInfo.JoinSelectOrderByFields = "ORDER BY b.TrustID desc";
            pageInfo.SelectFields = @"b.ZRCode,CASE WHEN ISNULL(j.CustomName,'')='' THEN j.Name ELSE j.CustomName END Name,b.TrustID,b.OriginalReportID,b.ProjectName,b.ProjectCode,b.TrustDate,b.TrustDepartmentName,b.ConstructDepartmentName,ISNULL(c.ReportPrintCount,0) as ReportPrintCount";
            pageInfo.SelectFieldsForHeadText = "ZRCode,Name 项目名称,TrustID 委托编号,OriginalReportID 原始报告编号,ProjectName 工程名称,ProjectCode 工程代码,TrustDepartmentName 委托单位,ConstructDepartmentName 施工单位,TrustDate 委托日期,CASE WHEN  ReportPrintCount>0 THEN '已打印' ELSE '未打印' end  打印状态";
            // The DataSource column and its caption are added together so that the select list and
            // the header text stay aligned.
            if (UserConfig.IsShowDataSource_AtTrustFile)
            {
                pageInfo.SelectFields += ",b.DataSource";
                pageInfo.SelectFieldsForHeadText += ",DataSource 数据来源";
            }
            // The inner table built from the ZRCode list is appended after the joins for alias b,
            // where the other two builders use an IN list in Where.
            var innerTable = BRARITOR.Sample.Extend.Extend.ZRCodesToInnerTable(listZrCode, "b");

            pageInfo.TableName = @"T_CK_TrustCommonInfo b" + $@" OUTER APPLY (SELECT TOP 1 * FROM T_CK_ReportPrint WHERE TrustID=b.TrustID AND ZRCode=b.ZRCode AND FC=b.FC AND PrintType='{EscapeSql(reportType)}' ORDER BY PrintDate desc) c"
                   + @" LEFT JOIN T_Base_JCTreeForUser j ON b.ZRCode=j.ZRCode AND b.FC=j.FC AND j.IsDel=b.IsDel" + innerTable;

            // where follows the FC literal directly with no separator, so callers pass either
            // nothing or text that starts with its own " AND ..."; null is formatted as empty.
            pageInfo.Where = string.Format("WHERE b.IsDel=0 AND b.FC='{0}'{1}",EscapeSql(fc), where);

            if (printStatus == PrintStatusEnum.IsPrinted)
            {
                // No ISNULL is needed here: for a trust with no print record, c.ReportPrintCount
                // is null, the comparison is not true, and the trust drops out as an unprinted one
                // should.
                pageInfo.Where += " AND c.ReportPrintCount>0";
            }
            else if (printStatus == PrintStatusEnum.IsNotPrinted)
            {
                pageInfo.Where += " AND ISNULL(c.ReportPrintCount,0)=0";
            }
            return pageInfo;
        }

        /// <summary>
        /// 页面初始化
        /// </summary>
        public PageInfo GetPageInfo(List<string> listZrCode, string where, PrintStatusEnum printStatus, string reportType, string fc)
        {
            // Report-day listing grouped by TrustID and a.Days, so each trust gives one row per
            // report day and every other column is wrapped in max().
            var pageInfo = new PageInfo();
            pageInfo.IsGroupBy = true;
            pageInfo.OrderByFields = " ORDER BY CreateDateTime desc";
            pageInfo.JoinSelectOrderByFields = "ORDER BY max(a.CreateDateTime) desc";
            pageInfo.SelectFields = @"max(b.ZRCode) as ZRCode, max(b.ReportId) as ReportID ,max(b.SampleId) as SampleId ,max(a.Days) as Days,b.TrustID as TrustID, 
                max(b.ProjectName) as  ProjectName,max(b.ProjectCode) as ProjectCode,max(b.TrustDate) as TrustDate,
                max(b.ConstructDepartmentName) as ConstructDepartmentName,max(a.CreateDateTime) as CreateDateTime,
                isnull(max(c.ReportPrintCount),0) as ReportPrintCount";
            pageInfo.SelectFieldsForHeadText = @"ZRCode,TrustID 委托编号,SampleId 样品编号 ,ReportID 报告编号,ProjectName 工程名称,ProjectCode 工程代码,ConstructDepartmentName 委托单位,
            TrustDate 委托日期,Days 报告天数,CASE WHEN  ReportPrintCount>0 THEN '已打印' ELSE '未打印' end  打印状态";
            // Report data rows are joined by report type, ZRCode, FC and SampleID, and print
            // records are then matched by ReportID, so the print count follows the report rather
            // than the sample.
            pageInfo.TableName = string.Format(@"T_CK_CheckCommonInfo b LEFT JOIN T_RP_TrustReportData a on a.ReportType='{0}' and a.IsDel=0 and
            a.ZRCode=b.ZRCode AND a.FC=b.FC And a.SampleID=b.SampleID LEFT JOIN T_CK_ReportPrint c ON a.ReportId=c.ReportID AND a.FC=c.FC AND a.ZRCode=c.ZRCode", EscapeSql(reportType));


            pageInfo.Where = string.Format("WHERE  b.IsDel=0 AND b.FC='{1}'", reportType,EscapeSql(fc));
          
            pageInfo.Where += string.Format(" and b.ZRCode IN ('{0}')",string.Join("','", listZrCode.Select(EscapeSql)));
            if (!string.IsNullOrEmpty(where))
            {
                // The caller's condition comes before GROUP BY and therefore filters individual
                // rows before they are grouped.
                pageInfo.Where += " and " + where;
            }
            //委托编号，报告天数
            pageInfo.Where += " GROUP by b.TrustID,a.Days";
            // GROUP BY is already appended to Where, so the print filter has to be a HAVING on the
            // aggregated count; a plain condition at this point would not be valid SQL.
            if (printStatus== PrintStatusEnum.IsPrinted)
            {
                pageInfo.Where += " HAVING isnull(max(c.ReportPrintCount),0)>0";
            }
            else if(printStatus== PrintStatusEnum.IsNotPrinted)
            {
                pageInfo.Where += " HAVING isnull(max(c.ReportPrintCount),0)=0";
            }
            return pageInfo;
        }
        /// <summary>
        /// filenflag:3 需要显示的报告
        /// filenflag:4 需要显示的TrustID
        /// </summary>
        /// <returns></returns>
        public List<string> GetNeedShowZrCodes(string fc,string fileClassify)
        {
            string sql = null;
            // For printed reports, the ZRCodes come from report data of type '报告'; for any other
            // classify, they come from check records with TrustTag=2. Both queries use DISTINCT.
            if (fileClassify==SampleFileEnum.PrintedReport.ToString())
            {
                sql = $"SELECT distinct ZRCode from T_RP_TrustReportData where ReportType='报告' AND FC='{EscapeSql(fc)}' AND IsDel=0 ";
            }
            else
            {
                sql = $"SELECT distinct ZRCode from T_CK_CheckCommonInfo where FC='{EscapeSql(fc)}' AND IsDel=0 AND TrustTag=2";
            }

            var dt = SQLObbeVik.QueryTable(sql);
            // No rows gives an empty list rather than null.
            if (dt.NotHasRows())
            {
                return new List<string>();
            }
            // Field<string> returns null for a DBNull ZRCode, so the list can contain null
            // entries.
            return dt.AsEnumerable().Select(d => d.Field<string>("ZRCode")).ToList();
        }

        /// <summary>
        /// The four lists are parallel and driven by listReportID.Count; a shorter list throws
        /// ArgumentOutOfRangeException. GetSavePrintLog appends the print-log statements with an
        /// empty sample ID, and an archival print target also appends the archive update.
        /// </summary>
        public bool UpdatePrintReportState(List<string> listReportID,List<string> listDays,List<string> listZrCodes,List<string> listTurstID,
            string fc,string printPersonid,string printPerson,string printTarget)
        {
            List<string> listSql = new List<string>();
            for (int i = 0; i < listReportID.Count; i++)
            {
                GetSavePrintLog(listSql, listZrCodes[i], "", listTurstID[i], listReportID[i], listDays[i],
                    SampleFileEnum.PrintedReport.ToString(), fc, printPersonid, printPerson, printTarget);
                if (printTarget == PrintTargetEnum.归档打印.ToString())
                {
                    // The server time is read once for each report, so archive stamps can differ
                    // slightly between reports in one call.
                    listSql.Add(UpdateArchivedReportSql(listZrCodes[i], listTurstID[i], SQLObbeVik.GetServerDateTime(), printPerson, printPersonid, fc));
                }
            }
            // All collected statements run in a single transaction, and the method returns true
            // when ExecuteSqlTran reports a count above zero.
            return SQLObbeVik.ExecuteSqlTran(listSql) > 0;
        }

        /// <summary>
        /// 批量归档报告
        /// </summary>
        public bool UpdateArchivedReportState(List<ReportItem> reportItems, DateTime ArchivedDate, string currentUserName, string currentUserCode, string fc)
        {
            // Builds one archive UPDATE per item, all with the same ArchivedDate, and runs them
            // together in one transaction.
            var listSql = new List<string>();
            string sql = "";
            foreach (var item in reportItems)
            {
                sql = UpdateArchivedReportSql(item.ZrCode, item.TrustID, ArchivedDate, currentUserName, currentUserCode, fc);
                listSql.Add(sql);
            }
            return SQLObbeVik.ExecuteSqlTran(listSql) > 0;
        }



        /// <summary>
        /// 归档报告
        /// </summary>
        public string UpdateArchivedReportSql(string ZrCode, string TrustID, DateTime ArchivedDate, string currentUserName, string currentUserCode, string fc)
        {
            // The date is written with milliseconds (yyyy-MM-dd HH:mm:ss.fff). The update hits
            // every non-deleted check record of the trust and ZRCode in FC, not a single sample.
            return $" UPDATE T_CK_CheckCommonInfo SET IsArchived=1,ArchivedDate='{ArchivedDate.ToString("yyyy-MM-dd HH:mm:ss.fff")}',ArchivedPerson='{EscapeSql(currentUserName)}',ArchivedPersonID='{EscapeSql(currentUserCode)}' WHERE TrustID='{EscapeSql(TrustID)}' AND ZrCode='{EscapeSql(ZrCode)}' AND FC='{EscapeSql(fc)}' AND Isdel=0 ";
        }


          /// <summary>
          /// Appends the statements that reverse one print for a trust, ZRCode and age day; the
          /// caller executes the list. Only the default print type resets IsPrint. The BackState=0
          /// guards leave records that were already reverted untouched, and archive fields are
          /// cleared for the whole trust whatever the age day.
          /// </summary>
          public void GetSqlPrintReportBack(List<string>listSql,string zrCode,string trustID,string ageDay,string fc,string printType="报告")
        {
            if (printType=="报告")//打印类型为报告的才设置为未打印
            {
                // The {"TrustID"}-style holes only insert the literal column names.
                listSql.Add($"update T_CK_TrustReportInfo set IsPrint=0 where {"TrustID"}='{EscapeSql(trustID)}' AND {"ZrCode"}='{EscapeSql(zrCode)}' AND {"AgeDay"}='{EscapeSql(ageDay)}' AND {"FC"}='{EscapeSql(fc)}' AND IsDel=0");
            }
            listSql.Add($"update T_CK_ReportPrint set BackState=1 where {"TrustID"}='{EscapeSql(trustID)}' and BackState=0 AND {"ZrCode"}='{EscapeSql(zrCode)}' and Days='{EscapeSql(ageDay)}' and FC='{EscapeSql(fc)}' AND PrintType='{EscapeSql(printType)}' ");
            listSql.Add($"update T_CK_ReportReceived set BackState=1 where  {"TrustID"}='{EscapeSql(trustID)}' and BackState=0 AND {"ZrCode"}='{EscapeSql(zrCode)}' and days='{EscapeSql(ageDay)}' and FC='{EscapeSql(fc)}'");
            listSql.Add($"update T_CK_CheckCommonInfo set IsArchived=0,ArchivedDate=NULL,ArchivedPerson=NULL,ArchivedPersonID=NULL where {"TrustID"}='{EscapeSql(trustID)}' and {"ZrCode"}='{EscapeSql(zrCode)}' and  FC='{EscapeSql(fc)}'");
        }
        /// <summary>
        /// Builds a CASE that picks a per-age-day column. For SystemUsingAgeDay ["7","28"] and
        /// field "CheckResult" it gives CASE T_CK_TrustReportInfo.AgeDay WHEN '7' then
        /// T_CK_CheckFlowInfo.CheckResult7 WHEN '28' then T_CK_CheckFlowInfo.CheckResult28 else
        /// T_CK_CheckFlowInfo.CheckResult end, so the query that uses it must include both tables
        /// without aliases.
        /// </summary>
        public string getCheckFiled(string field)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" CASE T_CK_TrustReportInfo.AgeDay ");
            foreach (var item in ApplicationData.SystemUsingAgeDay)
            {
                sb.Append(string.Format(" WHEN '{0}' then T_CK_CheckFlowInfo.{1}{0}", item, field));
            }
            sb.Append(string.Format("  else  T_CK_CheckFlowInfo.{0} end ", field));
            return sb.ToString();
        }


        public void ShowTrial(string trustID, string zrCode, string ageDay, string fc)
        {
            // Sample IDs are resolved with ApplicationData.FC1. With none, the method warns and
            // returns; with several, the user picks one in a dialog, and cancelling aborts.
            var listSampleID = BRARITOR.Sample.Extend.Extend.TrustID2SampleIDArray(trustID, zrCode, ZrApplicationMap.ApplicationData.FC1, true);
            if (listSampleID.NotHasItem())
            {
                BRARITOR.Base.CommonFunctions.MsgShow.MsgWarm("没有样品编号数据，请联系管理员。", "系统消息");
                return;
            }
            string sampleID = listSampleID[0];
            if (listSampleID.Length > 1)
            {
                using (FormSelectItem frm = new FormSelectItem(listSampleID, "样品列表"))
                {
                    if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                    sampleID = frm.Tag.ToString();
                }
            }

            FormProcess form = new FormProcess();
            // The form opens in view-only mode and is shown only when Initial succeeds.
            var result = form.Initial(sampleID, ageDay, zrCode, ZrCHKFormBase.OperationTypeEnum.ViewOnly);
            if (result)
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// dt must contain ZRCode, 委托编号 and 报告天数 columns and at least one row, because Rows[0] is
        /// read unconditionally. Its rows become an inline table joined through UNION ALL, with
        /// sortIndex equal to the row position, so the result follows dt's order.
        /// </summary>
        public DataTable GetShangbaoDataTable(DataTable dt)
        {
            // Each distinct report day adds a column pair, so days 7 and 28 give
            // c.CheckPersonName7, c.CheckDateEnd7, c.CheckPersonName28 and c.CheckDateEnd28.
            string[] arrAgeDay = dt.AsEnumerable().Select(x => x.Field<string>("报告天数")).Distinct().ToArray();
            string groupColumnNames = "ProjectName,BuildDepartmentName,ConstructDepartmentName,监理单位,CheckType,TrustDepartmentName,TrustId,委托人,Tel,CheckItems,"
                                      + Config.ComponentPositionColumnName;
            // Turns "ProjectName,BuildDepartmentName,..." into
            // "b.ProjectName,b.BuildDepartmentName,...".
            string groupColumnNamesWithPrefixB = "b." + groupColumnNames.Replace(",",",b.");
            string checkPersonNameandtime = string.Join(",",
                arrAgeDay.Select(x => $"c.CheckPersonName{x},c.CheckDateEnd{x}"));

            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT a.AgeDay,a.ReportDate,a.ReportID,a.ZRCode,a.CheckResult")
                .Append(",b.SampleCount,b.TrustDate,")
                .Append(groupColumnNamesWithPrefixB)
                .AppendFormat(",c.CheckDateStart,{0}", checkPersonNameandtime)
                .Append(" FROM T_CK_TrustReportInfo a")
                .AppendFormat(" CROSS APPLY (SELECT COUNT(*) SampleCount,MIN(SampleID) SampleID,MIN(TrustDate) TrustDate,{0}", groupColumnNames)
                .Append(" FROM T_CK_CheckCommonInfo WHERE TrustID=a.TrustId AND ZRCode=a.ZRCode AND FC=a.FC AND IsDel=0")
                .AppendFormat(" GROUP BY {0}", groupColumnNames)
                .Append(") b")
                .Append(" INNER JOIN T_CK_CheckFlowInfo c ON c.SampleId=b.SampleId AND c.ZRCode=a.ZRCode AND c.FC=a.FC AND c.IsDel=a.IsDel")
                .Append(" INNER JOIN (SELECT ZRCode,TrustId,AgeDay,sortIndex FROM(")
                .AppendFormat(" SELECT '{0}' ZRCode,'{1}' TrustId,'{2}' AgeDay, 0 sortIndex", EscapeSql(dt.Rows[0]["ZRCode"].ToString()), EscapeSql(dt.Rows[0]["委托编号"].ToString()), EscapeSql(dt.Rows[0]["报告天数"].ToString()));
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                sb.Append(" UNION ALL ")
               .AppendFormat(" SELECT '{0}' ZRCode,'{1}' TrustId,'{2}' AgeDay, {3} sortIndex", EscapeSql(dt.Rows[i]["ZRCode"].ToString()), EscapeSql(dt.Rows[i]["委托编号"].ToString()), EscapeSql(dt.Rows[i]["报告天数"].ToString()), i);
            }
            sb.AppendFormat(")ids1)ids ON ids.ZRCode=a.ZRCode AND ids.TrustID=a.TrustId AND ids.AgeDay=a.AgeDay");
            sb.AppendFormat(" WHERE a.IsDel=0 AND a.FC='{0}' ORDER BY sortIndex", EscapeSql(ApplicationData.FC1));
            var dts = SQLObbeVik.QueryTableWithArrayByte(sb.ToString());
            return dts;
        }

        /// <summary>
        /// All leaves the builders unfiltered; the other two values keep rows whose
        /// ReportPrintCount is above zero or zero.
        /// </summary>
        public enum PrintStatusEnum
        {
            All = 0,
            IsPrinted = 1,
            IsNotPrinted = 2,
        }
    }
}

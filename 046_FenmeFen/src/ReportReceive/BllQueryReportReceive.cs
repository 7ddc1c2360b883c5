/*
 * Builds the SQL pieces for report-receipt ledgers and runs the lookups that turn scanned or typed
 * text into a report ID and age. Each GetPageInfo variant fills a PageInfo with display aliases, a
 * select list, joined tables, ordering and a WHERE clause, scoped by fc and ZRCode values, and
 * returns it without running a query. The other methods query through SQLObbeVik and map the rows
 * into lists, a flag or an ItemReportReceive. GetReportIDAndAge falls back to GetReportAge when
 * the text carries no age. Quoted string values go through EscapeSql, but the where and date
 * fragments passed in by callers are spliced in as given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using BRARITOR.Sample.Helpers;
using ZR.Runtime;
using ZrDbComponent;
using BRARITOR.Sample.Extend;
using ZrApplicationMap;
using BRARITOR.SystemExtendFunction;

namespace FenmeFen.ReportReceive
{

    /// <summary>
    /// Holds no fields; every method builds its SQL only from its arguments and ApplicationData.
    /// </summary>
    public class BllQueryReportReceive
    {
        /// <summary>
        /// 报告领取台帐
        /// </summary>
        /// <param name="projectIssuanceStatus">允许领取状态</param>
        public PageInfo GetPageInfo(List<string> listZrCode, StringBuilder where, string fc, int projectIssuanceStatus)
        {
            //如果有地方分权限，这里分权限
            string tempTable = string.Empty;
            // When the list is null or empty, tempTable stays empty, so no ZRCode fragment is
            // joined and the query is not narrowed by code.
            if (listZrCode != null && listZrCode.Count > 0)
                tempTable = listZrCode.ZRCodesToInnerTable("a");
            PageInfo pi = new PageInfo();
            pi.IsGroupBy = true;
            pi.OrderByFields = " ORDER BY 领取时间 desc";
            pi.JoinSelectOrderByFields = "ORDER BY e.领取时间 desc";
            // In the 报告领取状态 CASE, IsReceived=1 with IsTempSave 0 or NULL gives 已领取, and
            // IsTempSave=1 with IsReceived=0 gives 已暂存. Every other pair gives 待领取; for example
            // IsReceived=1 with IsTempSave=1 falls to 待领取.
            pi.SelectFieldsForHeadText = "RowID,ZRCode,name " + ApplicationData.JCTreeItemHeaderText + ",TrustID 委托编号,ReportID 报告编号,AgeDay 龄期,TrustDate 委托日期,ReportDate 报告日期,ApproveDate 批准日期,TrustDepartmentName 委托单位,委托人,ProjectName 工程名称,ProjectCode 工程代码,ConstructDepartmentName 施工单位,ButtCompanyName 对接单位,JZDep 见证单位,CheckItems 检测参数,CASE WHEN  IsReceived=1  and ISNULL(IsTempSave,0)=0 THEN '已领取' WHEN  IsTempSave=1 and IsReceived=0 THEN '已暂存' ELSE '待领取' end 报告领取状态,报告发放,报告交接方式,领取人,领取时间 领取日期,经办人,TempSaveDate 暂存时间,备注,ProjectGuid,IsReportIssuance 允许领取";
            // The names used in SelectFieldsForHeadText above, such as IsReceived and IsTempSave
            // inside its CASE, come from this list, so renaming a column means editing both
            // strings. Name takes tree.CustomName unless it is NULL or empty, and tree.Name
            // otherwise.
            pi.SelectFields = "a.RowID, a.ZRCode,a.TrustID,a.ReportID,a.AgeDay,b.TrustDate,a.ReportDate,a.ApproveDate,b.TrustDepartmentName,b.委托人,b.ProjectName,b.ProjectCode,b.ProjectGuid,b.ConstructDepartmentName,p.ButtCompanyName,b.JZDep,b.CheckItems,e.IsReceived,e.IsTempSave,b.报告发放,e.报告交接方式,e.领取人,e.领取时间,e.经办人,e.TempSaveDate,e.备注,p.IsReportIssuance,CASE WHEN ISNULL(tree.CustomName, '')='' THEN tree.Name ELSE tree.CustomName END Name";

            // Receipt rows match on TrustID, ZRCode, FC and Days=AgeDay, and only with
            // BackState=0. The tree INNER JOIN drops reports that have no tree entry. The CROSS
            // APPLY keeps only reports that have at least one 报告 print row with BackState=0 and
            // the same age, where ISNULL makes NULL and empty ages equal. TOP 1 by RowID desc
            // joins one print row per report, so several prints do not repeat the report.
            pi.TableName = "T_CK_TrustReportInfo a LEFT JOIN T_CK_TrustCommonInfo b ON a.TrustID = b.TrustID AND a.ZRCode = b.ZRCode AND a.FC=b.FC LEFT JOIN T_CK_ReportReceived e ON a.TrustID = e.TrustID AND e.ZRCode = a.ZRCode AND e.FC = a.FC AND e.Days=a.AgeDay AND BackState=0 LEFT JOIN T_SYS_Project p ON p.ProjectGuid=b.ProjectGuid AND p.FC=b.FC AND p.IsDel=0  INNER JOIN T_Base_JCTreeForUser tree ON tree.ZRCode=a.ZRCode AND tree.FC=a.FC AND tree.IsDel=a.IsDel" 
            + tempTable + " CROSS APPLY (SELECT TOP 1 RowID FROM T_CK_ReportPrint d WHERE d.BackState=0 AND a.TrustID=d.TrustID AND a.ZRCode=d.ZRCode AND a.FC = d.FC AND d.PrintType = '报告' AND IsNULL(a.AgeDay,'') = IsNULL(d.Days,'') ORDER BY RowID desc) d2";

           
            // fc has its quotes doubled, and MSL is compared with ApplicationData.MSLView cast to
            // int.
            pi.Where = string.Format(" WHERE a.IsDel=0 AND b.IsDel=0 and a.FC='{0}' AND b.MSL<={1}",EscapeSql(fc),(int)ApplicationData.MSLView);

            // Status 1 keeps reports whose project has IsReportIssuance=1 or whose apply row has
            // status 2. Status 2 keeps the rest. Any other value adds neither the apply join nor a
            // filter. The join is added only here because only these WHERE clauses use the apply
            // alias.
            if (projectIssuanceStatus == 1)
            {
                pi.TableName += " LEFT JOIN T_RP_ReportIssuance_Apply apply ON a.reportID=apply.ReportID  AND a.ZRCode = apply.ZRCode AND a.FC=apply.FC AND apply.IsDel=0 AND ISNULL(a.AgeDay,'')=ISNULL(apply.AgeDay,'')";
                pi.Where += " AND (p.IsReportIssuance=1 OR ISNULL(apply.status,0)=2)";
            }
            else if (projectIssuanceStatus == 2) {
                pi.TableName += " LEFT JOIN T_RP_ReportIssuance_Apply apply ON a.reportID=apply.ReportID  AND a.ZRCode = apply.ZRCode AND a.FC=apply.FC AND apply.IsDel=0 AND ISNULL(a.AgeDay,'')=ISNULL(apply.AgeDay,'')";
                // A report with no project match has a NULL IsReportIssuance, and NULL fails <>1,
                // so such rows never appear under status 2.
                pi.Where += " AND (p.IsReportIssuance<>1 AND ISNULL(apply.status,0)<>2)";
            }
            // The caller's text is appended with no connector, so it must begin with its own " AND
            // ...". GetPageInfo5, by contrast, supplies " and " itself.
            pi.Where +=  where.ToString();

            return pi;
        }

         
        /// <summary>
        ///  报告发放台帐-- 社会试验室
        /// </summary>
        /// <param name="whereReceivedDateTime">领取时间</param>
        public PageInfo GetPageInfo5(List<string> listZrCode, string where, string fc, string whereReceivedDateTime)
        {
            //如果有地方分权限，这里分权限
            string tempTable = listZrCode.ZRCodesToInnerTable("a");

            PageInfo pi = new PageInfo();
            pi.IsGroupBy = true;
            pi.OrderByFields = " ORDER BY 领取时间 desc";
            // d is the T_CK_ReportPrint join below. That join takes every matching 报告 print, so
            // each print row yields its own result row.
            pi.JoinSelectOrderByFields = "ORDER BY d.PrintDate desc";
            pi.SelectFieldsForHeadText = "ZRCode,TrustID 委托编号,ReportID 报告编号,Days 龄期,TrustDate 委托日期,TrustDepartmentName 委托单位,委托人,ProjectName 工程名称,ConstructDepartmentName 施工单位,JZDep 见证单位,CheckItems 检测参数,ReportPrintCount 打印份数,Amount 折后费用,AmountOriginal 费用,IsPaid 是否支付,IsReceived 报告领取状态,报告发放,领取人,领取时间 领取日期,经办人,备注";
            pi.SelectFields = "  a.ZRCode,a.TrustID,a.ReportID,a.Days,b.TrustDate,b.TrustDepartmentName,b.委托人,b.ProjectName,b.ConstructDepartmentName,b.JZDep,b.CheckItems,d.ReportPrintCount,b.Amount,b.AmountOriginal,b.IsPaid,e.IsReceived,b.报告发放,e.领取人,e.领取时间,e.经办人,e.备注";
            // whereReceivedDateTime follows e.Days=a.Days directly, so it becomes part of the ON
            // clause of the receipt join. It narrows which receipt columns are filled but never
            // removes report rows, and it must start with its own " AND".
            pi.TableName = "T_RP_TrustReportData a LEFT JOIN T_CK_CheckCommonInfo b ON a.TrustID = b.TrustID AND a.ZRCode = b.ZRCode AND a.ReportType = '报告' AND a.FC=b.FC LEFT JOIN T_CK_ReportPrint d ON a.TrustID = d.TrustID AND a.ZRCode = d.ZRCode AND a.FC = d.FC AND d.PrintType='报告' LEFT JOIN T_CK_ReportReceived e ON a.TrustID = e.TrustID AND e.ZRCode = a.ZRCode AND e.FC = a.FC  AND e.Days=a.Days" + whereReceivedDateTime + tempTable;

            // Both {0} slots receive the same escaped fc.
            pi.Where = string.Format(" where a.IsDel=0 and a.FC='{0}' AND b.FC='{0}'", EscapeSql(fc));
            if (!string.IsNullOrEmpty(where))
            {
                // Unlike GetPageInfo, a bare condition is expected here and " and " is added for
                // it.
                pi.Where += " and " + where;
            }
            return pi;
        }

        /// <summary>
        ///   总台账 旧数据
        /// </summary>
        /// <param name="whereReceivedDateTime">领取时间</param>
        public PageInfo GetPageInfo2(List<string> listZrCode, string where, string fc, string whereReceivedDateTime)
        {
            //如果有地方分权限，这里分权限
            string tempTable = listZrCode.ZRCodesToInnerTable("T_CK_CheckCommonInfo");

            PageInfo pi = new PageInfo();
            pi.IsGroupBy = true;
            pi.OrderByFields = " ORDER BY 领取时间 desc";
            pi.JoinSelectOrderByFields = "ORDER BY d.PrintDate desc";

            pi.SelectFieldsForHeadText = "ZRCode,TrustID 委托编号,ReportID 报告编号,Days 龄期,TrustDate 委托日期,TrustDepartmentName 委托单位,委托人,ProjectName 工程名称,ConstructDepartmentName 施工单位,JZDep 见证单位,CheckItems 检测参数,CheckDateStart 试验日期,ReportPrintCount 打印份数,Amount 折后费用,AmountOriginal 费用,IsPaid 是否支付,IsReceived 报告领取状态,报告发放,领取人,领取时间 领取日期,经办人,备注,ReportDate 报告日期";
            // getCheckFiled adds a trailing ReportDate column whose source column is chosen by
            // a.Days.
            pi.SelectFields = "  a.ZRCode,a.TrustID,a.ReportID,a.Days,b.TrustDate,b.TrustDepartmentName,b.委托人,b.ProjectName,b.ConstructDepartmentName,b.JZDep,b.CheckItems,c.CheckDateStart,d.ReportPrintCount,b.Amount,b.AmountOriginal,b.IsPaid,e.IsReceived,b.报告发放,e.领取人,e.领取时间,e.经办人,e.备注" + getCheckFiled("ReportDate");
            // c is joined on SampleGuid alone, and its FC is tested in the WHERE below.
            // whereReceivedDateTime again lands in the ON clause of the e join.
            pi.TableName = "T_RP_TrustReportData a LEFT JOIN T_CK_CheckCommonInfo b ON a.TrustID = b.TrustID AND a.ZRCode = b.ZRCode AND a.ReportType = '报告' AND a.FC=b.FC LEFT JOIN T_CK_CheckFlowInfo c  ON c.SampleGuid = b.SampleGuid LEFT JOIN T_CK_ReportPrint d ON a.TrustID = d.TrustID AND a.ZRCode = d.ZRCode AND a.FC = d.FC AND d.PrintType='报告' LEFT JOIN T_CK_ReportReceived e ON a.TrustID = e.TrustID AND e.ZRCode = a.ZRCode AND e.FC = a.FC  AND e.Days=a.Days" + whereReceivedDateTime;

            // Testing c.FC in the WHERE rejects rows where the c LEFT JOIN found nothing, so
            // reports without flow info are dropped.
            pi.Where = string.Format(" where a.IsDel=0 and b.IsDel=0 and a.FC='{0}' AND b.FC='{0}' AND c.FC='{0}'  ", EscapeSql(fc));
            // The escaped codes are joined with "','" inside one pair of quotes. For example,
            // ["A","B"] gives IN ('A','B'), and an empty list gives IN (''), which matches only
            // empty codes.
            pi.Where += string.Format(" and a.ZRCode IN ('{0}')", string.Join("','", listZrCode.Select(x => EscapeSql(x))));
            if (!string.IsNullOrEmpty(where))
            {
                pi.Where += " and " + where;
            }

            return pi;
        }
        /// <summary>
        ///   总台账
        /// </summary>
        /// <param name="receivedTime">领取时间</param>
        public PageInfo GetPageInfo3(List<string> listZrCode, string where, string fc, string receivedTime)
        {
            string tempTable = listZrCode.ZRCodesToInnerTable("T_CK_CheckCommonInfo");

            PageInfo pi = new PageInfo();
            pi.IsGroupBy = true;
            // CreateTime is the max(printdate) alias defined in the select list.
            pi.OrderByFields = " ORDER BY CreateTime desc";
            pi.JoinSelectOrderByFields = "ORDER BY max(a.printdate) desc";
            pi.SelectFieldsForHeadText = "ZRCode, TrustID 委托编号,TrustDate 委托日期,TrustDepartmentName 委托单位,委托人,ProjectName 工程名称,ConstructDepartmentName 施工单位,SampleID 样品编号, ReportID 报告编号,JZDep 见证单位,dd 龄期,CheckItems 检测项目,CheckDateStart 试验日期,ReportPrintCount 打印份数,IsReceived 报告领取状态,Amount 折后费用,AmountOriginal 费用,IsPaid 是否支付,报告发放,领取人,领取时间,经办人,CreateTime,备注,ReportDate 报告日期";

            // Every column outside the GROUP BY is wrapped in max(). IsReceived and IsPaid appear
            // bare inside their CASE, which is why they are grouped. IsPaid=0 gives 未支付, and any
            // other value, including NULL, gives 已支付.
            pi.SelectFields = "  max(b.TrustID)as TrustID, max(b.ZRCode) as ZRCode,a.days dd, max(TrustDate) as TrustDate,max(委托人) as 委托人, max(b.TrustDepartmentName) as TrustDepartmentName, max(b.ConstructDepartmentName) as ConstructDepartmentName, max(ProjectName) as ProjectName,max(b.SampleID) as SampleID, max(b.ReportID) as ReportID,  max(b.JZDep) as JZDep,max(CheckItems) as CheckItems,max(c.CheckDateStart) as CheckDateStart, max(ReportPrintCount) as ReportPrintCount,CASE WHEN  IsReceived = 1 THEN '已领取' ELSE '待领取' end  IsReceived, max(Amount) as Amount, max(AmountOriginal) as AmountOriginal, CASE WHEN  IsPaid = 0 THEN '未支付' ELSE '已支付' end  IsPaid, max(报告发放) as 报告发放, max(领取人) as 领取人, max(领取时间) as 领取时间,  max(经办人) as 经办人, max(printdate) as CreateTime,max(备注) as 备注 " + getCheckFiled("ReportDate", true);

            // b is joined by a comma, with its conditions in the WHERE. receivedTime is placed
            // after FROM T_CK_ReportReceived inside the derived table d, so it must be a complete
            // WHERE clause or empty. c is joined to a only on zrcode here, and the sample match is
            // made in the WHERE.
            pi.TableName = "  T_CK_CheckCommonInfo b ,T_CK_ReportPrint a left join  T_CK_CheckFlowInfo c on a.zrcode=c.zrcode   left outer join ( select ZrCode,ReportID,TrustID,SampleID,IsReceived,IsDel,领取人,领取时间,FC,days,经办人,备注 from T_CK_ReportReceived " + receivedTime + ") d on c.ZRCode=d.ZRCode  and a.trustid=d.trustid   and a.days=d.days and d.fc=a.fc";

            pi.Where = string.Format(" where c.IsDel=0 and b.IsDel=0 and b.TrustID=a.TrustID and c.sampleid=b.sampleid  AND a.FC='{0}' AND b.FC='{0}' AND c.FC='{0}'  ", EscapeSql(fc));

            pi.Where += string.Format(" and a.ZRCode IN ('{0}')", string.Join("','", listZrCode.Select(x => EscapeSql(x))));
            if (!string.IsNullOrEmpty(where))
            {
                pi.Where += " and " + where;
            }
            // GROUP BY goes at the end of Where, after the caller's condition, so that condition
            // must not carry its own GROUP BY or ORDER BY. A trust whose rows differ in
            // IsReceived, IsPaid or days yields one row per combination.
            pi.Where += " GROUP by b.TrustID,IsReceived,IsPaid,a.days";


            return pi;
        }

        /// <summary>
        /// Returns a fragment that begins with a comma, meant to be appended to an existing select
        /// list. It maps each age in ApplicationData.SystemUsingAgeDay to the column named field
        /// plus that age, and uses the plain field column otherwise. For example, an age "7" gives
        /// " when '7' then b.ReportDate7" and the fallback gives "else b.ReportDate end
        /// ReportDate". With max=true each column becomes max(b.…).
        /// </summary>
        private string getCheckFiled(string field, bool max = false)
        {
            // In a grouped query every column is taken as max(b.column).
            string column = max ? "max(b.{0})" : "b.{0}";
            StringBuilder sb = new StringBuilder();
            sb.Append(" ,Case a.Days ");
            // If SystemUsingAgeDay is empty, the CASE has only its else branch and always yields
            // the plain column.
            foreach (string str in ApplicationData.SystemUsingAgeDay)
            {
                sb.Append(string.Format(" when '{0}' then ", str) + string.Format(column, field + str));
            }
            sb.Append("  else  " + string.Format(column, field) + string.Format(" end {0} ", field));
            return sb.ToString();
        }


        /// <summary>
        /// Adds a 折后价 column filled from Trust.GetTrustAmount and keeps one row per 委托编号.
        /// </summary>
        public void AppendAmount(DataTable dt)
        {
            if (dt.NotHasRows())
                return;
            if (!dt.Columns.Contains("委托编号"))
                return;
            // An existing 折后价 column means the table was already processed, so a second call
            // changes nothing.
            if (dt.Columns.Contains("折后价"))
                return;
            dt.Columns.Add("折后价", typeof(decimal));
            // The distinct IDs are fetched in one call rather than per row.
            string[] trustIDs = dt.AsEnumerable().Select(x => x["委托编号"].ToString()).Distinct().ToArray();
            var dic = BRARITOR.Sample.Helpers.Trust.GetTrustAmount(trustIDs, ApplicationData.FC1);
            Dictionary<string, bool> seenTrustIDs = new Dictionary<string, bool>();
            // The loop runs backwards, so RemoveAt shifts only rows already visited. The last row
            // of each trust ID is kept and earlier ones are removed; for example, rows [T1, T2,
            // T1] keep indexes 2 and 1 and drop index 0.
            for (int i = dt.Rows.Count - 1; i > -1; i--) {
                if (seenTrustIDs.ContainsKey(dt.Rows[i]["委托编号"].ToString()))
                {
                    dt.Rows.RemoveAt(i);

                }
                else {
                    if (dic.ContainsKey(dt.Rows[i]["委托编号"].ToString()))
                    {
                        dt.Rows[i]["折后价"] = dic[dt.Rows[i]["委托编号"].ToString()];
                    }
                    else
                    {
                        // Trust IDs absent from the amount dictionary get 0.
                        dt.Rows[i]["折后价"] = 0.0;
                    }
                    seenTrustIDs.Add(dt.Rows[i]["委托编号"].ToString(),true);
                }


            }

        }

        /// <summary>
        /// 已试验完成，才需要传递到领取界面
        /// </summary>
        public List<string> GetNeedShowZrCodes(string fc)
        {
            // Selects codes that have a 报告 row in T_RP_TrustReportData linked to non-deleted
            // common info by ReportID and FC.
            string strSql = string.Format(@"SELECT distinct t2.ZRCode from T_RP_TrustReportData t1,T_CK_CheckCommonInfo t2
                where t1.ReportId=t2.ReportID AND t1.ReportType='报告' AND t1.FC=t2.FC AND t1.FC='{0}'
                AND t1.IsDel=0 and t2.IsDel=0 ", EscapeSql(fc));
            DataTable dt = SQLObbeVik.QueryTable(strSql);
            // Returns an empty list, never null, when nothing matches.
            if (dt == null || dt.Rows.Count == 0)
            {
                return new List<string>();
            }

            List<string> result = new List<string>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The query returns ZRCode while the lookup uses "ZrCode". DataTable column lookup
                // by name falls back to a case-insensitive match, so this resolves.
                result.Add(dt.Rows[i]["ZrCode"].ToString());
            }
            return result;
        }
        public List<string> GetNeedShowZrCodesToReportReceive(string fc)
        {
            // Any 报告 print row counts here, with no BackState or IsDel test.
            string strSql = "SELECT DISTINCT ZRCode FROM T_CK_ReportPrint WHERE PrintType='报告' AND FC='{0}'";
            DataTable dt = SQLObbeVik.QueryTable(string.Format(strSql,EscapeSql(fc)));
            if (dt == null || dt.Rows.Count == 0)
            {
                return new List<string>();
            }

            List<string> result = new List<string>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                result.Add(dt.Rows[i]["ZrCode"].ToString());
            }
            return result;
        }
        /// <summary>
        /// 通过委托编号查样品id
        /// </summary>
        public List<string> GetSampleIdByTrustId(string TrustId, string fc)
        {
            string strSql = string.
                Format("select SampleId from T_CK_CheckCommonInfo where TrustID='{0}' and IsDel=0 AND FC='{1}' order by SampleId ", EscapeSql(TrustId), EscapeSql(fc));
            DataTable dt = SQLObbeVik.QueryTable(strSql);
            List<string> SampleIdList = new List<string>();
            if (dt == null || dt.Rows.Count == 0)
            {
                // Unlike the two methods above, an empty result returns null, so callers must
                // check for null.
                return null;
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SampleIdList.Add(dt.Rows[i]["SampleId"].ToString());
            }
            return SampleIdList;
        }

        /// <summary>
        /// 报告是否收取
        /// </summary>
        public bool IsReportReceived(string reportID, string days, string fc)
        {
            // A blank days matches receipt rows whose days is NULL or empty; otherwise days must
            // match exactly.
            string strSql = string.Format(@"select  top 1 *  from T_CK_ReportReceived where  IsDel=0  AND IsReceived=1 AND ReportID='{0}' AND  FC='{1}' {2}", 
                EscapeSql(reportID), 
                EscapeSql(fc),
                (string.IsNullOrEmpty(days))? "AND (days IS NULL OR days='')" : string.Format("AND days='{0}'", EscapeSql(days)));
            object o = SQLObbeVik.GetSingle(strSql);
            // Any non-null result with non-empty text counts as received.
            if (o != null && o.ToString().Length > 0)
                return true;
            return false;
        }

        /// <summary>
        /// 通过报告编号和龄期查主要信息
        /// </summary>
        public Tuple<string, ItemReportReceive> GetItemReportReceive(string reportid, string days, string fc)
        {
            // With no days, only rows whose CurrentFlow is NULL or empty pass, and that includes
            // rows the LEFT JOIN left unmatched. With days, AllFlow must contain days as a
            // substring, tested with CHARINDEX.
            string sql = string.Format(@"select T_CK_CheckCommonInfo.ZrCode,T_CK_CheckCommonInfo.TrustID,T_CK_CheckCommonInfo.ReportID,T_CK_CheckCommonInfo.ConstructDepartmentName,T_CK_CheckCommonInfo.委托人,T_CK_CheckCommonInfo.ProjectGuid,T_CK_CheckCommonInfo.ProjectName, T_CK_CheckFlowInfo.CurrentFlow ,T_CK_CheckFlowInfo.CurrentStep From dbo.T_CK_CheckCommonInfo 
                            left join T_CK_CheckFlowInfo on T_CK_CheckCommonInfo.SampleGuid=T_CK_CheckFlowInfo.SampleGuid
                            and T_CK_CheckCommonInfo.SampleID=T_CK_CheckFlowInfo.SampleID
                            and T_CK_CheckCommonInfo.IsDel=T_CK_CheckFlowInfo.IsDel 
                            and T_CK_CheckCommonInfo.ZRCode=T_CK_CheckFlowInfo.ZrCode 
                            and T_CK_CheckCommonInfo.FC=T_CK_CheckFlowInfo.FC
                            where  T_CK_CheckCommonInfo.IsDel=0  
                            and T_CK_CheckCommonInfo.ReportID='{0}'
                            and T_CK_CheckCommonInfo.FC='{1}' {2}",
                    EscapeSql(reportid),
                    EscapeSql(fc),
                    (string.IsNullOrEmpty(days)) ? " and ISNULL(T_CK_CheckFlowInfo.CurrentFlow,'')=''" : string.Format(" and CHARINDEX('{0}', T_CK_CheckFlowInfo.AllFlow,0)>0", EscapeSql(days)));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            // null means no match. A 数据异常 message with a null item means more than one match. A
            // null message means success.
            if (dt == null || dt.Rows.Count == 0)
                return null;
            else {
                if (dt.Rows.Count > 1)
                    return new Tuple<string, ItemReportReceive>("数据异常", null);
                ItemReportReceive item = new ItemReportReceive();
                item.ZrCode = dt.Rows[0]["ZrCode"].ToString();
                item.TrustID= dt.Rows[0]["TrustID"].ToString();
                item.ReportID = dt.Rows[0]["ReportID"].ToString();
                // 委托单位 is filled from ConstructDepartmentName, not from a 委托单位 column.
                item.委托单位 = dt.Rows[0]["ConstructDepartmentName"].ToString();
                item.委托人 = dt.Rows[0]["委托人"].ToString();
                // AgeDay echoes the days argument rather than a database value.
                item.AgeDay = days;
                item.ProjectGuid = dt.Rows[0]["ProjectGuid"].ToString();
                item.ProjectName= dt.Rows[0]["ProjectName"].ToString();
                return new Tuple<string, ItemReportReceive>(null, item);
            }
        }


        /// <summary>
        /// 通过文本获取，报告编号和龄期
        /// </summary>
        /// <param name="text">可能是纯报告编号，也可能是手机获取的url</param>
        public Tuple<string, string> GetReportIDAndAge(string text, string fc)
        {
            // Both values start empty, so http text in neither recognised form returns two empty
            // strings.
            string reportid = string.Empty;
            string ageDay = string.Empty;
            if (text.StartsWith("http"))
            {
                // The fixed prefix is stripped and the rest is decrypted by
                // ReportReceiveQRCodeDecrypt into '|'-separated fields.
                if (text.StartsWith("http://qrcode.example:83?"))
                {
                    IDecryptForQRCode idecrypt = new ReportReceiveQRCodeDecrypt();
                    text = text.Replace("http://qrcode.example:83?", "");
                    string result = idecrypt.DecryptCode(text);
                    string[] items = result.Split('|');
                    // With seven fields the report ID is field 1 and the age is looked up. With
                    // eight fields the age is field 7, and "0d" is turned into an empty age. Any
                    // other count leaves both values empty.
                    if (items.Length == 7)
                    {
                        reportid = items[1].ToString();
                        ageDay = GetReportAge(reportid, fc);
                    }
                    else if (items.Length == 8)
                    {
                        reportid = items[1].ToString();
                        ageDay = items[7].ToString();
                        if (ageDay == "0d")
                            ageDay = "";
                    }
                }
                else if (text.Contains("Home/QRCode?"))
                {
                    // The query string after the first '?' is split on '&' and is not URL-decoded.
                    string[] items = text.Substring(text.IndexOf('?') + 1).Split('&');
                    if(items.HasItem())
                    {
                        foreach(var item in items)
                        {
                            if(item.StartsWith("reportid="))
                            {
                                reportid = item.Replace("reportid=","");
                            }
                            else if(item.StartsWith("ageday="))
                            {
                                ageDay = item.Replace("ageday=", "");
                                // The loop stops at ageday, so reportid must come first.
                                // "reportid=R1&ageday=7d" gives ("R1","7d"), while
                                // "ageday=7d&reportid=R1" gives ("","7d").
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // Text not starting with "http" is taken as a bare report ID.
                reportid = text;
                ageDay = GetReportAge(reportid, fc);
            }
            return new Tuple<string, string>(reportid, ageDay);
        }

        /// <summary>
        /// 借用委托首次流转查询龄期的方法
        /// </summary>
        public string GetReportAge(string reportid, string fc)
        {
            // Returns CurrentFlow as the age. Testing the flow table in the WHERE makes the outer
            // join act as an inner one. TOP 1 has no ORDER BY, so when several flows match, which
            // one is returned is not fixed.
            string sql = string.Format(@"select top 1 T_CK_CheckFlowInfo.CurrentFlow  From dbo.T_CK_CheckCommonInfo  
                            left outer join T_CK_CheckFlowInfo on T_CK_CheckCommonInfo.SampleID=T_CK_CheckFlowInfo.SampleID
                            where  T_CK_CheckCommonInfo.IsDel=0  
                            and T_CK_CheckCommonInfo.IsDel=T_CK_CheckFlowInfo.IsDel 
                            and T_CK_CheckCommonInfo.ZRCode=T_CK_CheckFlowInfo.ZrCode 
                            and T_CK_CheckCommonInfo.FC=T_CK_CheckFlowInfo.FC
                            and T_CK_CheckCommonInfo.ReportID='{0}'
                            and T_CK_CheckCommonInfo.FC='{1}'", EscapeSql(reportid), EscapeSql(fc));
            object o = SQLObbeVik.GetSingle(sql);
            if (o != null && o.ToString().Length > 0)
                return o.ToString();
            return string.Empty;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' literal; for example a'b
        /// becomes a''b. null passes through, and string.Format renders it as empty.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }


}

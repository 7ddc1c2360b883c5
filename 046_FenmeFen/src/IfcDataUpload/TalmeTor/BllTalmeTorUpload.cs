/*
 * Builds paging descriptors and batch SQL updates for four upload-tracking lists: report data
 * joined with its status rows, automatic data joined with check info, line data, and filling data
 * in T_HM_UploadData. Each GetPageInfo method fills a PageInfo with the table text, select list,
 * header aliases and two order strings, then stores the caller's where text. A caller builds a
 * where clause, gets the PageInfo and passes it on for paging. Each Update method turns a list of
 * IDs into one UPDATE per ID, sends the whole list to SQLObbeVik.ExecuteSqlTran in one call, and
 * returns true when the count it gets back is positive.
 */
namespace FenmeFen.IfcDataUpload.TalmeTor
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using static ZrApplicationMap.ApplicationData;
    using BRARITOR.Base.CommonFunctions;
    using ZR.Runtime;
    using BRARITOR.SystemExtendFunction;
    using BRARITOR.Model;
    using ZrDbComponent;
    using ZrCheckClassSetting;

    public class BllTalmeTorUpload
    {
        /// <summary>
        /// Doubles each single quote so a value stays inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil, and null passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public PageInfo GetPageInfo(StringBuilder where ,List<string> nodeCodes)
        {
            PageInfo pageInfo = new PageInfo();

            // The two order strings name the same column, once bare and once with the a. alias, so
            // both must be changed together when the sort changes.
            pageInfo.OrderByFields = " ORDER BY delegateId desc";
            pageInfo.JoinSelectOrderByFields = " ORDER BY a.delegateId desc";
            pageInfo.TableName = "T_IFC_ReportDataStatus b INNER JOIN T_IFC_FJReportData a ON a.DataId=b.DataId AND a.IsDel=b.IsDel";
            pageInfo.SelectFields = $"a.DataId,b.RowID,a.nodeName,a.delegateId,a.reportId,a.projectName,a.reportDate,a.trialDays,a.trialDaysReport,a.delegateDate,a.resultName,a.checkUnitName,a.ApproveDate,a.CreateDateTime,b.TalmeTorStatus,b.TalmeTorUploadDateTime";
            // DataId and RowID keep their own names; every other column is renamed to the display
            // title shown as the grid header.
            pageInfo.SelectFieldsForHeadText = $"DataId,RowID,nodeName as 检测项目,delegateId as 委托编号,reportId as 报告编号,projectName as 工程名称,ApproveDate AS 批准日期,reportDate as 报告日期,trialDays as 报告龄期,trialDaysReport as 上传龄期,delegateDate as 委托日期,resultName as 报告结论,checkUnitName as 委托单位,TalmeTorStatus as 上传状态,TalmeTorUploadDateTime as 上传时间,CreateDateTime as 创建时间";
            // When HasItem is false, no node filter is added and every node is listed. The
            // appended text starts with " AND", so the caller's where text must already hold a
            // condition that this one can follow.
            if (nodeCodes.HasItem())
            {
                // A single code is appended to the caller's own where builder, so the
                // StringBuilder passed in is changed as well as copied into pageInfo.Where.
                if (nodeCodes.Count == 1)
                {
                    where.AppendFormat(" AND a.NodeCode='{0}'", EscapeSql(nodeCodes[0]));
                }
                else
                {//多项目代码
                    // Several codes become a join to an inline list instead. For codes X and Y the
                    // appended text is " INNER JOIN(SELECT * FROM (SELECT 'X' AS code UNION ALL
                    // SELECT 'Y' AS code) codes ) codes ON a.nodeCode=codes.code". UNION ALL keeps
                    // repeats, so a code passed twice returns its rows twice.
                    var sqlCode = new StringBuilder();
                    sqlCode.Append(" INNER JOIN(SELECT * FROM (")//select nodecode
                        //第一条
                        .AppendFormat("SELECT '{0}' AS code", EscapeSql(nodeCodes[0]));
                    //多个union
                    for (int i = 1; i < nodeCodes.Count; i++)
                    {
                        sqlCode.Append(" UNION ALL")
                               .AppendFormat(" SELECT '{0}' AS code", EscapeSql(nodeCodes[i]));
                    }
                    sqlCode.Append(") codes ) codes ON a.nodeCode=codes.code");
                    pageInfo.TableName += sqlCode.ToString();
                }
            }
            // This is copied after the node filter is appended, so a single-code condition is
            // included in Where.
            pageInfo.Where = where.ToString();
            return pageInfo;
        }


        /// <summary>
        /// When isResset is true, TalmeTorStatus goes back to 0. When it is false, IsDel=1 is set,
        /// and the row drops out of GetPageInfo because its join matches IsDel on both tables.
        /// Either way TalmeTorLastMessage records the action.
        /// </summary>
        public bool UpdateData(List<long> rowIds, bool isResset)
        {
            var sqlList = new List<string>();
            // The stamp is the current time as eight date digits, a space and six time digits,
            // followed directly by the escaped current user name. It is appended after the action
            // word in the message.
            string MarkStr = DateTime.Now.ToString("yyyyMMdd HHmmss") + EscapeSql(CurrentUserName);
            string editStr = isResset ? $"TalmeTorStatus=0,TalmeTorLastMessage='重置状态{MarkStr}'" : $"IsDel=1,TalmeTorLastMessage='删除{MarkStr}'";
            foreach (var rowId in rowIds)
            {
                // RowID values are longs, so they need no escaping even though they are written as
                // quoted literals.
                sqlList.Add($"UPDATE T_IFC_ReportDataStatus SET {editStr} WHERE RowID='{rowId}'");
            }

            // All statements go in one ExecuteSqlTran call; the boolean result only says whether
            // the returned count is above zero.
            int r = SQLObbeVik.ExecuteSqlTran(sqlList);
            return r > 0;
        }

        /// <summary>
        /// Same shape as GetPageInfo, but over automatic data: check info joined to the user
        /// project tree and to T_IFC_TalmeTorAutoData on SampleID, FC and IsDel, and filtered on
        /// T1.ZrCode.
        /// </summary>
        public PageInfo GetPageInfo_Auto(StringBuilder where, List<string> nodeCodes)
        {
            PageInfo pageInfo = new PageInfo();

            pageInfo.OrderByFields = " ORDER BY TrustID desc";
            pageInfo.JoinSelectOrderByFields = " ORDER BY T1.TrustID desc";
            pageInfo.TableName = "T_CK_CheckCommonInfo T1 INNER JOIN T_BASE_JCTreeForUser T2 ON T1.ZRCode=T2.ZRCode AND T1.FC=T2.FC AND T1.IsDel=T2.IsDel INNER JOIN T_IFC_TalmeTorAutoData T3 ON T1.SampleID=T3.SampleID AND T1.FC=T3.FC AND T1.IsDel=T3.IsDel";
            // The display name uses T2.CustomName unless it is null or empty, in which case it
            // falls back to T2.Name.
            pageInfo.SelectFields = $"CASE WHEN ISNULL(T2.CustomName,'')='' THEN T2.Name ELSE T2.CustomName END ZrCodeName,T1.ProjectName,T1.TrustDepartmentName,T1.TrustID,T1.ReportID,T1.SampleID,T3.RowID,T3.trialDays,T3.TalmeTorStatus,T3.TalmeTorUploadDateTime,T3.CheckDate,T3.CreateDateTime";
            pageInfo.SelectFieldsForHeadText = $"ZrCodeName as 检测项目, ProjectName as 工程名称,TrustDepartmentName as 委托单位,TrustID as 委托编号,ReportID as 报告编号,SampleID AS 样品编号,RowID,trialDays as 报告龄期,TalmeTorStatus as 上传状态,TalmeTorUploadDateTime as 上传时间,CreateDateTime as 创建时间";
            if (nodeCodes.HasItem())
            {
                if (nodeCodes.Count == 1)
                {
                    where.AppendFormat(" AND T1.ZrCode='{0}'", EscapeSql(nodeCodes[0]));
                }
                else
                {//多项目代码
                    // Builds the same UNION ALL join as GetPageInfo, aliased ZrCodes and matched
                    // on T1.ZrCode.
                    var sqlCode = new StringBuilder();
                    sqlCode.Append(" INNER JOIN(SELECT * FROM (")//select nodecode
                        //第一条
                        .AppendFormat("SELECT '{0}' AS code", EscapeSql(nodeCodes[0]));
                    //多个union
                    for (int i = 1; i < nodeCodes.Count; i++)
                    {
                        sqlCode.Append(" UNION ALL")
                               .AppendFormat(" SELECT '{0}' AS code", EscapeSql(nodeCodes[i]));
                    }
                    sqlCode.Append(") ZrCodes ) ZrCodes ON T1.ZrCode=ZrCodes.code");
                    pageInfo.TableName += sqlCode.ToString();
                }
            }
            pageInfo.Where = where.ToString();
            return pageInfo;
        }


        /// <summary>
        /// Unlike UpdateData, this writes no message: a reset only sets TalmeTorStatus=0 and a
        /// delete only sets IsDel=1.
        /// </summary>
        public bool UpdateData_Auto(List<long> rowIds, bool isResset)
        {
            var sqlList = new List<string>();
            string editStr = isResset ? $"TalmeTorStatus=0" : $"IsDel=1";
            foreach (var rowId in rowIds)
            {
                sqlList.Add($"UPDATE T_IFC_TalmeTorAutoData SET {editStr} WHERE RowID='{rowId}'");
            }

            int r = SQLObbeVik.ExecuteSqlTran(sqlList);
            return r > 0;
        }

        /// <summary>
        /// No project filter is applied here; the caller's where text is used as it is.
        /// </summary>
        public PageInfo GetPageInfo_AutoCheck(StringBuilder where)
        {
            PageInfo pageInfo = new PageInfo();

            pageInfo.OrderByFields = " ORDER BY CreateDateTime desc";
            pageInfo.JoinSelectOrderByFields = " ORDER BY T1.CreateDateTime desc";
            // The LEFT JOINs keep every T_LineData row even when no check info matches. T2.IsDel=0
            // sits in the join condition, so a deleted check record leaves the name and trust
            // columns null instead of dropping the line row.
            pageInfo.TableName = "T_LineData T1 LEFT JOIN T_CK_CheckCommonInfo T2 ON T1.SampleID=T2.SampleID AND T1.FC=T2.FC AND T2.IsDel=0  LEFT JOIN T_BASE_JCTreeForUser T3 ON T2.ZRCode=T3.ZRCode AND T2.FC=T3.FC AND T3.IsDel=T2.IsDel ";
            pageInfo.SelectFields = "T1.AutoID,CASE WHEN ISNULL(T3.CustomName,'')='' THEN T3.Name ELSE T3.CustomName END ZRCodeName,T2.TrustID,T1.SampleID,T1.SerialNo,T1.CreateDateTime,T1.TalmeTorStatus,T1.TalmeTorUploadDateTime";
            pageInfo.SelectFieldsForHeadText = $"AutoID,ZRCodeName as 检测项目,TrustID as 委托编号, SampleID as 样品编号,SerialNo as 序号,TalmeTorStatus as 上传状态,TalmeTorUploadDateTime as 上传时间,CreateDateTime as 试验日期";
            pageInfo.Where = where.ToString();
            return pageInfo;
        }


        /// <summary>
        /// The reset also clears TalmeTorUploadDateTime, so a reset row shows no upload time.
        /// </summary>
        public bool UpdateData_AutoCheck(List<string> autoIDs)
        {
            var sqlList = new List<string>();
            foreach (var id in autoIDs)
            {
                sqlList.Add($"UPDATE T_LineData SET TalmeTorStatus=0,TalmeTorUploadDateTime=NULL WHERE AutoID='{EscapeSql(id)}'");
            }

            int r = SQLObbeVik.ExecuteSqlTran(sqlList);
            return r > 0;
        }

        public PageInfo GetPageInfo_FillingData(StringBuilder where)
        {
            PageInfo pageInfo = new PageInfo();
            pageInfo.OrderByFields = " ORDER BY CreateDateTime desc";
            pageInfo.JoinSelectOrderByFields = " ORDER BY T1.CreateDateTime desc";
            // The inner joins drop any upload row that has no report matching on ReportID, AgeDay,
            // FC and IsDel, or no matching trust or tree entry.
            pageInfo.TableName = @"T_HM_UploadData T1 
INNER JOIN T_CK_TrustReportInfo T2 ON T1.ReportID=T2.ReportId AND T1.AgeDay=T2.AgeDay AND T1.FC=T2.FC AND T1.IsDel=T2.IsDel 
INNER JOIN T_CK_TrustCommonInfo T3 ON T2.TrustId=T3.TrustId  AND T2.FC=T3.FC AND T2.IsDel=T3.IsDel 
INNER JOIN T_BASE_JCTreeForUser T4 ON T3.ZRCode=T4.ZRCode  AND T3.FC=T4.FC AND T3.IsDel=T4.IsDel ";
            pageInfo.SelectFields = "T1.ZrCode,T1.DataId,T1.ReportID,T2.TrustID,T2.ApproveDate, T2.ReportDate,T1.AgeDay,T1.IsCanUpload,T1.CreateDateTime,T1.TalmeTorStatus,T1.TalmeTorUploadDateTime,T1.TalmeTorLastMessage,T3.ProjectName,CASE WHEN ISNULL(T4.CustomName,'')='' THEN T4.Name ELSE T4.CustomName END ZRCodeName,T1.HaiMaidetectionTestName";
            pageInfo.SelectFieldsForHeadText = $"ZrCode,DataId,ProjectName as 工程名称,TrustID as 委托编号,ReportID as 报告编号,AgeDay as 龄期,ApproveDate as 批准日期,ReportDate as 报告时间,IsCanUpload as 是否允许上传,ZRCodeName as 项目名称,HaiMaidetectionTestName as 设置项目名称,TalmeTorStatus as 上传状态,TalmeTorUploadDateTime as 上传时间,TalmeTorLastMessage as 上传日志,CreateDateTime as 创建时间";
            pageInfo.Where = where.ToString();
            return pageInfo;
        }

        /// <summary>
        /// Resets the status to 0 and clears the upload time for each given DataId.
        /// </summary>
        public bool UpdateData_NoAuto(List<string> dataIds)
        {
            var sqlList = new List<string>();
            foreach (var id in dataIds)
            {
                sqlList.Add($"UPDATE T_HM_UploadData SET TalmeTorStatus=0,TalmeTorUploadDateTime=NULL WHERE DataId='{EscapeSql(id)}'");
            }

            int r = SQLObbeVik.ExecuteSqlTran(sqlList);
            return r > 0;
        }

        /// <summary>
        /// Marks each row as allowed to upload and stamps LastModifyDateTime with the server clock.
        /// </summary>
        public bool UpdateData_SetCanUpload(List<string> dataIds)
        {
            var sqlList = new List<string>();
            foreach (var id in dataIds)
            {
                sqlList.Add($"UPDATE T_HM_UploadData SET IsCanUpload=1,LastModifyDateTime=GETDATE() WHERE DataId='{EscapeSql(id)}'");
            }

            int r = SQLObbeVik.ExecuteSqlTran(sqlList);
            return r > 0;
        }


        /// <summary>
        /// This is a soft delete: the rows stay in the table with IsDel=1.
        /// </summary>
        public bool UpdateData_Delete(List<string> dataIds)
        {
            var sqlList = new List<string>();
            foreach (var id in dataIds)
            {
                sqlList.Add($"UPDATE T_HM_UploadData SET IsDel=1 WHERE DataId='{EscapeSql(id)}'");
            }

            int r = SQLObbeVik.ExecuteSqlTran(sqlList);
            return r > 0;
        }

        /// <summary>
        /// Reads the first non-deleted T_CK_CheckClass row for the code and FC. TOP 1 has no ORDER
        /// BY, so when several rows match, any one of them may come back. Returns null when none
        /// matches.
        /// </summary>
        public ZrCheckClassSetting.T_CK_CheckClass GetT_CK_CheckClass_NonAuto(string ZrCode, string fc)
        {
            DataTable dt = SQLObbeVik.QueryTable($"SELECT TOP 1 HaiMaidetectionTestId,HaiMaidetectionTestParentId FROM T_CK_CheckClass WHERE IsDel=0 AND ZrCode='{EscapeSql(ZrCode)}' AND FC='{EscapeSql(fc)}'");

            DTOAutoMapper<ZrCheckClassSetting.T_CK_CheckClass> map = new DTOAutoMapper<ZrCheckClassSetting.T_CK_CheckClass>();
            var list = map.FillModel(dt);
            if (list != null && list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// Writes the given ids and name onto each row and sets TalmeTorStatus to 2; the {2} is an
        /// interpolated constant, so the SQL holds a bare 2.
        /// </summary>
        public bool UpdateData_SetHaiMaidetection(List<string> dataIds,string haiMaidetectionTestId,string haiMaidetectionTestParentId,string haiMaidetectionTestName)
        {
            var sqlList = new List<string>();
            foreach(var id in dataIds)
            {
                sqlList.Add($"UPDATE T_HM_UploadData SET HaiMaidetectionTestId='{EscapeSql(haiMaidetectionTestId)}',HaiMaidetectionTestParentId='{EscapeSql(haiMaidetectionTestParentId)}',HaiMaidetectionTestName='{EscapeSql(haiMaidetectionTestName)}',TalmeTorStatus={2} WHERE DataId='{EscapeSql(id)}'");
            }
            int r = SQLObbeVik.ExecuteSqlTran(sqlList);
            return r > 0;
        }
    }
}

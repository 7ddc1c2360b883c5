/*
 * Builds and runs the SQL behind a print-log query, with every query limited to one FC value
 * passed in. GetNeedShowZrCodes collects the ZRCodes of non-deleted report entries, and callers
 * can pass that list to GetPageInfo. GetPageInfo returns a paged-query description of
 * T_CK_ReportPrint rows, newest print first. The remaining methods fetch sample IDs for a trust,
 * load one print record, and update its remark. Every text value placed into SQL first goes
 * through SqlText.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using BRARITOR.Base.ZrLog;
using ZR.Runtime;

namespace FenmeFen.PrintLog
{
    /// <summary>
    /// 打印日志查询
    /// </summary>
    internal class BllQueryPrintLog : BllQueryBase
    {
        public enum PrintType
        {
            /// <summary>
            /// 全部
            /// </summary>
            All,

            /// <summary>
            /// 已打印
            /// </summary>
            IsPrinted,

            /// <summary>
            /// 未打印
            /// </summary>
            IsNotPrinted

        }

        /// <summary>
        /// 转义 SQL 字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside its quoted SQL literal, e.g.
            // O'Neil becomes O''Neil; a null value comes back as null.
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// 获取分页
        /// </summary>
        /// <param name="listZrCode"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public ZrDbComponent.PageInfo GetPageInfo(List<string> listZrCode, string where, string fc)
        {
            ZrDbComponent.PageInfo PInfoDK = new ZrDbComponent.PageInfo();
            PInfoDK.IsGroupBy = false;//不分组
            PInfoDK.OrderByFields = " ORDER BY PrintDate desc";//排序
            PInfoDK.JoinSelectOrderByFields = "ORDER BY PrintDate desc";//排序
            // The CASE maps BackState 1 to '是' and any other value, NULL included, to '否'.
            PInfoDK.SelectFields = "RowID,ZrCode,ReportID,TrustID,Days,ReportPrintCount,PrintPerson,PrintDate,PrintType,PrintTarget,CASE WHEN BackState=1 THEN '是' ELSE '否' END BackState,Remark ";//查询要返回的字段
            PInfoDK.SelectFieldsForHeadText = "RowID,ZRCode,TrustID 委托编号,ReportID 报告编号,Days 天数,ReportPrintCount 打印份数,PrintDate 打印日期,PrintPerson 打印人员,PrintType 打印类型,PrintTarget 打印目标,BackState 是否退回修改,Remark 备注";//查询要返回的字段列头含义
            PInfoDK.TableName = "T_CK_ReportPrint a";//表单
            // Rows are always limited to the given FC before any other condition is added.
            PInfoDK.Where = $"WHERE FC='{SqlText(fc)}'";

            // Each code is escaped and quoted, e.g. ["A1","B'2"] gives IN ('A1','B''2'). An empty
            // list gives IN (''), and a null list makes Select throw ArgumentNullException.
            PInfoDK.Where += $" and ZRCode IN ('{string.Join("','", listZrCode.Select(SqlText))}')";//列出要显示的报告委托

            if (!string.IsNullOrEmpty(where))
            {
                // The caller's text is appended after the IN clause with no connective added, so
                // it must begin with one such as AND.
                PInfoDK.Where = PInfoDK.Where + "  " + where;//条件
            }
            return PInfoDK;
        }

        /// <summary>
        /// 获取需要显示的样品原始编号
        /// </summary>
        /// <returns></returns>
        public List<string> GetNeedShowZrCodes(string fc)
        {
            // Keeps only distinct ZRCodes from entries whose ReportType is '报告', joined on
            // ReportID and FC, with both rows not deleted.
            string strSql = $@"SELECT distinct t2.ZRCode from T_RP_TrustReportData t1,T_CK_CheckCommonInfo t2
                where t1.ReportId=t2.ReportID AND t1.ReportType='报告' AND t1.FC=t2.FC AND t1.FC='{SqlText(fc)}' AND t1.IsDel=0 and t2.IsDel=0 ";
            DataTable dtQuery = SQLObbeVik.QueryTable(strSql);
            if (dtQuery == null || dtQuery.Rows.Count == 0)
            {
                // An empty list, not null, is returned when nothing matches.
                return new List<string>();
            }
            var tmplist = new List<string>();
            for (var i = 0; i < dtQuery.Rows.Count; i++)
            {
                tmplist.Add(dtQuery.Rows[i]["ZrCode"].ToString());
            }
            return tmplist;
        }

        /// <summary>
        /// 根据委托ID 获取样品列表
        /// </summary>
        /// <param name="TrustId"></param>
        /// <returns></returns>
        public List<string> GetSampleIdByTrustId(string TrustId, string fc)
        {
            // SampleId ordering makes the returned list ascending.
            string strSql = $"select SampleId from T_CK_CheckCommonInfo where TrustID='{SqlText(TrustId)}' and IsDel=0 AND FC='{SqlText(fc)}' order by SampleId ";
            DataTable dtQuery = SQLObbeVik.QueryTable(strSql);
            var tmplist = new List<string>();
            if (dtQuery == null || dtQuery.Rows.Count == 0)
            {
                // Unlike GetNeedShowZrCodes, no match yields null, so callers must check for null.
                return null;
            }
            for (var i = 0; i < dtQuery.Rows.Count; i++)
            {
                tmplist.Add(dtQuery.Rows[i]["SampleId"].ToString());
            }
            return tmplist;
        }


        /// <summary>
        /// 获取 T_CK_ReportPrint
        /// </summary>
        /// <param name="rowid"></param>
        /// <returns></returns>
        public T_CK_ReportPrint GetT_CK_ReportPrint(string rowid, string fc)
        {
            string strSql = $"SELECT * FROM T_CK_ReportPrint WHERE RowID='{SqlText(rowid)}' AND FC='{SqlText(fc)}'";
            DataTable dtQuery = SQLObbeVik.QueryTable(strSql);
            if (dtQuery == null || dtQuery.Rows.Count == 0)
                return null;
            else
                return new DTOAutoMapper<T_CK_ReportPrint>().FillModel(dtQuery.Rows[0]);
        }

        /// <summary>
        /// 更新备注说明
        /// </summary>
        /// <param name="rowid"></param>
        /// <param name="fc"></param>
        /// <param name="remark"></param>
        /// <returns></returns>
        public bool UpdateT_CK_ReportPrintRemark(string rowid, string fc, string remark)
        {
            string strSql = $"Update T_CK_ReportPrint  set Remark='{SqlText(remark)}' WHERE  RowID='{SqlText(rowid)}' AND FC='{SqlText(fc)}'";
            // Returns true when at least one row changed, and false when no row matches both RowID
            // and FC.
            return SQLObbeVik.ExecuteSql(strSql) > 0;
        }
    }
}

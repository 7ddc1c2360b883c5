/*
 * Builds the paged sample query and reads configured extra columns for one sample. GetPageInfo
 * returns a PageInfo that comma-joins common info, the user test tree and flow rows, outer-joins
 * confirmation rows, and for a single code may add a configured table and its columns.
 * GetNeedShowZrCodes supplies a code list, and GetSmpQueryReturnSet reads a caller-given column
 * list for one sample. Every query is narrowed to IsDel=0 and the given FC, and string values are
 * escaped by SqlValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using ZR.Runtime;
using ZrDbComponent;
using ObraTo.SmpStorage.InStorage.Query.Entity;

namespace ObraTo.SmpStorage.InStorage.Query.BLL
{
    /// <summary>
    /// 入库的查询业务
    /// </summary>
    class BLLInStorageSmpQuery
    {

        public PageInfo GetPageInfo(List<string> listZrCode, string where, string fc)
        {
            //样品页面ZrCode过滤
            string zrCodeValues = string.Format(@" and a.ZRCode IN ('{0}')", string.Join("','", listZrCode.Select(code => SqlValue(code))));

            PageInfo pageInfo = new PageInfo();

            // Both sort on SampleID descending, the second written with the a alias for the joined
            // query.
            pageInfo.OrderByFields = " ORDER BY SampleID desc";
            pageInfo.JoinSelectOrderByFields = " ORDER BY a.SampleID desc";

            // The outer join leaves d.isConfirm NULL for samples with no confirmation row, which
            // the CASE maps to 待确认 like any value other than '1'; Name falls back to b.Name when
            // CustomName is NULL or empty.
            pageInfo.SelectFields = @"a.ZrCode,a.TrustID, a.SampleID, a.ReportID, a.ProjectName, a.ProjectCode, a.TrustDate,case d.isConfirm when '1' then '已确认' else '待确认' end isConfirm,
                c.CurrentFlow ,c.CurrentStep ,c.AllFlow,CASE WHEN ISNULL(b.CustomName,'')='' THEN b.Name ELSE b.CustomName END Name,case c.IsInStorage when '1' then '已入库' else '未入库' end IsInStorage ";

            pageInfo.SelectFieldsForHeadText = @"Name 样品名称,TrustID 委托编号,SampleID 样品编号,ReportID 报告编号,ProjectName 工程名称,
                ProjectCode 工程代码,TrustDate 委托日期,CurrentFlow 当前天数,CurrentStep 当前阶段,AllFlow 经历天数,isConfirm 委托确认,IsInStorage 是否入库,ZrCode ";

            // Tables a, b and c are comma-joined and linked in Where; only T_CK_TrustConfirm is
            // outer-joined, so samples without a confirmation row still appear.
            pageInfo.TableName = "T_CK_CheckCommonInfo a,T_BASE_JCTreeForUser b,T_CK_CheckFlowInfo c left outer join T_CK_TrustConfirm d on c.sampleid=d.sampleid AND c.ZrCode=d.ZrCode AND c.FC=d.FC ";

            pageInfo.Where = string.Format(@" WHERE a.SampleID=c.SampleID AND a.ZrCode=b.ZrCode AND  b.ZrCode=c.ZrCode AND a.IsDel=0 AND b.IsDel=0 AND c.IsDel=0 AND a.FC=b.FC AND a.FC=c.FC AND a.FC='{0}' {1}" , SqlValue(fc),zrCodeValues);

            //预备查询条件
            if (!string.IsNullOrEmpty(where))
            {
                pageInfo.Where += " and " + where;
            }

            #region 自定义查询字段

            // Extra columns are added only when exactly one code is listed, since the
            // configuration is looked up for that one code.
            if (listZrCode.Count==1)
            {
                //自定义查询条件
                FenmeFenUserConfig.ColumnHeaders queryWhere = FenmeFenUserConfig.Helper.GetCustomQueryWhere(
                    listZrCode[0].ToString(), FenmeFenUserConfig.CustomQueryWhereClassify.样品.ToString(), fc);

                if (queryWhere != null)
                {
                    // queryWhere.TN is appended to the table list only if the text is not already
                    // there, then joined to a by SampleID and limited to its IsDel=0 rows.
                    if(!pageInfo.TableName.Contains(queryWhere.TN))
                        pageInfo.TableName += "," + queryWhere.TN;

                    pageInfo.Where += string.Format(" AND a.SampleID={0}.SampleID AND {0}.IsDel=0", queryWhere.TN);

                    // Each entry adds one column to SelectFields and its header to
                    // SelectFieldsForHeadText, keeping the two lists in step.
                    foreach (var ch in queryWhere.CHs)
                    {
                        pageInfo.SelectFields += "," + ch.CN;
                        pageInfo.SelectFieldsForHeadText += "," + ch.HT;
                    }
                }
            }

            #endregion

            return pageInfo;
        }

        public List<string> GetNeedShowZrCodes(string fc)
        {
            // Unlike BLLInStorage.GetNeedShowZrCodes, this joins only common info and flow rows,
            // on SampleID and FC, without the user tree; it returns null when nothing matches.
            string joint = string.Format(@"select DISTINCT t1.ZRCode from T_CK_CheckCommonInfo t1,T_CK_CheckFlowInfo t2 WHERE t1.SampleID=t2.SampleID and t1.IsDel=0 and t2.isdel=0 AND t1.FC=t2.FC AND t1.FC='{0}'", SqlValue(fc));
            DataTable dt = SQLObbeVik.QueryTable(joint);
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                List<string> listZrCode = new List<string>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    listZrCode.Add(dt.Rows[i]["ZrCode"].ToString());
                }

                return listZrCode;
            }
        }

        /// <summary>
        /// 根据自定义的字段，查询相关的数据值
        /// </summary>
        /// <param name="customSql"></param>
        /// <param name="tableName"></param>
        /// <param name="sampleId"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public DataTable GetSmpQueryReturnSet(string customSql, string tableName, string sampleId, string fc)
        {
            //去除最后一个逗号
            customSql = customSql.Remove(customSql.Length - 1, 1);

            // customSql must end with a comma, which the line above cuts off:
            // "SampleSpecies,OrderSum," becomes "SampleSpecies,OrderSum"; an empty string makes
            // Remove throw ArgumentOutOfRangeException.
            string joint = string.Format(@"select {0}  From {1} WHERE IsDel=0 AND Sampleid='{2}' AND FC='{3}'", customSql, tableName, SqlValue(sampleId), SqlValue(fc));

            return SQLObbeVik.QueryTable(joint);
        }

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        private static string SqlValue(string value)
        {
            // Same quote doubling as in BLLInStorage: each ' becomes '' and null stays null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

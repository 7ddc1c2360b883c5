/*
 * Builds SQL text for report templates, tag definitions, sample data and report numbers, and runs
 * it through SQLObbeVik. Values placed inside quoted literals pass through SqlText first. Sample
 * data comes back as a DataTable: its JSON custom fields are spread into string columns, and its
 * columns are renamed to the names the reports use. ProcessRealReportID can then stamp one report
 * number onto such a table. The template lookups return the stored template file bytes along with
 * the number of samples per page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ZR.Runtime;
using Newtonsoft.Json;
using BRARITOR.Model.Other;
using Aspose.Words;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Base.ZrLog;
namespace ZrReport
{
    public class BllReportBase
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. ab'c
        /// becomes ab''c; a null input returns null, which string interpolation renders as nothing.
        /// </summary>
        private static string SqlText(string value)
        {
            return value?.Replace("'", "''");
        }
        /// <summary>
        /// Reads how many samples one page of a Word report model holds; when the query yields null
        /// the method falls back to one sample per page.
        /// </summary>
        public static int GetPageSampleCount(string modelGuid,string fc)
        {
            string sql = $"select SampleCount from T_RP_ReportModel where ModelGuid='{SqlText(modelGuid)}' AND FC='{SqlText(fc)}'";
            object ob = SQLObbeVik.GetSingle(sql);
            if (ob == null) return 1;
            return Convert.ToInt32(ob);
        }
        /// <summary>
        /// Returns the active (Status=1), non-deleted tag rows of one model; each row says how one
        /// bookmark is filled, through columns such as TagName, TagType and GetField read in
        /// ReportRockWellImpl.
        /// </summary>
        public static DataTable GetTagByModelGuid(string modelGuid,string fc)
        {
            string sqlTag =
                  $"select * from T_RP_ReportDataModel where ModelGuid='{SqlText(modelGuid)}' and Status=1 and IsDel=0 AND FC='{SqlText(fc)}'";
            return SQLObbeVik.Query(sqlTag).Tables[0];
        }
        /// <summary>
        /// Loads the common check rows of a trust for one ZRCode and FC, left-joined to their
        /// project, and reshapes the columns before returning the same table.
        /// </summary>
        public static DataTable GetSampleDataByTrustNum(string trustNum, string fc, string zrcode)
        {

            string sqlData = "SELECT * FROM T_CUS_CheckCommonInfo a LEFT JOIN T_SYS_Project b ON a.ProjectGuid=b.ProjectGuid AND a.FC=b.FC AND a.IsDel=b.IsDel WHERE a.TrustNum='{0}' AND a.ZRCode='{1}' AND a.FC='{2}' AND a.IsDel=0";
            string sqlCommon = string.Format(sqlData, SqlText(trustNum), SqlText(zrcode), SqlText(fc));
            DataTable dtData = SQLObbeVik.QueryTableWithArrayByte(sqlCommon);
            // Only a table that has rows is reshaped; otherwise it is handed back unchanged.
            if (!Extend.NotHasRows(dtData))
            {
                for (int ii = 0; ii < dtData.Rows.Count; ii++)
                {
                    string CustomerFields = dtData.Rows[ii]["CustomerFields"].ToString();
                    if (Extend.IsNotBlank(CustomerFields))
                    {

                        // CustomerFields holds a JSON array of field name and value pairs for this
                        // row only.
                        List<CUS_CustomerField> field = JsonConvert.DeserializeObject<List<BRARITOR.Model.Other.CUS_CustomerField>>(CustomerFields);
                        if (Extend.HasItem(field))
                        {
                            foreach (CUS_CustomerField customerField in field)
                            {
                                // A column is created, typed as string, the first time any row
                                // names that field; rows without the field keep DBNull in it.
                                if (!dtData.Columns.Contains(customerField.FieldName)) dtData.Columns.Add(customerField.FieldName, typeof(string));
                                dtData.Rows[ii][customerField.FieldName] = customerField.Value;
                            }

                        }

                    }
                }
                // The raw JSON column is dropped once its contents have been spread into columns.
                if (dtData.Columns.Contains("CustomerFields")) dtData.Columns.Remove("CustomerFields");
                // Renames columns from web names to report names; a rename is skipped when the
                // target name already exists, because a DataTable cannot hold two columns of the
                // same name.
                foreach (KeyValuePair<string, string> kvs in ZrApplicationMap.Report.KVWebCommonInfoAndTBMCommonInfo)
                {
                    if (dtData.Columns.Contains(kvs.Key) && (!dtData.Columns.Contains(kvs.Value)))
                        dtData.Columns[kvs.Key].ColumnName = kvs.Value;

                }
                return dtData;
            }
            else
            {
                return dtData;
            }

        }
        /// <summary>
        /// Finds the newest report number for a trust, ZRCode, FC and age day and writes it into
        /// the ReportID column of every row; it does nothing for a null or empty table or one
        /// without that column.
        /// </summary>
        public static void ProcessRealReportID(string trustID, string zrCode, string ageDay, string fc, DataTable data)
        {
            if (null==data || data.Rows.Count == 0) return;
            if (!data.Columns.Contains("ReportID")) return;
            string sql = null;
            // A null ageDay is matched with IS NULL, since a comparison with = would never find
            // rows whose AgeDay is NULL.
            if (ageDay == null)
            {
                 sql = $"SELECT TOP 1 ReportID FROM T_CK_TrustReportInfo WHERE TrustID='{SqlText(trustID)}' AND ZRCode='{SqlText(zrCode)}' AND FC='{SqlText(fc)}' AND AgeDay IS NULL AND IsDel=0  ORDER BY RowID DESC"; 
            }
            else
            {
                 sql = $"SELECT TOP 1 ReportID FROM T_CK_TrustReportInfo WHERE TrustID='{SqlText(trustID)}' AND ZRCode='{SqlText(zrCode)}' AND FC='{SqlText(fc)}' AND AgeDay='{SqlText(ageDay)}' AND IsDel=0  ORDER BY RowID DESC"; 
            }
           
            string reportIDR = SQLObbeVik.GetSingle(sql).ObjectToString();
            // T_CK_ReportID is queried with the same filters only when T_CK_TrustReportInfo gave a
            // blank value.
            if (Extend.IsBlank(reportIDR))
            {
                if (ageDay == null)
                {
                    sql = $"SELECT TOP 1 ReportID FROM T_CK_ReportID WHERE TrustID='{SqlText(trustID)}' AND ZRCode='{SqlText(zrCode)}' AND FC='{SqlText(fc)}'  AND AgeDay IS NULL AND IsDel=0  ORDER BY RowID DESC";
                }
                else
                {
                    sql = $"SELECT TOP 1 ReportID FROM T_CK_ReportID WHERE TrustID='{SqlText(trustID)}' AND ZRCode='{SqlText(zrCode)}' AND FC='{SqlText(fc)}' AND AgeDay='{SqlText(ageDay)}' AND IsDel=0  ORDER BY RowID DESC";
                }

                 
                reportIDR = SQLObbeVik.GetSingle(sql).ObjectToString();
            }
            // When neither table yields a number, data is left untouched; otherwise every row gets
            // the same ReportID.
            if (Extend.IsNotBlank(reportIDR))
            {
                for (int ii = 0; ii < data.Rows.Count; ii++)
                {
                    data.Rows[ii]["ReportID"] = reportIDR;
                }
            }
        }
        /// <summary>
        /// Only builds query text for a sample. TableName is used as the FROM list, and tables
        /// holds the same table names in order.
        /// </summary>
        private static string getDataTableBySampleId(string TableName, List<string> tables, string SampleId, string fc)
        {
            string ssql = "";

            // tables[0] drives the query; every other table is tied to it on SampleId and FC and
            // filtered to isdel=0.
            if (tables.Count > 1)
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append(" where ");
                for (int ii = 1; ii < tables.Count; ii++)
                {
                    // T_CK_TrustConfirm gets no WHERE condition here; it is attached as a LEFT
                    // JOIN below instead.
                    if (tables[ii].Contains("T_CK_TrustConfirm"))
                    {
                        continue;
                    }
                    else
                        stringBuilder.Append(string.Format("{0}.SampleId={1}.SampleId AND {1}.isdel=0 AND {0}.FC={1}.FC AND ", tables[0], tables[ii]));
                }
                // The loop leaves a trailing AND, which the driving-table filter completes.
                // Example: TableName A,B, tables [A,B], sample S1, fc F give select * from A,B
                // where A.SampleId=B.SampleId AND B.isdel=0 AND A.FC=B.FC AND  A.SampleId='S1' and
                // A.IsDel=0 AND A.FC='F'.
                ssql = string.Format("select * from {0} {1} {2}.SampleId='{3}' and {2}.IsDel=0 AND {2}.FC='{4}'", TableName, stringBuilder.ToString(), tables[0], SqlText(SampleId), SqlText(fc));

                // The replacement happens only when TableName lists T_CK_TrustConfirm after a
                // comma. The join text names T_CK_CheckFlowInfo, so that table must also be in
                // TableName. Sample rows are kept even without a confirm record.
                if (ssql.Contains(",T_CK_TrustConfirm"))
                {
                    ssql = ssql.Replace(",T_CK_TrustConfirm", " left join T_CK_TrustConfirm on T_CK_TrustConfirm.ZRCode=T_CK_CheckFlowInfo.ZRCode AND T_CK_TrustConfirm.IsDel=T_CK_CheckFlowInfo.IsDel AND T_CK_TrustConfirm.FC=T_CK_CheckFlowInfo.FC AND T_CK_TrustConfirm.SampleID=T_CK_CheckFlowInfo.SampleID");
                }


            }
            else
            {

                // With zero or one table there is no join, only the sample, IsDel and FC filter.
                ssql = string.Format("select *  from {0} WHERE SampleId='{1}' and IsDel=0 AND FC='{2}'", TableName, SqlText(SampleId), SqlText(fc));

            }
            return ssql;
        }
        /// <summary>
        /// Collects the active Excel models of one type that a ZRCode may use: those it owns plus
        /// those shared with it through T_RP_ReportModelShare.
        /// </summary>
        public static DataTable GetXlsReportModel(string zrCode, string reportType, string fc)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("WITH temp AS(").AppendFormat("SELECT ModelGuid FROM T_RP_ReportModelXls a WHERE a.ModelType='{0}' AND a.IsDel=0 AND a.ZRCode='{1}' AND a.FC='{2}' AND a.Status=1", SqlText(reportType), SqlText(zrCode), SqlText(fc));
            sql.Append(" UNION ALL ")
                .Append(" SELECT a.ModelGuid FROM T_RP_ReportModelShare a INNER JOIN T_RP_ReportModelXls b")
                .Append(" ON a.ModelGuid=b.ModelGuid  AND a.FC=b.FC AND a.IsDel=b.IsDel ")
                .AppendFormat("  WHERE b.ModelType='{0}' AND b.IsDel=0 AND a.ZRCode='{1}' AND a.FC='{2}' AND b.Status=1", SqlText(reportType), SqlText(zrCode), SqlText(fc));

            // DISTINCT over the CTE keeps a model that is both owned and shared from appearing
            // twice.
            sql.Append(")").Append("SELECT aa.ModelGuid,UseWhere,SampleCount FROM T_RP_ReportModelXls aa")
                .Append(" INNER JOIN (SELECT DISTINCT ModelGuid FROM temp ) c ON aa.ModelGuid=c.ModelGuid");

            return SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
        }

        /// <summary>
        /// Builds one SELECT per model GUID and joins them with UNION ALL into a single query; a
        /// GUID listed twice yields its row twice, and no FC filter is applied.
        /// </summary>
        public static System.Data.DataTable GetTableXlsTemplates(System.Collections.Generic.IList<string> modelGuids)
        {

            string ms = "select ModelFile,SampleCount,ModelFileName from T_RP_ReportModelXls where ModelGuid='{0}' and IsDel=0 and Status=1";
            List<string> sql = new List<string>(modelGuids.Count);
            foreach (string ss in modelGuids)
            {
                sql.Add(string.Format(ms, SqlText(ss)));
            }
           

            string sqls = string.Join(" UNION ALL ", sql);//所有表格的定位在当前位置
            return SQLObbeVik.QueryTableWithArrayByte(sqls);
        }

        /// <summary>
        /// 获取每个表格对应的xls表格
        /// </summary>
        public static DataTable GetTableXlsTemplate(string modelGuid)
        {
            // Returns one row per active sheet of the model, each carrying the template file name
            // and bytes together with that sheet's own SampleCount.
            string sqlS = "SELECT a.ModelFileName,a.ModelFile,b.SheetName,b.SampleCount FROM T_RP_ReportModelXLS a INNER JOIN T_RP_ReportModelXlsSheet b ON a.ModelGuid=b.ModelGuid AND a.fc=b.FC AND a.IsDel=b.IsDel AND a.Status=1 and b.Status=1" +
                $" WHERE a.ModelGuid='{SqlText(modelGuid)}' AND a.IsDel=0";
            return SQLObbeVik.QueryTableWithArrayByte(string.Format(sqlS, modelGuid));
        }
    }
}

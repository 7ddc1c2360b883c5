/*
 * Reads one sample's record from the check tables as a single flat DataTable. GetTableName gives
 * the comma-separated table list for a check class. GetSampleDataBySampleId joins the common and
 * flow info tables, then widens that row with the columns of each listed table. GetSqlBySampleId
 * writes each of these queries. Sample ids, fc, ZrCode and ReportID pass through sqlText before
 * they enter SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Model.Enums;

using ZrReport.Special;
using SystemFile = System.IO.File;
using BRARITOR.Sample.Extend;

namespace ZrReport
{
    /// <summary>
    /// 业务层报告生成
    /// </summary>
    class BllReportRockWell
    {

        /// <summary>
        /// 通过ZrCode,检测类别ID(fc)获取对应检测课目的数据表名
        /// </summary>
        public static string GetTableName(string ZrCode, string fc)
        {
            object result = SQLObbeVik.GetSingle($@"select TableNamesRockwell from T_CK_CheckClass where ZrCode='{sqlText(ZrCode)}' and isdel=0 AND FC='{sqlText(fc)}'");
            // A missing row and an empty value both throw, so a returned name is never empty.
            if (result == null || string.IsNullOrEmpty(result.ToString()))
            {
                throw new Exception("没有存在" + ZrCode + "的数据表");
            }
            return result.ToString();
        }

        /// <summary>
        /// Only row 0 of each query is used. A column that is already present keeps its value, so
        /// the public tables win over listed ones, and earlier listed tables win over later ones.
        /// </summary>
        public static DataTable GetSampleDataBySampleId(string TableName, string SampleId, string fc)
        {
            List<string> tables = TableName.Split(',').ToList();
            const string publicTable = "T_CK_CheckCommonInfo,T_CK_CheckFlowInfo";
            List<string> pubTables = publicTable.Split(',').ToList();

            DataTable pubDataTable = SQLObbeVik.QueryTable(GetSqlBySampleId(publicTable, pubTables, SampleId, fc));

            for (int i = 0; i < tables.Count; i++)
            {
                List<string> t = new List<string> { tables[i] };
                DataTable dataTableTemp = SQLObbeVik.Query(GetSqlBySampleId(tables[i], t, SampleId, fc)).Tables[0];
                if (dataTableTemp == null || dataTableTemp.Rows.Count == 0)
                {
                    // Skips a table with no data and moves on to the next one.
                    continue;
                }
                for (int j = 0; j < dataTableTemp.Columns.Count; j++)
                {
                    var columnName = dataTableTemp.Columns[j].ColumnName;
                    if (!pubDataTable.Columns.Contains(columnName))
                    {
                        pubDataTable.Columns.Add(columnName);
                        // Rows[0] throws IndexOutOfRangeException when the public query returned
                        // no rows.
                        pubDataTable.Rows[0][columnName] = dataTableTemp.Rows[0][columnName];
                    }
                }
            }



            return pubDataTable;
        }

        /// <summary>
        /// 根据样品编号查询
        /// </summary>
        /// <returns></returns>
        private static string GetSqlBySampleId(string TableName, List<string> tables, string SampleId, string fc)
        {

            string sql = "";
            string condition = " where ";
            // With several tables, the first is joined to each other one on SampleId and FC, and
            // the given SampleId and fc filter the first. For A,B the condition is: where
            // A.SampleId=B.SampleId and B.isdel=0 AND A.FC=B.FC AND A.SampleId='s' and A.isdel=0
            // and A.FC='f'.
            if (tables.Count > 1)
            {
                StringBuilder cdSql = new StringBuilder(condition);
                for (int i = 1; i < tables.Count; i++)
                {
                    cdSql.Append($"{tables[0]}.SampleId={tables[i]}.SampleId and {tables[i]}.isdel=0 AND {tables[0]}.FC={tables[i]}.FC AND ");
                }
                sql = $"select * from {TableName} {cdSql.ToString()} {tables[0]}.SampleId='{sqlText(SampleId)}' and {tables[0]}.isdel=0 and {tables[0]}.FC='{sqlText(fc)}' ";
            }
            else
            {
                // This form filters on SampleId and isdel only; fc is not used here.
                sql = $"select *  from {TableName} WHERE SampleId='{sqlText(SampleId)}' and isdel=0 ";
            }

            return sql;
        }



        /// <summary>
        /// 通过ReportID查询报告编号
        /// </summary>
        /// <param name="ReportID"></param>
        /// <returns></returns>
        public static string GetSampleId(string ReportID,string fc)
        {
            // Selects SampleId. A missing row gives an empty string through
            // GetNullValueForEmpty.
            string sql = $"select top 1 SampleId from T_CK_CheckCommonInfo where ReportID='{sqlText(ReportID)}' and isdel=0 AND FC='{sqlText(fc)}'";
            return SQLObbeVik.GetSingle(sql).ObjectToString();
        }

        private static string sqlText(string value)
        {
            // Doubles single quotes, so a'b becomes a''b and stays inside its quoted literal; null
            // stays null and the interpolation inserts it as empty text.
            return value?.Replace("'", "''");
        }

    }
}

/*
 * Copies report templates for projects from the current database (FC1) into a target database
 * under another FC. For each ZrCode, Do reads the source rows of T_RP_ReportModel and soft-deletes
 * any same-named template already on the target. It then gives every copied model a fresh
 * ModelGuid, points the matching T_RP_ReportDataModel rows at it and bulk-copies both tables. The
 * target connection string and FC given to the constructor are used by every target query and by
 * deleteModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace ZrSuperAdminTool
{
    /// <summary>
    /// 检验模板推送
    /// </summary>
    public class PushReportSetting
    {
        /// <summary>
        /// 目标数据库连接字符串
        /// </summary>
        string target_connection_string;
        /// <summary>
        /// FC stamped onto copied rows and used to find and soft-delete existing target templates.
        /// </summary>
        string targetFC;

        /// <summary>
        /// 检验模板推送
        /// </summary>
        /// <param name="target_connection_string">目标数据库连接字符串</param>
        public PushReportSetting(string target_connection_string, string fc)
        {
            this.target_connection_string = target_connection_string;
            targetFC = fc;
        }

        /// <summary>
        /// 推送检验模板数据
        /// </summary>
        /// <param name="zrcode"></param>
        /// <param name="list_fileName"></param>
        /// <param name="list_error"></param>
        public void Do(string zrcode, List<string> list_fileName, List<string> list_error)
        {
         
            return;
        }

        public void Do(List<string> list_zrcode, string classify, List<string> list_error)
        {
            bool hascatch = false;
            foreach (var zrcode in list_zrcode)
            {
                

                // An empty classify copies every model type for the code.
                string sql = string.Format("SELECT * FROM T_RP_ReportModel WHERE ZrCode='{0}' AND IsDel=0{1} AND FC='{2}'", EscapeSql(zrcode), string.IsNullOrEmpty(classify) ? "" : string.Format(" AND ModelType='{0}'", EscapeSql(classify)), ZrApplicationMap.ApplicationData.FC1);
                var dtModel = BRARITOR.Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
                if (dtModel == null || dtModel.Rows.Count == 0) continue;

                // Captured before the GUIDs are replaced below, so the data query still finds
                // source rows by their original GUIDs.
                var list_guid = dtModel.AsEnumerable().Select(d => d.Field<string>("ModelGuid")).ToList();

                for (int i = 0; i < dtModel.Rows.Count; i++)
                {
                    sql = string.Format("SELECT ModelGuid FROM T_RP_ReportModel WHERE ZrCode='{0}' AND ModelType='{1}' AND ModelName='{2}' AND IsDel=0 AND FC='{3}'",
                      EscapeSql(zrcode), EscapeSql(dtModel.Rows[i]["ModelType"].ToString()), EscapeSql(dtModel.Rows[i]["ModelName"].ToString()), EscapeSql(targetFC));

                    // A target template matches on ZrCode, ModelType and ModelName within
                    // targetFC; only the one value GetSingle returns is soft-deleted.
                    string guid = BRARITOR.SystemExtendFunction.Extend.ObjectToString(BRARITOR.Runtime.SQLObbeVik.GetSingle(target_connection_string, sql));
                    if (!string.IsNullOrEmpty(guid))
                    {
                        bool rst = deleteModel(guid);
                        if (!rst)
                        {
                            list_error.Add(string.Format("模版删除失败，项目：{0},模版名称：{1}，类型：{2}", zrcode, dtModel.Rows[i]["ModelName"].ToString(), dtModel.Rows[i]["ModelType"].ToString())); 
                            hascatch = true;
                            // A failed delete stops the whole run: this break leaves the model
                            // loop and the check below leaves the code loop, so codes copied
                            // earlier stay copied.
                            break;
                        }
                    }
                }

                if (hascatch) break;
                var dtData = BRARITOR.Runtime.SQLObbeVik.QueryTableWithArrayByte(string.Format("SELECT * FROM T_RP_ReportDataModel WHERE IsDel=0 AND ModelGuid IN ('{0}') AND FC='{1}'", string.Join("','", list_guid.Select(g => EscapeSql(g))), ZrApplicationMap.ApplicationData.FC1));

                for (int i = 0; i < dtModel.Rows.Count; i++)
                {
                    var guid = dtModel.Rows[i]["ModelGuid"].ToString();
                    // Example: source model G1 with three data rows becomes N1 under targetFC, and
                    // those three rows are pointed at N1.
                    var newGuid = Guid.NewGuid().ToString();
                    dtModel.Rows[i]["ModelGuid"] = newGuid;
                    dtModel.Rows[i]["FC"] = targetFC;

                    for (int j = 0; j < dtData.Rows.Count; j++)
                    {
                        if (dtData.Rows[j]["ModelGuid"].ToString() == guid)
                        {
                            dtData.Rows[j]["ModelGuid"] = newGuid;
                            dtData.Rows[j]["FC"] = targetFC;
                        }
                    }
                }

                try
                {
                    // Errors here are recorded and processing continues with the next code.
                    BRARITOR.Runtime.SQLObbeVik.DoSqlBulkCopy(target_connection_string, "T_RP_ReportModel", dtModel);
                    BRARITOR.Runtime.SQLObbeVik.DoSqlBulkCopy(target_connection_string, "T_RP_ReportDataModel", dtData);
                }
                catch (Exception ex)
                {
                    list_error.Add(ex.Message);
                }
            }
        }

        private bool deleteModel(string modelGuid)
        {
            List<string> list_sql = new List<string>()
            {
                string.Format("UPDATE T_RP_ReportModel SET IsDel=1 WHERE ModelGuid='{0}' AND FC='{1}'",EscapeSql(modelGuid),EscapeSql(targetFC)),
                string.Format("UPDATE T_RP_ReportDataModel SET IsDel=1 WHERE ModelGuid='{0}' AND FC='{1}'",EscapeSql(modelGuid),EscapeSql(targetFC))
            };


            // Both flags are set in one transaction on the target; any non-negative result counts
            // as success.
            return BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTranForConnstring(target_connection_string, list_sql) >= 0;
        }

        private static string EscapeSql(string value)
        {
            // Doubles single quotes so a value can sit inside a quoted SQL literal; null stays
            // null, which string.Format renders as empty text.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

/*
 * Keeps local copies of released dynamic scripts in the bbcs folder in step with the database. The
 * first down queries the newest released version of each CHKName and Classify pair for the current
 * FC and compares each with its local file by MD5. It collects the RowIDs of missing or changed
 * files together with their target paths. The second down fetches those rows' CodeFile bytes and
 * writes them. basepath is set by the first method and used by the second, so they must run in
 * that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;

namespace ZrTask.Item
{
    class DownCSharpCode : ITask
    {
        private string basepath;

        bool ITask.IsAdmin => false;

        bool ITask.IsSuperAdmin => false;

        string ITask.Name => "下载动态脚本";

        bool ITask.Once => true;

        int ITask.Interval => 2;

        /// <summary>
        /// The grouped subquery picks the highest version per pair, and the join keeps the row
        /// holding that version. {0} appears twice, and both take the escaped FC.
        /// </summary>
        const string SQL = "WITH b as (SELECT CHKName,Classify,MAX(version) v FROM T_SYS_CSharpCode WHERE IsDel=0 AND IsRelease=1 AND FC='{0}' GROUP BY CHKName,Classify) SELECT a.RowID,a.CHKName,a.Classify,a.FileMd5 FROM T_SYS_CSharpCode a RIGHT JOIN b " +
            " ON a.version=b.v AND a.CHKName=b.CHKName AND a.Classify=b.Classify WHERE a.IsDel=0 AND IsRelease=1 AND a.FC='{0}'";

        void ITask.DoTask()
        {
            down();
        }

        /// <summary>
        /// 尝试下载C#动态脚本
        /// </summary>
        private void down()
        {
            string sql = string.Format(SQL, ApplicationData.FC1?.Replace("'", "''"));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            if (dt == null || dt.Rows.Count == 0) return;

            Dictionary<int, string> di = new Dictionary<int, string>();

            basepath = Path.Combine(ZrApplicationMap.ApplicationData.StartupPath, "bbcs");

            //检查文件是否存在
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // CHKName A with Classify ReportJson gives A.ReportJson.json; with Classify Check
                // it gives A.Check.cs.
                string fileName = $"{dt.Rows[i]["CHKName"].ToString()}.{dt.Rows[i]["Classify"].ToString()}.{(dt.Rows[i]["Classify"].ToString().EndsWith("Json") ? "json" : "cs")}";
                string path = Path.Combine(basepath, fileName);

                if (File.Exists(path))
                {
                    //是否有修改
                    if (Hash.GetMD5FromFile(path) != dt.Rows[i]["FileMd5"].ToString())
                    {
                        di.Add(dt.Rows[i]["RowID"].ObjectToInt(), path);
                    }
                }
                else
                {
                    di.Add(dt.Rows[i]["RowID"].ObjectToInt(), path);
                }
            }

            //无文件可下载
            if (di.Count == 0) return;

            down(di);
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="dict"></param>
        private void down(Dictionary<int, string> dict)
        {
            // The keys are ints, so the IN list needs no quoting. Rows with a null CodeFile are
            // skipped, and their local files stay as they are.
            string sql = string.Format("SELECT RowID,CodeFile FROM T_SYS_CSharpCode WHERE RowID IN({0}) AND CodeFile IS NOT NULL", string.Join(",", dict.Keys));
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);

            if (dt == null || dt.Rows.Count == 0) return;

            int i = 0;
            try
            {
                if (!Directory.Exists(basepath))
                {
                    Directory.CreateDirectory(basepath);
                }

                for (i = 0; i < dt.Rows.Count; i++)
                {
                    // i is declared outside the loop so the log shows which row failed. A failed
                    // write ends the remaining writes.
                    File.WriteAllBytes(dict[dt.Rows[i]["RowID"].ObjectToInt()], (byte[])dt.Rows[i]["CodeFile"]);
                }

            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine("DownCSharpCode 异常 DataTable RowIndex:" + i.ToString() + ":" + ex.ToString());
            }
        }
    }
}

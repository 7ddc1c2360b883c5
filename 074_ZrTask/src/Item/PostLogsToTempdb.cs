/*
 * Uploads this program's text log files into a table in SQL Server's tempdb, one row per machine
 * and file path. upload first makes sure the table exists. It then collects the .txt files under
 * the startup month's and the previous month's log folders, with their MD5 and creation time, and
 * skips the file named for the construction day. It reads the rows already stored for this machine
 * and, for each file, skips an unchanged one, updates a changed one or inserts a new one, then
 * runs all statements in one ExecuteSqlTran call. The files and filesCreationTime dictionaries are
 * rebuilt on every run and use the same full-path keys.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;
using BRARITOR.Base.CommonFunctions;
using System.Linq;
using ZrLog4Net;
using ZrApplicationMap;
using ZrLog;
using ZrScriptUpdateVersion;
using File = ZrLog4Net.File;

namespace ZrTask.Item
{
    /// <summary>
    /// 上传日志到tempdb。
    /// </summary>
    class PostLogsToTempdb : ITask
    {
        /// <summary>
        /// 今天的文本的文件名。
        /// </summary>
        private readonly string totayFile = $"{DateTime.Now.ToString("yyyyMMdd")}.txt";
        /// <summary>
        /// Full path to the MD5 of the file's contents, filled by getFiles; it is null until the
        /// first upload has called getFiles.
        /// </summary>
        private Dictionary<string, string> files;
        /// <summary>
        /// Full path to the file's creation time, keyed exactly like files; the insert statement
        /// reads it by the same key to set LogDate.
        /// </summary>
        private Dictionary<string, DateTime> filesCreationTime;
        /// <summary>
        /// Summary text for one run; it is cleared at the start of each upload and written to the
        /// log at every exit point.
        /// </summary>
        private readonly StringBuilder logs;

        bool ITask.IsAdmin => false;

        bool ITask.IsSuperAdmin => false;

        string ITask.Name => "PostLogsToTempdb";

        bool ITask.Once => true;

        /// <summary>
        /// Seconds between runs: 30 when ApplicationData.Islog4UploadToTempdb is set, otherwise
        /// int.MaxValue.
        /// </summary>
        int ITask.Interval
        {
            get
            {
                if (ApplicationData.Islog4UploadToTempdb)
                {
                    return 30;
                }
                return int.MaxValue;
            }
        }

        void ITask.DoTask()
        {
            upload();
        }
        public PostLogsToTempdb()
        {
            logs = new StringBuilder();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal or a
        /// DataTable.Select filter, both of which read '' as one quote; null stays null.
        /// </summary>
        private static string sqlText(string value)
        {
            return value?.Replace("'", "''");
        }

        private void upload()
        {
            logs.Clear().Append("PostLogsToTempdb：");
            // A false result means the CREATE batch threw; nothing else is attempted in that run.
            if (!createTable())
            {
                logs.Append("createTable false.");
                File.WriteLine(logs.ToString());
                return;
            }
            getFiles();
            if (files.Count == 0)
            {
                logs.Append("no files");
                File.WriteLine(logs.ToString());
                return;
            }

            List<string> sqls = new List<string>();
            List<List<SqlParameter>> sqlParameters = new List<List<SqlParameter>>();
            string machineInfo = sqlText(ApplicationData.MachineInfo);
            // Fetches Path and MD5 of every row already stored for this machine, so each local
            // file is matched in memory instead of by one query per file.
            string sql = $"SELECT Path,MD5 FROM tempdb.dbo.T_Tempdb_Logs WHERE {nameof(ApplicationData.MachineInfo)}='{machineInfo}'";
            var fileTable = SQLObbeVik.QueryTableWithArrayByte(sql);
            foreach (var item in files)
            {
                bool isInsert = false;
                bool hasFile = false;
                string path = sqlText(item.Key);
                string md5 = sqlText(item.Value);
                // No stored rows, or no row with this path, gives an insert; a row with this path
                // and the same MD5 is skipped; a row with this path but a different MD5 gives an
                // update. For example, a file that grew since the last run matches on Path only
                // and is updated.
                if (fileTable == null || fileTable.Rows.Count == 0)
                {
                    isInsert = true;
                }
                else
                {
                    DataRow[] rows = fileTable.Select($"Path='{path}' AND MD5='{md5}'");
                    DataRow[] rowsHasPath = fileTable.Select($"Path='{path}'");
                    if (rowsHasPath == null || rowsHasPath.Length == 0)
                    {
                        isInsert = true;
                    }
                    else
                    {
                        if (rows == null || rows.Length == 0)
                        {
                            isInsert = false;
                        }
                        else
                        {
                            hasFile = true;
                        }
                    }
                }

                if (hasFile)
                {
                    continue;
                }

                // The whole file is read only for files that will be written; an I/O error from
                // ReadAllBytes is not caught inside upload.
                List<SqlParameter> ps = getSqlParameters(item.Key);
                if (ps == null || ps.Count == 0 || ps[0].Value == null)
                {
                    continue;
                }
                if (isInsert)
                {
                    // LogDate keeps only the creation day, so a file created at 14:05 is stored
                    // with the time 00:00:00.
                    sqls.Add($"INSERT INTO tempdb.dbo.T_Tempdb_Logs" +
                        $"({nameof(ApplicationData.MachineInfo)},Path,MD5,LogDate,LogFile)" +
                        $"VALUES" +
                        $"('{machineInfo}','{path}','{md5}','{filesCreationTime[item.Key].ToString("yyyy-MM-dd 00:00:00")}',@LogFile)");
                }
                else
                {
                    // Replaces MD5 and content of every stored row with this machine and path.
                    sqls.Add($"UPDATE tempdb.dbo.T_Tempdb_Logs SET MD5='{md5}',LogFile=@LogFile " +
                        $"WHERE {nameof(ApplicationData.MachineInfo)}='{machineInfo}' AND Path='{path}'");
                }

                // sqlParameters stays parallel to sqls: entry i holds the @LogFile parameter for
                // statement i.
                sqlParameters.Add(ps);
            }

            if (sqls.Count == 0)
            {
                logs.Append("no sqls"); 
                File.WriteLine(logs.ToString());
                return;
            }
            try
            {
                // The value returned by ExecuteSqlTran is appended to the summary as the count.
                int count = SQLObbeVik.ExecuteSqlTran(sqls, sqlParameters);
                logs.Append("").Append(count.ToString());
            }
            catch (System.Exception e)
            {
                // On failure the statements are logged before the error text, and the error is
                // also saved as a system-error operation log for ApplicationData.FC1.
                File.WriteLine(string.Join(Environment.NewLine, sqls));
                logs.AppendLine().Append(e.ToString());
                ZrLogFactory.SaveOperationLog(LogTypeEnum.系统错误, "PostLogsToTempdb error:" + e.Message, ApplicationData.FC1);
            }
            finally
            {
                // Runs on success and on failure, so every run that reaches the database leaves
                // its summary and its statement list in the log.
                File.WriteLine(logs.ToString());
                File.WriteLine(string.Join(Environment.NewLine, sqls));
            }
        }

        /// <summary>
        /// Creates T_Tempdb_Logs in tempdb only when sysobjects has no object by that name; the
        /// index covers Path and MachineInfo, the columns upload looks up and updates by. Any
        /// exception is logged and returned as false.
        /// </summary>
        private bool createTable()
        {
            string sql = $"use tempdb\r\n" +
                $"if not exists (SELECT 1 FROM [sysobjects] WHERE name = 'T_Tempdb_Logs')\r\n" +
                $"BEGIN\r\n" +
                $"CREATE TABLE [dbo].[T_Tempdb_Logs] (\r\n" +
                $"[RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,\r\n" +
                $"[CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),\r\n" +
                $"[MachineInfo] varchar(255) COLLATE Chinese_PRC_CI_AS NOT NULL ,\r\n" +
                $"[Path] varchar(500) COLLATE Chinese_PRC_CI_AS NOT NULL ,\r\n" +
                $"[MD5] char(32) COLLATE Chinese_PRC_CI_AS NOT NULL ,\r\n" +
                $"[LogFile] image NOT NULL,\r\n" +
                $"[LogDate] [datetime] NOT NULL)\r\n" +
                $" CREATE INDEX [filemd5] ON T_Tempdb_Logs ([Path] ASC, [MachineInfo] ASC) ON [PRIMARY]\r\nEND";
            try
            {
                SQLObbeVik.ExecuteSql(sql);
                return true;
            }
            catch (System.Exception e)
            {
                File.WriteLine(e.ToString());
                return false;
            }
        }

        private List<SqlParameter> getSqlParameters(string path)
        {
            List<SqlParameter> ls = new List<SqlParameter>();
            byte[] bytes = System.IO.File.ReadAllBytes(path);
            SqlParameter p = new SqlParameter("@LogFile", SqlDbType.Image);
            p.Value = bytes;
            ls.Add(p);
            return ls;
        }

        private void getFiles()
        {
            // Both folders come from ApplicationData.StartUpDateTime, not the current time;
            // AddMonths(-1) turns a January start into December of the year before.
            string logDir = Path.Combine(ApplicationData.StartupPath, "log", ApplicationData.StartUpDateTime.ToString("yyyyMM"));
            string logDirPre = Path.Combine(ApplicationData.StartupPath, "log", ApplicationData.StartUpDateTime.AddMonths(-1).ToString("yyyyMM"));
            files = new Dictionary<string, string>();
            filesCreationTime = new Dictionary<string, DateTime>();
            getFiles(logDir);
            getFiles(logDirPre);
        }
        private void getFiles(string dir)
        {
            if (Directory.Exists(dir))
            {
                DirectoryInfo folder = new DirectoryInfo(dir);
                SearchOption so = SearchOption.AllDirectories;
                // Subfolders are searched too, and only .txt files are taken.
                FileInfo[] fils = folder.GetFiles("*.txt", so);
                foreach (FileInfo sourceFile in fils)
                {
                    // totayFile is fixed when the instance is built, so after midnight the skipped
                    // file is still the one for the construction day.
                    if (sourceFile.Name == totayFile) { continue; }
                    files.Add(sourceFile.FullName, Hash.GetMD5FromFile(sourceFile.FullName));
                    filesCreationTime.Add(sourceFile.FullName, sourceFile.CreationTime);
                }
            }
        }
    }
}

/*
 * Deletes old records for the current FC in one transaction when an admin user starts the program.
 * Notice and serial-lock status rows older than 180 days are always removed. Operation-log rows
 * older than 365 days are removed only when the config switch allows it. The count returned by
 * ExecuteSqlTran is then logged.
 */
using System.Collections.Generic;
using ZR.Runtime;
using ZrApplicationMap;
using ZrLog4Net;
using ZrSystemSet;

namespace ZrTask.Item
{
    class ClearOperateLog : ITask
    {
        bool ITask.IsAdmin => true;

        bool ITask.IsSuperAdmin => false;

        string ITask.Name => ConfigKey.自动清除一年前操作记录.ToString();

        bool ITask.Once => true;

        int ITask.Interval => 2;

        void ITask.DoTask()
        {
            clear();
        }

        private void clear()
        {
            List<string> sqlList = new List<string>();
            // Single quotes are doubled because FC is pasted into SQL literals. A null FC becomes
            // an empty string in the interpolation.
            string fc = ApplicationData.FC1?.Replace("'", "''");

            // The cutoff is midnight of the day 180 days before program start, so the time of day
            // is dropped.
            sqlList.Add($"DELETE FROM T_SYS_Notice WHERE CreateDateTime<'{ApplicationData.StartUpDateTime.AddDays(-180).ToString("yyyy-MM-dd 00:00:00")}' AND FC='{fc}'");
            sqlList.Add($"DELETE FROM T_SYS_SerialLockStatus WHERE CreateDateTime<'{ApplicationData.StartUpDateTime.AddDays(-180).ToString("yyyy-MM-dd 00:00:00")}' AND FC='{fc}'");

            bool b = GetValue.GetBool(ConfigKey.自动清除一年前操作记录, null, ApplicationData.FC1);
            if (b)
            {
                // Only the operation log uses the one-year cutoff, and only when
                // 自动清除一年前操作记录 is enabled for this FC.
                sqlList.Add($"DELETE FROM T_Log_Operate WHERE OperationTime<'{ApplicationData.StartUpDateTime.AddDays(-365).ToString("yyyy-MM-dd 00:00:00")}' AND FC='{fc}'");
            }
            else
            {
                File.WriteLine($"自动清除一年前操作记录-关闭。");
            }

            int i = SQLObbeVik.ExecuteSqlTran(sqlList);
            File.WriteLine($"自动清除一年前操作记录，删除数量：{i}");
        }
    }
}

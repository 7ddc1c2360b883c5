/*
 * Admin-only repeating task that runs a stored procedure and three data fixes in one database
 * update transaction. It appends the returned count, or the exception, to one log line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZR.Runtime;
using ZrApplicationMap;
using ZrLog4Net;

namespace ZrTask.Item
{
    class UpdateNormal : ITask
    {
        private readonly string exsql;

        private readonly StringBuilder logs;

        bool ITask.IsAdmin => true;

        bool ITask.IsSuperAdmin => false;

        string ITask.Name => nameof(UpdateNormal);

        bool ITask.Once => false;

        /// <summary>
        /// 60 * 30 is 1800 seconds, which Helper turns into a 30-minute timer. int.MaxValue is
        /// passed through unscaled.
        /// </summary>
        int ITask.Interval
        {
            get
            {
                if (ApplicationData.IsAdmin) return 60 * 30;
                else return int.MaxValue;
            }
        }

        void ITask.DoTask()
        {
            update();
        }

        public UpdateNormal()
        {
            logs = new StringBuilder();
            // This is built once, so later runs keep the user code and FC from construction even
            // if they change. The other statements read FC anew on each run.
            exsql = $"EXEC p_bratalin_updateNormal '{ApplicationData.CurrentUserCode?.Replace("'", "''")}','{ApplicationData.FC1?.Replace("'", "''")}'";
        }

        private void update()
        {
            logs.Clear().Append("UpdateNormal：");
            try
            {
                List<string> list = new List<string>();
                list.Add(exsql);

                string fc = ApplicationData.FC1?.Replace("'", "''");

                // ISNULL(a.ZRCode, 'NULL')='NULL' selects detail rows whose ZRCode is NULL and
                // fills them from the matching check record.
                string tmp = "UPDATE a SET a.ZRCode=b.ZRCode FROM T_CHR_CheckItemDetail a LEFT JOIN T_CK_CheckCommonInfo b ON a.FC=b.FC AND a.SampleID=b.SampleID AND a.TrustID=b.TrustID AND a.IsDel=b.IsDel WHERE ISNULL(a.ZRCode, 'NULL')='NULL' AND ISNULL(b.ZRCode, '')<>''" +
                    $" AND a.FC='{fc}'";
                list.Add(tmp);

                // There is no FC filter, so zero unit prices take the charge amount in every FC.
                list.Add($"UPDATE T_CHR_CheckItemDetail SET UnitPrice=ChargeAmount WHERE UnitPrice=0 AND ISNULL(ChargeAmount,'')<>''");

                tmp = "UPDATE a SET a.ZRCode=b.ZRCode FROM T_CHR_AdditionDetail a LEFT JOIN T_CK_CheckCommonInfo b ON a.FC=b.FC AND a.SampleID=b.SampleID AND a.TrustID=b.TrustID AND a.IsDel=b.IsDel WHERE ISNULL(a.ZRCode, 'NULL')='NULL' AND ISNULL(b.ZRCode, '')<>''" +
                    $" AND a.FC='{fc}'";
                list.Add(tmp);

                int i = SQLObbeVik.ExecuteSqlTran_DbUpdate(list);

                logs.Append("")
                    .Append(i);
            }
            catch (Exception ex)
            {
                logs.AppendLine()
                    .Append(ex.ToString());
            }
            finally
            {
                File.WriteLine(logs.ToString());
            }
        }

    }
}

/*
 * Builds and runs the SQL that counts, per ZrCode, the check-flow records of one FC at a given
 * step. The query shape depends on the current user's role and task-assignment mode in
 * ApplicationData: admins get an unfiltered count, the engineering-assigned tester mode goes
 * through setSql, and every other mode gets a union split by IsAssignAuditPerson. Every shape
 * returns rows of ZrCode and count column c, which TipsCountBase filters and sums. Values are
 * inlined as quoted literals after EscapeSql.
 */
using System.Data;
using System.Text;
using ZrApplicationMap;
using ZR.Runtime;
using ZrTaskAllotClassifyEnum = BRARITOR.Base.SystemInfo.bratalinEnum.ZrTaskAllotClassifyEnum;

namespace ZrTipsCount
{
    public class BllTipsCount
    {
        /// <summary>
        /// step is matched against CurrentStep and, where tasks are joined, also against the task
        /// Tag; fc limits every branch to one FC value.
        /// </summary>
        public DataTable GetStepCount(string step, string fc)
        {
            StringBuilder sb = new StringBuilder();

            // Admins and super admins see every live record at the step whose ZrCode also has a
            // live T_BASE_JCTreeForUser entry, with no per-user task filter.
            if (ApplicationData.IsAdmin || ApplicationData.IsSuperAdmin)
            {
                sb.Append("WITH temp AS (");
                sb.Append("SELECT a.ZrCode FROM T_CK_CheckFlowInfo a INNER JOIN T_BASE_JCTreeForUser b ON a.FC=b.FC AND a.ZrCode=b.ZrCode");
                sb.Append($" WHERE a.IsDel=0 AND b.IsDel=0 AND a.FC='{EscapeSql(fc)}' AND a.CurrentStep='{EscapeSql(step)}'");
                sb.Append(")SELECT ZrCode,COUNT(*) c FROM temp GROUP BY ZrCode");
            }
            else
            {
                if (ApplicationData.ZrTaskAllotClassify == ZrTaskAllotClassifyEnum.工程指定试验员)
                {
                    setSql(sb, step, fc);
                }
                else
                {
                    // The task list stores the assignment mode as 1 for 组长统一指派 and 0
                    // otherwise.
                    int taskAllotClassify = ApplicationData.ZrTaskAllotClassify == ZrTaskAllotClassifyEnum.组长统一指派 ? 1 : 0;
                    // Before UNION ALL, classes flagged IsAssignAuditPerson=1 count only records
                    // with an open task (IsEnd=0) sent to the current user in the matching
                    // assignment mode. After it, classes flagged 0 count every live record at the
                    // step. UNION ALL keeps duplicates, so each matching row adds to c.
                    sb.Append("WITH temp AS (")
                        .Append("SELECT a.ZrCode FROM T_CK_CheckFlowInfo a LEFT JOIN T_BASE_JCTreeForUser b ON a.FC=b.FC AND a.ZrCode=b.ZrCode")
                        .Append(" INNER JOIN T_CK_TaskList c ON a.FC=c.FC AND a.ZrCode=c.ZRCode AND a.SampleID=c.SampleID")
                        .Append(" INNER JOIN T_CK_CheckClass d ON a.FC=d.FC AND a.ZrCode=d.ZRCode AND d.IsAssignAuditPerson=1 AND d.IsDel=0")
                        .AppendFormat(" AND c.TaskAllotClassify={0}", taskAllotClassify)
                        .AppendFormat(" WHERE a.IsDel=0 AND b.IsDel=0 AND c.IsDel=0 AND a.FC='{0}'",EscapeSql(fc))
                        .AppendFormat(" AND a.CurrentStep='{0}' AND c.Tag='{0}' AND c.IsEnd=0 AND c.ToUserCode='{1}' ",EscapeSql(step),EscapeSql(ApplicationData.CurrentUserCode))
                        .Append(" UNION ALL ")
                        .Append("SELECT a.ZrCode FROM T_CK_CheckFlowInfo a")
                        .Append(" INNER JOIN T_BASE_JCTreeForUser b ON a.FC = b.FC AND a.ZrCode = b.ZrCode and b.IsDel=a.IsDel")
                        .Append(" INNER JOIN T_CK_CheckClass d ON a.FC=d.FC AND a.ZrCode=d.ZRCode AND d.IsAssignAuditPerson=0 AND d.IsDel=0")
                        .AppendFormat(" WHERE a.IsDel=0 AND a.FC='{0}' AND a.CurrentStep='{1}'", EscapeSql(fc), EscapeSql(step))
                        .Append(")SELECT ZrCode,COUNT(*) c FROM temp GROUP BY ZrCode");

                }
            }

            return SQLObbeVik.QueryTableWithArrayByte(sb.ToString());
        }

        private void setSql(StringBuilder sql, string step, string fc)
        {
            // Only the 试验 step uses task assignments here. It counts records with an open task for
            // the current user whose Tag equals the step and whose TaskAllotClassify is the
            // engineering-assigned value.
            if (step == "试验")
            {
                sql.Append("WITH temp AS (")
                        .Append("SELECT a.ZrCode FROM T_CK_CheckFlowInfo a")
                        .Append(" INNER JOIN T_CK_TaskList c ON a.FC=c.FC AND a.ZrCode=c.ZRCode AND a.SampleID=c.SampleID AND a.IsDel=c.IsDel")
                        .AppendFormat(" AND c.TaskAllotClassify={0}", (int)ZrTaskAllotClassifyEnum.工程指定试验员)
                        .AppendFormat(" WHERE a.CurrentStep='{0}' AND c.Tag='{0}' AND c.IsEnd=0 AND c.ToUserCode='{1}' ",EscapeSql(step),EscapeSql(ApplicationData.CurrentUserCode))
                        .AppendFormat(" AND a.IsDel=0 AND a.FC='{0}'", EscapeSql(fc)) 
                        .Append(")SELECT ZrCode,COUNT(*) c FROM temp GROUP BY ZrCode");

            }
            else
            {
                // Any other step counts all live records at that step that have a tree entry,
                // whoever the user is.
                sql.Append("WITH temp AS (")
                        .Append("SELECT a.ZrCode FROM T_CK_CheckFlowInfo a LEFT JOIN T_BASE_JCTreeForUser b ON a.FC=b.FC AND a.ZrCode=b.ZrCode")
                        .AppendFormat(" WHERE a.IsDel=0 AND b.IsDel=0 AND a.FC='{0}'",EscapeSql(fc)) 
                        .AppendFormat(" AND a.CurrentStep='{0}'",EscapeSql(step)) 
                        .Append(")SELECT ZrCode,COUNT(*) c FROM temp GROUP BY ZrCode");
            }
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its quoted literal, e.g. O'Neil
        /// becomes O''Neil; null comes back as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}

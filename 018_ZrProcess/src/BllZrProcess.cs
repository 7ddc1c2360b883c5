/*
 * Lists the samples waiting at the trial step for a batch-processing screen, and builds the
 * update, delete and query statements used when a sample's trial is submitted. GetList loads the
 * configured query columns, hidden columns and ORDER BY once per instance. It then composes a
 * shared base SELECT and picks one of four query shapes from the current user's admin flags and
 * task-assignment mode. Most other methods only return SQL text, plus parameters for the flow
 * update, for a caller to execute; GetLineData, GetQualificationType and GetBranchReportCount
 * query at once. Every string value spliced into SQL first passes through EscapeSql.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using System.Data;
using FenmeFenUserConfig;
using ZrApplicationMap;
using System.Data.SqlClient;

namespace ZrProcess
{
    /// <summary>
    /// 批处理的 BLL 类
    /// </summary>
    public class BllZrProcess
    {
        /// <summary>
        /// 内存中的当前查询列
        /// </summary>
        List<ColumnHeader_Multi> columnHeader_Multis;

        /// <summary>
        /// hideColumns holds the HT of every column flagged H == 1 and is returned with the table;
        /// orderBy[0] is appended as the ORDER BY clause of every list query.
        /// </summary>
        private string[] hideColumns, orderBy;

        /// <param name="status">这个值按照给的参数来, 也就是根据所选的状态进行判读, 不再强制.</param>
        public Tuple<DataTable, string[]> GetList(List<string> listZRCode, bool isAutoMachine, string status, string fc, int topCount, StringBuilder where)
        {
            // A null or empty code list shows a message box and returns null instead of an empty
            // table, so callers must handle a null result.
            if (listZRCode == null || listZRCode.Count == 0)
            {
                BRARITOR.Base.CommonFunctions.MsgShow.MsgInfo("没有项目权限或者在 [试验] 阶段没有需要处理的项目。", "系统消息");
                return null;
            }

            // Columns, hidden headers and ordering are loaded only on the first call, so later
            // calls on the same instance reuse the fc passed the first time.
            if (columnHeader_Multis == null)
            {
                // 增加试验参数，试验状态在批处理界面，所以 Trial 列不需要显示
                columnHeader_Multis = BllFenmeFenUserConfig.GetOtherQueryColumns("ALL",
                    BRARITOR.Model.Query.CustomQueryClassifyEnum.待试验列表.ToString(), fc);
                BllFenmeFenUserConfig.SetColumnsTrial(columnHeader_Multis);

                hideColumns = columnHeader_Multis.Where(x => x.H == 1).Select(x => x.HT).ToArray();

                orderBy = FenmeFenUserConfig.Helper.GetCustomQueryWhereOrderBy(BRARITOR.Model.Query.CustomQueryClassifyEnum.待试验列表.ToString(),
                    fc, true);
            }

            // A column whose CN starts with CASE is appended verbatim and must carry its own
            // alias; any other column becomes "TN.CN AS HT", or "CN AS HT" when TN is blank, e.g.
            // TN "T_CK_CheckCommonInfo", CN "SampleID", HT "样品编号" gives
            // "T_CK_CheckCommonInfo.SampleID AS 样品编号,".
            var setColumns = new Action<StringBuilder>(sql =>
            {
                foreach (var x in columnHeader_Multis)
                {
                    if (x.CN.TrimStart().StartsWith("CASE"))
                    {
                        sql.Append(x.CN).Append(",");
                    }
                    else
                    {
                        sql.AppendFormat("{0}{1}{2} AS {3},", x.TN, x.TN.IsBlank() ? "" : ".", x.CN, x.HT);
                    }
                }

                // Drops the comma left after the last column.
                sql.RemoveLast(1);
            });

            // Each call returns a new builder, so every query shape can append its own filters
            // without changing the others; topCount caps the rows of each SELECT.
            var getBaseSql = new Func<StringBuilder>(() =>
            {
                var sql = new StringBuilder();

                sql.AppendFormat("SELECT TOP {0} ", topCount);
                setColumns(sql);

                // The OUTER APPLY sets temp2.SampleID when any T_TempData row's SampleID starts
                // with this sample's SampleID, e.g. "S01-A" matches "S01"; the status filters
                // below test whether it is empty.
                sql.Append(" FROM T_CK_CheckCommonInfo")
                    // 有样品采集项为"已采集"的联合主单就是大联合, 采样主键后面跟一些关联的联合主单号
                    .Append(" OUTER APPLY (SELECT TOP 1 SampleID FROM T_TempData WHERE LEFT(SampleID,len(T_CK_CheckCommonInfo.SampleID))=T_CK_CheckCommonInfo.SampleID) temp2 ")
                    .Append(" INNER JOIN T_CK_CheckFlowInfo")
                    .Append(" ON T_CK_CheckCommonInfo.SampleID=T_CK_CheckFlowInfo.SampleID AND T_CK_CheckCommonInfo.ZRCode=T_CK_CheckFlowInfo.ZRCode AND T_CK_CheckCommonInfo.FC=T_CK_CheckFlowInfo.FC AND T_CK_CheckCommonInfo.IsDel=T_CK_CheckFlowInfo.IsDel")
                    .Append(" INNER JOIN T_BASE_JCTreeForUser")
                    .Append(" ON T_CK_CheckCommonInfo.FC=T_BASE_JCTreeForUser.FC AND T_CK_CheckCommonInfo.ZRCode=T_BASE_JCTreeForUser.ZRCode AND T_CK_CheckCommonInfo.IsDel=T_BASE_JCTreeForUser.IsDel")
                    .Append(BRARITOR.Sample.Extend.Extend.ZRCodesToInnerTable(listZRCode, "T_CK_CheckCommonInfo"))
                    .Append(" WHERE T_CK_CheckCommonInfo.IsDel=0 ")
                    // 试验没有开始
                    .AppendFormat(" AND T_CK_CheckFlowInfo.CurrentStep='试验' AND T_CK_CheckCommonInfo.FC='{0}'", EscapeSql(fc))
                    .Append(where.ToString());

                // "已采集" keeps samples with a temp row, "退回" keeps returned ones, and "未处理" keeps
                // samples without a temp row for auto machines or those not returned otherwise;
                // any other status adds no filter.
                if (status == "已采集")
                {
                    sql.Append(" AND ISNULL(temp2.SampleID,'')!=''");
                }
                else if (status == "退回")
                {
                    sql.Append(" and T_CK_CheckFlowInfo.IsBack=1 ");
                }
                else if (status == "未处理")
                {
                    if (isAutoMachine)
                    {
                        sql.Append(" AND ISNULL(temp2.SampleID,'')=''");
                    }
                    else
                    {
                        // 未处理的不退回
                        sql.Append(" and T_CK_CheckFlowInfo.IsBack=0 ");
                    }
                }

                return sql;
            });

            // Base query plus ordering, with no task filtering.
            var simple = new Func<DataTable>(() =>
            {
                var sql = getBaseSql();
                sql.Append(" ")
                    .Append(orderBy[0]);

                return SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
            });

            // Per-stage assignment: the first half keeps samples with an open type-0 task for the
            // current user, the second keeps samples with no open type-0 task at all. A sample
            // assigned to someone else appears in neither half, and none appears in both. TOP
            // applies to each half, so up to twice topCount rows can return.
            var trialUser = new Func<DataTable>(() =>
            {
                var sql = new StringBuilder();
                sql.Append("WITH temp AS(");

                var str = getBaseSql().ToString();
                sql.Append(str);
                sql.Append(" AND EXISTS(SELECT 1 FROM T_CK_TaskList task WHERE T_CK_CheckCommonInfo.fc=task.fc AND task.ZRCode=T_CK_CheckCommonInfo.ZRCode AND task.SampleID=T_CK_CheckCommonInfo.SampleID AND task.IsEnd=0 AND task.TaskAllotClassify=0");
                sql.AppendFormat(" AND task.IsDel=0 AND task.TouserCode='{0}')", EscapeSql(ApplicationData.CurrentUserCode));

                sql.Append(" UNION ALL ")
                .Append(str)
                .Append(" AND NOT EXISTS(SELECT 1 FROM T_CK_TaskList task WHERE T_CK_CheckCommonInfo.fc=task.fc AND task.ZRCode=T_CK_CheckCommonInfo.ZRCode AND task.SampleID=T_CK_CheckCommonInfo.SampleID AND task.IsEnd=0 AND task.IsDel=0 AND task.TaskAllotClassify=0)");

                sql.Append(") SELECT * FROM temp ")
                    .Append(orderBy[0]);

                return SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
            });

            // Leader-assignment mode: the first half keeps samples whose class requires an
            // assigned person and that have a type-1 task for the current user tagged with the
            // current step; the second keeps every sample whose class does not require assignment,
            // with no task check.
            var compnayManagerTrialUser = new Func<DataTable>(() =>
            {
                var sql = new StringBuilder();
                sql.Append("WITH temp AS(");

                var str = getBaseSql().ToString();
                sql.Append(str);

                sql.Append(" AND EXISTS(SELECT 1 FROM T_CK_TaskList task WHERE T_CK_CheckCommonInfo.fc=task.fc AND task.ZRCode=T_CK_CheckCommonInfo.ZRCode AND task.SampleID=T_CK_CheckCommonInfo.SampleID AND task.TaskAllotClassify=1");
                sql.AppendFormat(" AND task.IsDel=0 AND task.TouserCode='{0}' AND task.Tag=T_CK_CheckFlowInfo.CurrentStep)", EscapeSql(ApplicationData.CurrentUserCode));
                sql.Append(" AND EXISTS(SELECT 1 FROM T_CK_CheckClass b WHERE b.FC=T_CK_CheckCommonInfo.FC AND b.IsAssignAuditPerson=1 AND b.ZRCode=T_CK_CheckCommonInfo.ZRCode AND b.IsDel=0)");

                sql.Append(" UNION ALL ")
                .Append(str)
                .Append(" AND EXISTS(SELECT 1 FROM T_CK_CheckClass b WHERE b.FC=T_CK_CheckCommonInfo.FC AND b.IsAssignAuditPerson=0 AND b.ZRCode=T_CK_CheckCommonInfo.ZRCode AND b.IsDel=0)");

                sql.Append(") SELECT * FROM temp ")
                    .Append(orderBy[0]);

                return SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
            });

            // Designated-tester mode shows only samples with a type-2 task for the current user
            // tagged with the current step; unassigned samples are never listed.
            var temporaryPartyTrail = new Func<DataTable>(() =>
            {
                var sql = getBaseSql();

                sql.Append(" AND EXISTS(SELECT 1 FROM T_CK_TaskList task WHERE T_CK_CheckCommonInfo.fc=task.fc AND task.ZRCode=T_CK_CheckCommonInfo.ZRCode AND task.SampleID=T_CK_CheckCommonInfo.SampleID AND task.TaskAllotClassify=2");
                sql.AppendFormat(" AND task.IsDel=0 AND task.TouserCode='{0}' AND task.Tag=T_CK_CheckFlowInfo.CurrentStep)", EscapeSql(ApplicationData.CurrentUserCode));

                sql.Append(" ")
                    .Append(orderBy[0]);

                return SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
            });

            DataTable dataTable;

            // Admins, super admins, or disabled trial assignment always get the unfiltered query
            // whatever the mode; an unrecognised mode throws.
            if (ApplicationData.IsAdmin || ApplicationData.IsSuperAdmin || ApplicationData.IsUsingAssignTrialTasks == false)
                dataTable = simple();
            else if (ApplicationData.ZrTaskAllotClassify == BRARITOR.Base.SystemInfo.bratalinEnum.ZrTaskAllotClassifyEnum.逐个阶段指派)
                dataTable = trialUser();
            else if (ApplicationData.ZrTaskAllotClassify == BRARITOR.Base.SystemInfo.bratalinEnum.ZrTaskAllotClassifyEnum.组长统一指派)
                dataTable = compnayManagerTrialUser();
            else if (ApplicationData.ZrTaskAllotClassify == BRARITOR.Base.SystemInfo.bratalinEnum.ZrTaskAllotClassifyEnum.工程指定试验员)
                dataTable = temporaryPartyTrail();
            else
                throw new Exception($"{ApplicationData.ZrTaskAllotClassify.ToString()} 不是能识别的任务模式.");

            return new Tuple<DataTable, string[]>(dataTable, hideColumns);
        }

        /// <summary>
        /// 检测数据
        /// </summary>
        public List<string> GetCheckSampleSql(string ZrCode, Dictionary<string, StringBuilder> ListSqlFront, ref Dictionary<string, List<SqlParameter>> ListSqlParams, string SampleID, string fc)
        {
            // Each key is a table name and its value the SET fragment, giving one UPDATE per
            // non-empty fragment limited to the sample and fc. A null or empty dictionary returns
            // an empty list.
            List<string> ListSql = new List<string>();
            if (ListSqlFront == null || ListSqlFront.Count == 0)
            {
                return ListSql;
            }
            foreach (var key in ListSqlFront.Keys)
            {
                if (!string.IsNullOrEmpty(ListSqlFront[key].ToString()))
                {
                    ListSql.Add(string.Format("update {0} set " + ListSqlFront[key].ToString() + " where IsDel=0 AND SampleID='" + EscapeSql(SampleID) + "' AND FC='{1}'", key, EscapeSql(fc)));
                }
                else
                {
                    // Removing the parameters of a table with no fragment keeps the caller's
                    // parameter dictionary matched to the returned statements.
                    ListSqlParams.Remove(key);
                }
            }
            return ListSql;
        }
        /// <summary>
        /// 获取流程SQL
        /// </summary>
        public string GetCheckFlowInfoSql(string zrCode, string[] AllFlows, string CurrentFlow, string CurrentStep, ref List<SqlParameter> ListSqlParam, string SampleID, string fc)
        {
            string NextFlow = "", NextStep = "";
            // The next flow and step are worked out from the full flow list and the current
            // position, then bound as @CurrentFlow and @CurrentStep added to the caller's list,
            // which must be used when executing the returned SQL.
            ZrCheckFlow.ZrCheckFlowFactory.CreateInstace().GetNextStep(zrCode, AllFlows, CurrentFlow, CurrentStep, out NextFlow, out NextStep, fc);

            string sql = string.Format("update T_CK_CheckFlowInfo set CurrentFlow=@CurrentFlow,CurrentStep=@CurrentStep where IsDel=0 AND SampleID='{0}' AND FC='{1}'", EscapeSql(SampleID), EscapeSql(fc));

            ListSqlParam.Add(new SqlParameter("@CurrentFlow", NextFlow));
            ListSqlParam.Add(new SqlParameter("@CurrentStep", NextStep));

            return sql;
        }
        /// <summary>
        /// 获取折线图数据
        /// </summary>
        public DataTable GetLineData(string SampleID, string fc)
        {
            // LIKE with a trailing % matches the sample and every longer ID that starts with it,
            // e.g. "S01" also matches "S01-2".
            string sql = string.Format("select * from T_CK_LineData where SampleID like '{0}%' AND FC='{1}'", EscapeSql(SampleID), EscapeSql(fc));
            return BRARITOR.Runtime.SQLObbeVik.QueryTable(sql);
        }
        /// <summary>
        /// 获取资质类型
        /// </summary>
        public DataTable GetQualificationType(string fc)
        {
            // Reads the default values stored for the field 资质类型 in this fc.
            string sql = string.Format("select * from T_DC_DefaultValue where FieldName='资质类型' and FC='{0}' ", EscapeSql(fc));
            return BRARITOR.Runtime.SQLObbeVik.QueryTable(sql);
        }

        /// <summary>
        /// 删除临时表数据
        /// </summary>
        public string GetMachineTempDataDelete(string sampleID)
        {
            // Deletes temp rows by the same prefix match the list query uses to mark a sample as
            // collected.
            string sql = string.Format("delete from T_TempData where SampleID like '{0}%'", EscapeSql(sampleID));
            return sql;
        }

        /// <summary>
        /// 获取修改主表修改时间和修改人的语句，在流程提交成功后执行
        /// </summary>
        public List<string> GetModifyCommonFlowSql(string sampleID, string zrCode, string fc)
        {
            // Stamps the current user name, machine info and server time on both the common and
            // flow rows of the sample.
            List<string> ListSql = new List<string>(2);
            ListSql.Add(string.Format("UPDATE T_CK_CheckCommonInfo SET LastModifyDateTime=getdate(),LastModifyUser='{0}',LastModifyMachineInfo='{1}' WHERE SampleID='{2}' AND ZRCode='{3}' AND FC='{4}' AND IsDel=0", EscapeSql(ZrApplicationMap.ApplicationData.CurrentUserName), EscapeSql(ZrApplicationMap.ApplicationData.MachineInfo), EscapeSql(sampleID), EscapeSql(zrCode), EscapeSql(fc)));
            ListSql.Add(string.Format("UPDATE T_CK_CheckFlowInfo SET LastModifyDateTime=getdate(),LastModifyUser='{0}',LastModifyMachineInfo='{1}' WHERE SampleID='{2}' AND ZRCode='{3}' AND FC='{4}' AND IsDel=0", EscapeSql(ZrApplicationMap.ApplicationData.CurrentUserName), EscapeSql(ZrApplicationMap.ApplicationData.MachineInfo), EscapeSql(sampleID), EscapeSql(zrCode), EscapeSql(fc)));
            return ListSql;
        }

        /// <summary>
        /// 根据所给的总表编号,确定分支表数量
        /// </summary>
        public int GetBranchReportCount(string zrcode, string sampleID, string fc)
        {
            // Counts live rows whose BranchReportTrunkSampleID points at this sample; ObjectToInt
            // turns the scalar into the int returned.
            string sqlComm = string.Format("SELECT COUNT(*) FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND ZRCode='{0}' AND FC='{1}' AND BranchReportTrunkSampleID='{2}' ", EscapeSql(zrcode), EscapeSql(fc), EscapeSql(sampleID));
            return Extend.ObjectToInt(SQLObbeVik.GetSingle(sqlComm));
        }

        /// <summary>
        /// 解除报告锁定
        /// </summary>
        public string GetRelieveLockingReport(string trustID, string zrCode, string userName, string machineInfo, string fc)
        {
            // Status=1 with a process time marks every live lock row of this trust, code and fc as
            // released.
            string sql = string.Format("UPDATE T_CK_LockReport SET Status=1,ProcessDateTime=getdate(),LastModifyUser='{0}',LastModifyDateTime=getdate(),LastModifyMachineInfo='{1}' WHERE TrustID='{2}' AND ZRCode='{3}' AND FC='{4}' AND IsDel=0", EscapeSql(userName), EscapeSql(machineInfo), EscapeSql(trustID), EscapeSql(zrCode), EscapeSql(fc));
            return sql;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside a quoted SQL literal, e.g. a'b becomes
        /// a''b; null returns null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}    // --- End of Namespace "ZrProcess"

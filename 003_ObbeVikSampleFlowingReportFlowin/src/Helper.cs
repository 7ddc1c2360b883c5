/*
 * Works out which ZR codes appear in the tree for a given step and factory code, by building SQL
 * text and running it through SQLObbeVik.QueryTable. GetNeedShowTreeZrCode is the entry point. It
 * reads the current user's role and the assignment settings from ApplicationData, then hands off
 * to one of four query builders. Each builder returns a list of codes, or an empty list when no
 * row comes back. Every value placed into the SQL passes through SqlText first. SetBaseModel
 * separately stamps the current user and the assignment switch onto a flowing object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using SFRId = ObbeVik.OBVIVAN.Declare;
using ZRRuntime = ZR.Runtime;
using BRARITOR.Sample.Extend;
using ZrApplicationMap;

namespace ObbeVik.SampleFlowingReport.Flowing
{
    public class Helper
    {
        /// <summary>
        /// 设置流转对象的公共信息
        /// </summary>
        /// <param name="flowing">流转对象</param>
        public static void SetBaseModel(SFRId.Model.SampleFlowing flowing)
        {
            // Values are read from ApplicationData at call time, so a flowing object filled
            // earlier keeps whatever user and assignment setting were current then.
            flowing.UserCode = ApplicationData.CurrentUserCode;
            flowing.UserName = ApplicationData.CurrentUserName;
            flowing.IsUsingAssignTask = ApplicationData.IsUsingAssignTrialTasks;
        }

        /// <summary>
        /// <para>根据指定阶段获取需要显示的树信息,实例如下：</para>
        /// <para>SELECT DISTINCT t1.ZRCode from T_CK_CheckCommonInfo t1,T_CK_CheckFlowInfo t2</para>
        /// <para>WHERE t1.SampleID=t2.SampleID AND t1.FC=t2.FC and t1.IsDel=0 AND t2.IsDel=0</para>
        /// <para> AND t1.FC='' AND t2.CurrentStep='校核'</para>
        /// <para> AND NOT EXISTS (SELECT 1 FROM T_CK_TaskList t3 WHERE t3.ZRCode=t1.ZRCode AND t1.SampleID=t3.SampleID AND t3.Tag='校核' AND t1.FC=t3.FC AND t3.IsDel=0 AND t3.IsEnd=0)</para>
        /// <para>UNION ALL</para>
        /// <para>SELECT DISTINCT t1.ZRCode from T_CK_CheckCommonInfo t1 , T_CK_CheckFlowInfo t2,T_CK_TaskList t3</para>
        /// <para> where t1.SampleID=t2.SampleID AND t1.FC=t2.FC</para>
        /// <para> and t1.SampleID=t3.SampleID AND t1.FC=t3.FC and t1.IsDel=0 AND t2.IsDel=0 AND t3.IsDel=0 AND t3.IsEnd=0</para>
        /// <para> AND t2.CurrentStep='校核' AND t3.Tag='校核' AND t3.ToUserCode=@Code AND t1.FC=''</para>
        /// </summary>
        /// <param name="step">阶段名称</param>
        /// <param name="fc">工厂代码</param>
        /// <returns></returns>
        public static List<string> GetNeedShowTreeZrCode(string step, string fc)
        {
            // Admins and super admins see every code at the step, and so does everyone when task
            // assignment is off; only ordinary users with assignment on get a task-based filter.
            if ((ApplicationData.IsAdmin || ApplicationData.IsSuperAdmin) || !ApplicationData.IsUsingAssignTrialTasks)//管理员或未启用任务指派时获取全部信息
            {
                return getNeedShowTreeZrCodeDefault(step, fc);
            }
            else
            {
                // The assignment mode picks the query, and any mode other than the two named ones
                // falls through to GetNeedShowTreeZrCode2.
                if (ApplicationData.ZrTaskAllotClassify == bratalinEnum.ZrTaskAllotClassifyEnum.逐个阶段指派)
                    return GetNeedShowTreeZrCode0(step, fc);
                else if (ApplicationData.ZrTaskAllotClassify == bratalinEnum.ZrTaskAllotClassifyEnum.组长统一指派)
                    return GetNeedShowTreeZrCode1(step, fc);
                else
                    return GetNeedShowTreeZrCode2(step, fc);
            }
        }

        /// <summary>
        /// Returns each distinct code that has a live (IsDel=0) common-info row and flow-info row
        /// matching on SampleID, ZrCode and FC, where the flow is at the given step and factory;
        /// unlike GetNeedShowTreeZrCode0 it also joins on ZrCode.
        /// </summary>
        public static List<string> getNeedShowTreeZrCodeDefault(string step, string fc)
        {
            string sql = $"select DISTINCT t1.ZRCode from T_CK_CheckCommonInfo t1,T_CK_CheckFlowInfo t2 WHERE t1.SampleID=t2.SampleID and t1.ZrCode=t2.ZrCode and t1.IsDel=0 AND t2.IsDel=0  and t2.CurrentStep='{SqlText(step)}' AND t1.FC=t2.FC AND t1.FC='{SqlText(fc)}'";
            var dt = SQLObbeVik.QueryTable(sql);
            // An empty result gives a new zero-capacity list rather than null, so callers can
            // enumerate it without a null check.
            if (dt.NotHasRows())
            {
                return new List<string>(0);
            }
            else
            {
                return dt.AsEnumerable().Select(d => d.Field<string>("ZrCode")).ToList();
            }
        }

        /// <summary>
        /// Combines two sets for the step. The first holds codes whose sample has no open task
        /// (IsDel=0, IsEnd=0) tagged with that step, so every user sees them. The second holds
        /// codes with such an open task addressed to the current user.
        /// </summary>
        public static List<string> GetNeedShowTreeZrCode0(string step, string fc)
        {
            string sql = new System.Text.StringBuilder()
                .Append("SELECT DISTINCT t1.ZRCode from T_CK_CheckCommonInfo t1,T_CK_CheckFlowInfo t2")
                .Append(" WHERE t1.SampleID=t2.SampleID AND t1.FC=t2.FC and t1.IsDel=0 AND t2.IsDel=0")
                .AppendFormat(" AND t1.FC='{0}'  and t2.CurrentStep='{1}'", SqlText(fc), SqlText(step))
                .AppendFormat(" AND NOT EXISTS (SELECT 1 FROM T_CK_TaskList t3 WHERE t3.ZRCode=t1.ZRCode AND t1.SampleID=t3.SampleID AND t3.Tag='{0}' AND t1.FC=t3.FC AND t3.IsDel=0 AND t3.IsEnd=0)"
                    , SqlText(step))
                .Append(" UNION ALL ")
                .Append("SELECT DISTINCT t1.ZRCode from T_CK_CheckCommonInfo t1 , T_CK_CheckFlowInfo t2,T_CK_TaskList t3")
                .Append(" where t1.SampleID=t2.SampleID AND t1.FC=t2.FC")
                .Append(" and t1.SampleID=t3.SampleID AND t1.FC=t3.FC and t1.IsDel=0 AND t2.IsDel=0 AND t3.IsDel=0 AND t3.IsEnd=0")
                .AppendFormat(" AND t2.CurrentStep='{0}' AND t3.Tag='{0}' AND t3.ToUserCode='{1}' AND t1.FC='{2}'", SqlText(step), SqlText(ApplicationData.CurrentUserCode), SqlText(fc))
                .ToString();
            var dt = SQLObbeVik.QueryTable(sql);
            // UNION ALL keeps rows that both halves return, and each half is DISTINCT only within
            // itself; for example, code A returned once by each half arrives as two rows, and
            // Distinct below reduces it to one.
            if (dt.HasRows())
            {
                var listA = (from d in dt.AsEnumerable() select d.Field<string>("ZrCode")).ToList();
                var listB = listA.Distinct().ToList();
                return listB;
            }
            else
            {
                return new List<string>(0);
            }

        }

        /// <summary>
        /// Splits on IsAssignAuditPerson in T_CK_CheckClass. With 0, every code at the step is
        /// shown. With 1, only codes that have a live task with TaskAllotClassify=1, Tag equal to
        /// the current step and ToUserCode equal to the current user are shown. IsEnd is not
        /// tested, so finished tasks count too.
        /// </summary>
        public static List<string> GetNeedShowTreeZrCode1(string step, string fc)
        {
            string sql = new System.Text.StringBuilder()
                .Append("SELECT DISTINCT zrcode FROM T_CK_CheckFlowInfo a")
                .AppendFormat(" WHERE FC='{0}' AND CurrentStep='{1}' AND IsDel=0", SqlText(fc), SqlText(step))
                .Append(" AND EXISTS(SELECT 1 FROM T_CK_CheckClass b WHERE b.FC=a.FC AND b.IsAssignAuditPerson=0 AND b.ZRCode=a.ZRCode AND b.IsDel=0)")
                .Append(" UNION ALL ")
                .Append("SELECT DISTINCT zrcode FROM T_CK_CheckFlowInfo a")
                .AppendFormat(" WHERE FC='{0}' AND CurrentStep='{1}' AND IsDel=0", SqlText(fc), SqlText(step))
                .Append(" AND EXISTS(SELECT 1 FROM T_CK_CheckClass b WHERE b.FC=a.FC AND b.IsAssignAuditPerson=1 AND b.ZRCode=a.ZRCode AND b.IsDel=0)")
                .Append(" AND EXISTS(SELECT 1 FROM T_CK_TaskList c WHERE a.SampleID=c.SampleID AND a.IsDel=c.IsDel AND c.FC=a.FC AND c.TaskAllotClassify=1 AND c.ZRCode=a.ZRCode AND c.IsDel=0 AND c.Tag=a.CurrentStep")
                .AppendFormat(" AND ToUserCode='{0}')", SqlText(ApplicationData.CurrentUserCode))
                .Append("")
                .ToString();
            var dt = SQLObbeVik.QueryTable(sql);
            // A code matching both halves of the UNION ALL comes back twice, so duplicates are
            // dropped in memory, as in GetNeedShowTreeZrCode0.
            if (dt.HasRows())
            {
                var listA = (from d in dt.AsEnumerable() select d.Field<string>("ZrCode")).ToList();
                var listB = listA.Distinct().ToList();
                return listB;
            }
            else
            {
                return new List<string>(0);
            }
        }

        /// <summary>
        /// For a step where StepIsTrial is true, only codes with a live task addressed to the
        /// current user are shown, whatever the task's tag; for any other step, every code at that
        /// step and factory is shown.
        /// </summary>
        public static List<string> GetNeedShowTreeZrCode2(string step, string fc)
        {
            string sql;
            if (step.StepIsTrial())
            {
                sql = $"SELECT DISTINCT a.ZRCode FROM T_CK_TaskList a INNER JOIN T_CK_CheckFlowInfo b ON a.ZRCode=b.ZRCode AND a.FC=b.FC AND a.IsDel=b.IsDel WHERE a.ToUserCode='{SqlText(ApplicationData.CurrentUserCode)}' AND b.CurrentStep='{SqlText(step)}' AND a.FC='{SqlText(fc)}' AND a.IsDel=0";
            }
            else
            {
                sql = $"SELECT DISTINCT ZRCode FROM T_CK_CheckFlowInfo WHERE CurrentStep='{SqlText(step)}' AND FC='{SqlText(fc)}' AND IsDel=0";
            }
            var dt = SQLObbeVik.QueryTable(sql);
            if (dt.HasRows())
            {
                return dt.AsEnumerable().Select(d => d.Field<string>("ZrCode")).ToList();
            }
            else
            {
                return new List<string>(0);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// ab'c becomes ab''c. A null input returns null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}

/*
 * Builds and runs SQL that lists samples in the '试验' step and assigns them to testers through
 * T_CK_TaskList rows. All queries are limited to one FC. Admins see every matching row, while
 * other users see only task rows addressed to the current user. AllotTask first looks up the
 * project's default tester with GetDefaultTrialUser, then inserts one task row per sample.
 * TransferTask hands existing tasks to another tester, and both writes run as one transaction that
 * returns null on success or the error message on failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZrApplicationMap;
using ZrDbComponent;
using ZrLog4Net;
using ZR.Runtime;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;

namespace ZrTrialTaskManage.ProjectAllot
{
    public class BllProjectAllot
    {
        /// <summary>
        /// Returns the distinct ZRCode values whose flow is in the '试验' step for the FC, or an
        /// empty list (never null) when nothing matches.
        /// </summary>
        public List<string> GetNeedShowZrCodes(string fc)
        {
            string subSql;
            // Admins read the flow table directly; other users get only codes that join to a task
            // row sent to them, matched on ZRCode, FC and IsDel.
            if (ApplicationData.IsSuperAdmin || ApplicationData.IsAdmin)
            {
                subSql = string.Format("SELECT DISTINCT ZRCode FROM T_CK_CheckFlowInfo WHERE CurrentStep='试验' AND FC='{0}' AND IsDel=0",SqlText(fc));
            }
            else
            {
                subSql = string.Format(@"SELECT DISTINCT a.ZRCode FROM T_CK_TaskList a INNER JOIN T_CK_CheckFlowInfo b ON a.ZRCode=b.ZRCode AND a.FC=b.FC AND a.IsDel=b.IsDel WHERE a.ToUserCode='{0}' AND b.CurrentStep='试验' AND a.FC='{1}' AND a.IsDel=0", SqlText(ApplicationData.CurrentUserCode), SqlText(fc));
            }
            DataTable table = subSql.QueryTableWithArrayByte();
            // Only the first column is read, so each row yields one code string.
            return table.NotHasRows() ? new List<string>() : table.AsEnumerable().Select(i => i[0].ToString()).ToList();
        }

        /// <summary>
        /// 根据样品编号分组得到任务分配经典列表数据
        /// </summary>
        public PageInfo GetPageInfoGroupBySampleID(IList<string> zrCodes, string where, string fc, bool isAdmin)
        {
            // Nothing is queried here; the PageInfo only carries SQL pieces. For admins the task
            // join is LEFT, so samples without a task still appear with an empty tester. For other
            // users it is INNER, and the ToUserCode filter keeps only their own tasks.
            PageInfo pageInfo = new PageInfo
            {
                // order by必需 用于外层
                OrderByFields = " ORDER BY SampleID desc",
                JoinSelectOrderByFields = "ORDER BY b.SampleID desc",
                SelectFields = @"d.RowID,b.ZRCode,c.CurrentFlow,c.AllFlow,CASE WHEN ISNULL(j.CustomName,'')='' THEN j.Name ELSE j.CustomName END Name,b.SampleID,c.CurrentStep,b.TrustID,b.ReportID,b.ProjectName,b.ProjectCode,b.TrustDate,b.TrustDepartmentName,b.ConstructDepartmentName,d.ToUserCode,d.ToUserName",
                SelectFieldsForHeadText = "RowID,ZRCode,CurrentFlow,AllFlow,Name 项目名称,SampleID 样品编号,ToUserCode,ToUserName 试验员,CurrentStep 当前阶段,TrustID 委托编号,ReportID 报告编号,ProjectName 工程名称,ProjectCode 工程代码,TrustDepartmentName 委托单位,ConstructDepartmentName 施工单位,TrustDate 委托日期",

                TableName = @"T_CK_CheckCommonInfo b LEFT JOIN T_Base_JCTreeForUser j ON b.ZRCode=j.ZRCode AND b.FC=j.FC AND j.IsDel=b.IsDel INNER JOIN T_CK_CheckFlowInfo c ON b.SampleGuid=c.SampleGuid AND b.FC=c.FC AND c.IsDel=b.IsDel AND c.CurrentStep='试验'"
                    + $" {(isAdmin ? "LEFT" : "INNER")} JOIN" + @" T_CK_TaskList d ON b.SampleID=d.SampleID AND b.ZRCode = d.ZRCode AND b.FC=d.FC AND d.IsDel=b.IsDel AND d.TaskAllotClassify=2 AND d.Tag='试验'",


                //取等于符合的 只取1条分配否则显示重复 解决:增加筛选条件
                Where = $@"WHERE b.IsDel=0 AND b.FC='{SqlText(fc)}'{(isAdmin ? "" : $" AND d.ToUserCode='{SqlText(ApplicationData.CurrentUserCode)}'")}"
            };

            // Adds a join that limits b to the given codes, and only when the list has items; an
            // empty list applies no code filter.
            if (zrCodes.HasItem()) pageInfo.TableName += zrCodes.ZRCodesToInnerTable("b");
            if (!string.IsNullOrEmpty(where))
            {
                // The caller's text is appended unchanged after the built WHERE, so it must begin
                // with a connector such as AND.
                pageInfo.Where += where;
            }
            return pageInfo;
        }

        /// <summary>
        /// 分配任务
        /// </summary>
        public string AllotTask(IList<string> sampleIDs, IList<string> sampleGuids, string zrCode,string projectGuid, string fc)
        {
            // A missing project row or a blank tester code stops before any insert and returns a
            // message instead of null.
            var item = GetDefaultTrialUser(projectGuid,fc);
            if (item == null || item.Item1.IsBlank())
            {
                File.WriteLine($"{GetType().FullName} 工程 {projectGuid} 没有绑定试验员");
                return "工程没有绑定试验员";
            }

            // The doubled braces leave {0} and {1} as format slots for each sample's ID and Guid,
            // while the other values are fixed into the template once.
            string sqlStr = @"INSERT INTO T_CK_TaskList(SampleID,SampleGuid,FC,ZRCode,FromUserCode,FromUserName,ToUserCode,ToUserName,Tag,TaskAllotClassify)" +
                            $@"VALUES('{{0}}','{{1}}'" +
                            $@",'{SqlText(fc)}','{SqlText(zrCode)}','{SqlText(ApplicationData.CurrentUserCode)}','{SqlText(ApplicationData.CurrentUserName)}','{SqlText(item.Item1)}','{SqlText(item.Item2)}','试验',2)";
            var list = new List<string>();
            // Items are paired by index, so sampleGuids needs at least as many entries as
            // sampleIDs; an empty sampleIDs gives an empty batch.
            for (int i = 0; i < sampleIDs.Count; i++)
            {
                list.Add(string.Format(sqlStr,SqlText(sampleIDs[i]),SqlText(sampleGuids[i])));
            }

            try
            {
                list.ExecuteSqlTran();
                return null;
            }
            catch (Exception e)
            {
                File.WriteException(e);
                return e.Message;
            }
            
        }

        /// <summary>
        /// 获取工程绑定试验员信息
        /// </summary>
        /// <returns>成功.item1:试验员编码.item2:试验员名称 失败返回null</returns>
        public Tuple<string,string> GetDefaultTrialUser(string projectGuid, string fc)
        {
            // TOP 1 takes a single project row even if several match.
            string tempSql = @"SELECT TOP 1 DefaultTrialUserCode,DefaultTrialUserName FROM T_SYS_Project WHERE ProjectGuid='{0}' AND FC='{1}' AND IsDel=0";
            DataTable table = string.Format(tempSql,SqlText(projectGuid),SqlText(fc)).QueryTableWithArrayByte();
            if (table.NotHasRows()) return null;
            // Cells are turned into text with ToString, so a DBNull cell yields an empty string
            // rather than null.
            return new Tuple<string, string>(table.Rows[0][0].ToString(), table.Rows[0][1].ToString());
        }


        /// <summary>
        /// Each entry maps a SampleID (key) to a ZRCode (value). Its statement either moves an
        /// existing trial task to the new tester or inserts one if none exists, all in one
        /// transaction.
        /// </summary>
        public string TransferTask(Dictionary<string, string> list, string fc, string userCode, string userName)
        {
            // Slots: 0 is the SampleID, 1 the ZRCode, 2 the FC, 3 and 4 the current user as
            // sender, and 5 and 6 the new tester.
            string sql = $@"IF EXISTS(SELECT 1 FROM T_CK_TaskList WHERE SampleID='{{0}}' AND ZRCode='{{1}}' AND FC='{{2}}' AND IsDel=0 AND TaskAllotClassify=2) UPDATE T_CK_TaskList SET ToUserCode='{{5}}',ToUserName='{{6}}' WHERE SampleID='{{0}}' AND ZRCode='{{1}}' AND FC='{{2}}' AND IsDel=0 AND TaskAllotClassify=2 ELSE " + @" INSERT INTO T_CK_TaskList(SampleID,ZRCode,FC,FromUserCode,FromUserName,ToUserCode,ToUserName,Tag,TaskAllotClassify)VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}','试验',2)";
            var sqlList = list.Select(kv => string.Format(sql, SqlText(kv.Key), SqlText(kv.Value), SqlText(fc), SqlText(ApplicationData.CurrentUserCode), SqlText(ApplicationData.CurrentUserName), SqlText(userCode), SqlText(userName))).ToList();
            try
            {
                sqlList.ExecuteSqlTran();
                return null;
            }
            catch (Exception e)
            {
                File.WriteException(e);
                return e.Message;
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote, so O'Brien becomes O''Brien and stays inside its quoted
            // literal; null stays null, which string.Format writes as empty.
            return value?.Replace("'", "''");
        }
    }
}

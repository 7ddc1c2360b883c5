/*
 * Runs the monthly performance calculation for one factory code. It clears earlier results and
 * makes sure a per-month sample snapshot table exists, seeded from the previous month's snapshot.
 * It then writes each tester's share of the samples archived in the month into
 * T_Performance_Details. It also compares the snapshot with live sample data and writes adjustment
 * rows for samples whose amounts or archive date changed, and finally refreshes the snapshot.
 * Table setup runs at once, while detail inserts and snapshot upserts are collected in one list
 * and submitted together at the end; the instance field holding the snapshot table name links the
 * steps.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrLog4Net;

namespace NorleVia.TaskPerformanceAmountV2
{
    public class BllCalc
    {
        /// <summary>
        /// Snapshot table for the month being calculated: the fixed prefix plus the month as
        /// yyyyMM. Performance assigns it, and step2, step4GetChangeSampleDataTable and
        /// step5SaveCopyData read it, so they depend on Performance having set it first.
        /// </summary>
        private string sampleCopyTableName;

        /// <summary>
        /// 绩效计算和变更处理，包括3步
        /// 1、复制样品相关描述表，用于记录绩效计算时的样品数据快照。
        /// 2、生成本月绩效计算记录
        /// 3、对比样品相关信息表，将变更过的样品信息，生成变更样品的绩效数据，绩效实际
        /// </summary>
        /// <param name="calcMonth">绩效计算月份</param>
        /// <param name="fc">分厂厂码</param>
        /// <returns></returns>
        public BaseResult Performance(DateTime calcMonth, string fc)
        {
            // Checked first, so an invalid month returns an error before any history is deleted or
            // any table is created.
            if (calcMonth.Year < 2020)
                return (BaseResultInstance.Error("参数有误，年份不能早于2020年。"));

            // The factory code is escaped once here and then embedded directly by init,
            // deleteHistory and the step methods. Escaping it again there would double any quote.
            fc = sqlValue(fc);
            //2020年7月首次上线绩效，是上线月。 
            if (calcMonth.Year == 2020 && calcMonth.Month == 7)
            {
                // In the go-live month all detail and snapshot rows of the factory are removed. In
                // every other month only that month's detail rows are deleted, so earlier months
                // keep their results.
                init(fc);
            }
            else
            {
                //只删除指定月份，已经运行过绩效后，调小时间，会遗留历史数据问题。
                deleteHistory(calcMonth, fc);
            }
            // Must be set before step2, step4 and step5, which read this field instead of taking
            // the name as a parameter.
            sampleCopyTableName = "T_Performance_SampleInfoCopy" + calcMonth.ToString("yyyyMM");

            //使用客户端连SQL代码，结构变更需同数据库一并更新
            string msg = step1CheckPrevSampleCopyTable(calcMonth);
            // Steps 1 and 2 execute their SQL immediately. A non-empty message from either one
            // stops the run before any detail row is built.
            if (msg.IsNotBlank())
                return (BaseResultInstance.Error(msg));
            msg = step2CopyPrevSampleCopyTable(calcMonth, fc);
            if (msg.IsNotBlank())
                return (BaseResultInstance.Error(msg));
            // The later steps only append statements to this list; nothing in it reaches the
            // database until the ExecuteSqlTran call below.
            List<string> listSql = new List<string>();
            DataTable dtPerformanceData = step3GetPerformanceData(calcMonth, fc);
            step3SavePerformanceData(calcMonth, fc, listSql, dtPerformanceData);

            // Reads the snapshot just seeded from the previous month. It therefore finds samples
            // whose live amounts or archive date differ from what was recorded when they were last
            // calculated.
            DataTable dtChangePerformanceData = step4GetChangeSampleDataTable(fc);
            step4SaveChangePerformanceData(calcMonth, fc, listSql, dtChangePerformanceData);

            // Snapshot upserts come after all detail inserts. The change data is written second,
            // so for a sample present in both tables, its later UPDATE leaves the new values in
            // place.
            step5SaveCopyData(calcMonth, fc, listSql, dtPerformanceData);
            step5SaveCopyData(calcMonth, fc, listSql, dtChangePerformanceData);
            //为什么这步需要放在最后，是为了万一发生异常，不影响下个月的绩效计算，会把以始未修改之前的数据纳入计算。
            //放到这里，一起执行，好多个SQL会有少量语句异常，绩效计算与复制数据时间短
            try
            {
                // If the batch throws, the exception is logged and its message is returned as an
                // error result. On success the result carries no data.
                SQLObbeVik.ExecuteSqlTran(listSql);
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteException(ex);
                return (BaseResultInstance.Error(ex.Message));
            }
            return (BaseResultInstance.Ok(null));
        }

        /// <summary>
        /// SQL字符串值中的单引号转义
        /// </summary>
        private static string sqlValue(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// 上线月,初始化一些全程只做一次的操作。
        /// </summary>
        private void init(string fc)
        {
            // Executed at once rather than added to the main batch, so these deletes take effect
            // even if the later batch throws.
            List<string> sqlList = new List<string>();
            sqlList.Add(string.Format("DELETE FROM T_Performance_Details WHERE FC='{0}'", fc));
            sqlList.Add(string.Format("DELETE FROM T_Performance_SampleInfoCopy WHERE FC='{0}'", fc));
            SQLObbeVik.ExecuteSqlTran(sqlList);
        }
        /// <summary>
        /// 删除历史计算，主要用于补算过去月份的绩效
        /// </summary>
        /// <param name="month"></param>
        /// <returns></returns>
        private void deleteHistory(DateTime month, string fc)
        {
            List<string> sqlList = new List<string>();
            // PerformanceMonth is stored as yyyy-MM text, so this removes the base rows and
            // adjustment rows that step3 and step4 wrote for this month.
            sqlList.Add(string.Format("DELETE FROM T_Performance_Details WHERE PerformanceMonth='{0}' AND FC='{1}'", month.ToString("yyyy-MM"), fc));
            SQLObbeVik.ExecuteSqlTran(sqlList);
        }

        /// <summary>
        /// 检查上月复制样品数据表是否存在，不存在则基于 T_Performance_SampleInfoCopy 建立。
        /// </summary>
        /// <param name="month">绩效计算月份</param>
        private string step1CheckPrevSampleCopyTable(DateTime month)
        {
            // Returns null when the previous month's table already exists or was just created, and
            // the logged exception message when creation fails.
            var prevMonth = month.AddMonths(-1);
            string tbName = $"T_Performance_SampleInfoCopy" + prevMonth.ToString("yyyyMM");
            bool existsTable = SQLObbeVik.TableExists(tbName);
            if (existsTable)
                return null;
            // WHERE 1=2 matches no row, so SELECT INTO only creates an empty table with the
            // columns of T_Performance_SampleInfoCopy. This gives step2 a source table even in the
            // first calculated month.
            string sqlCreate = string.Format("SELECT * INTO {0} FROM T_Performance_SampleInfoCopy WHERE 1=2", tbName);
            try
            {
                SQLObbeVik.ExecuteSql(sqlCreate);
                return null;
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteException(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// 复制上月的样品数据表，用于绩效计算并保留当月绩效时的样品情况。                
        /// </summary>
        private string step2CopyPrevSampleCopyTable(DateTime month, string fc)
        {
            var prevMonth = month.AddMonths(-1);
            string tbName = $"T_Performance_SampleInfoCopy" + prevMonth.ToString("yyyyMM");
            // The check is on the current month's table. If it exists, the month is being
            // recalculated and only this factory's rows are replaced with the previous month's;
            // otherwise the whole previous table is cloned.
            bool existsTable = SQLObbeVik.TableExists(sampleCopyTableName);
            if (existsTable)
            {
                // Deleting first keeps a rerun from leaving two snapshot rows per sample for this
                // factory.
                string dels = string.Format("DELETE FROM {0} WHERE FC='{1}'", sampleCopyTableName, fc);
                try
                {
                    SQLObbeVik.ExecuteSql(dels);
                }
                catch (Exception ex)
                {
                    ZrLog4Net.File.WriteException(ex);
                    return ex.Message;
                }
                // Only the listed columns are copied, so RowID, IsDel and CreateDateTime are left
                // to the target table itself.
                string insertFormat = @"INSERT INTO {0} (FC,ZRCode,SampleID,AmountOriginal,Amount,ArchivedDate,PerformanceMonth,LastModifyDateTime)SELECT FC,ZRCode,SampleID,AmountOriginal,Amount,ArchivedDate,PerformanceMonth,LastModifyDateTime FROM {1} WHERE FC='{2}'";
                string sqlInsert = string.Format(insertFormat
                                        , sampleCopyTableName
                                        , tbName
                                        , fc);
                try
                {
                    SQLObbeVik.ExecuteSql(sqlInsert);
                }
                catch (Exception ex)
                {
                    ZrLog4Net.File.WriteException(ex);
                    return ex.Message;
                }
                return null;
            }
            else
            {
                string mtn = month.ToString("yyyyMM");
                List<string> sqls = new List<string>();
                // SELECT INTO copies every row of the previous table, for all factory codes, but
                // no primary key, defaults or indexes. The following statements add a primary key
                // on RowID, defaults for IsDel and CreateDateTime, and an index on SampleID.
                sqls.Add(string.Format("SELECT * INTO {0} FROM {1}", sampleCopyTableName, tbName));
                sqls.Add(string.Format("ALTER TABLE {0} ADD PRIMARY KEY (RowID);", sampleCopyTableName));
                // Constraint names carry the month suffix because they must be unique within the
                // schema, while an index name only has to be unique within its table.
                sqls.Add(string.Format("ALTER TABLE {0} ADD CONSTRAINT bratalin_isdel_SampleInfoCopy{1} DEFAULT (0) FOR IsDel", sampleCopyTableName, mtn));
                sqls.Add(string.Format("ALTER TABLE {0} ADD CONSTRAINT bratalin_cd_SampleInfoCopy{1} DEFAULT (getdate()) FOR CreateDateTime", sampleCopyTableName, mtn));
                sqls.Add(string.Format("CREATE INDEX sid ON {0}(SampleID) include(ZRCode,FC)", sampleCopyTableName, tbName));

                try
                {
                    // The five statements go through one ExecuteSqlTran call. On failure the
                    // logged message is returned and Performance stops.
                    SQLObbeVik.ExecuteSqlTran(sqls);
                    return null;
                }
                catch (Exception ex)
                {
                    ZrLog4Net.File.WriteException(ex);
                    return ex.Message;
                }
            }
        }

        /// <summary>
        /// 获取绩效计算数据
        /// </summary>
        /// <param name="month"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        private DataTable step3GetPerformanceData(DateTime month, string fc)
        {
            //查询条件：试验任务、当月已归档
            string sql = @"
SELECT  a.ZRCode,a.SampleID,a.FC,a.AmountOriginal,a.AmountOriginal AS AmountOriginalPerformance,a.Amount,a.Amount AS AmountPerformance
,a.ArchivedDate,b.ToUserCode,b.ToUserName,b.WorkloadPercent
FROM T_CK_CheckCommonInfo a
INNER JOIN T_CK_TaskList b ON a.ZRCode=b.ZRCode AND a.SampleID=b.SampleID AND a.FC=b.FC AND a.IsDel=b.IsDel AND b.Tag='试验'
WHERE a.ArchivedDate>='{0}-01 00:00:00' AND a.ArchivedDate<'{1}-01 00:00:00' AND a.FC='{2}' AND a.IsDel=0
";
            // The bounds run from the first day of the month, included, to the first day of the
            // next month, excluded; AddMonths(1) rolls December into January of the following
            // year. The join yields one row per assigned test task, so a sample shared by two
            // people appears twice.
            string sql_tail = string.Format(sql,
                            month.ToString("yyyy-MM"),
                            month.AddMonths(1).ToString("yyyy-MM"),
                            fc
                            );
            return SQLObbeVik.QueryTable(sql_tail);
        }

        /// <summary>
        /// 插入实体人员绩效计算记录数据
        /// </summary>
        /// <param name="month"></param>
        /// <param name="fc"></param>
        /// <param name="listSql"></param>
        /// <param name="dtPerformanceData"></param>
        private void step3SavePerformanceData(DateTime month, string fc, List<string> listSql, DataTable dtPerformanceData)
        {
            string insertFormat = @"INSERT INTO T_Performance_Details(SampleID,ZRCode,FC,AmountOriginalPerformance,AmountOriginalPerformanceActual,AmountPerformance,AmountPerformanceActual,PersonCode,PersonName,ArchivedDate,PerformanceMonth)" +
                                         "VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}')";
            string str_month = month.ToString("yyyy-MM");

            //目标
            List<Tuple<string, string, string, string, string, string, string, Tuple<string>>> list = new List<Tuple<string, string, string, string, string, string, string, Tuple<string>>>();

            // Each person's share is the amount times WorkloadPercent / 100, applied to both the
            // original and the discounted amount. For example, 1000 at 40 percent gives 400.
            for (int j = 0; j < dtPerformanceData.Rows.Count; j++)
            {
                decimal workPercent = dtPerformanceData.Rows[j]["WorkloadPercent"].CastTo<decimal>();
                decimal amountOriginalPerformance = dtPerformanceData.Rows[j]["AmountOriginalPerformance"].CastTo<decimal>();
                decimal amountPerformance = dtPerformanceData.Rows[j]["AmountPerformance"].CastTo<decimal>();

                decimal amountOriginalPerformanceActual = amountOriginalPerformance * workPercent / 100;
                decimal amountPerformanceActual = amountPerformance * workPercent / 100;

                string SampleID = dtPerformanceData.Rows[j]["SampleID"].ToString();
                // Values are turned into strings here so the insert below can quote them; the
                // archive date keeps millisecond precision.
                list.Add(new Tuple<string, string, string, string, string, string, string, Tuple<string>>(SampleID, dtPerformanceData.Rows[j]["ZRCode"].ToString(), dtPerformanceData.Rows[j]["FC"].ToString(), amountOriginalPerformanceActual.ToString(), amountPerformanceActual.ToString(), dtPerformanceData.Rows[j]["ToUserCode"].ToString(), dtPerformanceData.Rows[j]["ToUserName"].ToString(), new Tuple<string>(dtPerformanceData.Rows[j]["ArchivedDate"].CastTo<DateTime>().ToString("yyyy-MM-dd HH:mm:ss.fff"))));
            }

            foreach (var item in list)
            {
                // The computed share goes into both the Performance and the PerformanceActual
                // column, so the two are equal on a base row. Only text columns are escaped; the
                // numbers and the formatted date are not.
                listSql.Add(string.Format(insertFormat,
                        sqlValue(item.Item1),
                        sqlValue(item.Item2),
                        sqlValue(item.Item3),
                        item.Item4,
                        item.Item4,
                        item.Item5,
                        item.Item5,
                        sqlValue(item.Item6),
                        sqlValue(item.Item7),
                        item.Rest.Item1,
                        str_month
                        ));
            }
        }

        private DataTable step4GetChangeSampleDataTable(string fc)
        {
            //分别判断，是因为多个联合，有一份数据不满足，就导致无数据。
            string sqlJoin = @"SELECT a.ZRCode,a.SampleID,a.AmountOriginal,b.AmountOriginal AmountOriginalNew,a.Amount,b.Amount as AmountNew,a.ArchivedDate
,b.ArchivedDate as ArchivedDateNew,a.PerformanceMonth FROM " + sampleCopyTableName + @" a 
INNER JOIN T_CK_CheckCommonInfo b ON a.ZRCode=b.ZRCode AND a.SampleID=b.SampleID AND a.FC=b.FC AND a.IsDel=b.IsDel ";
            string whereFormat = @" WHERE a.IsDel=0 AND a.FC='{0}' ";

            string where = string.Format(whereFormat, fc);
            // Each branch adds one difference test to the join, and UNION ALL keeps duplicates. A
            // sample with two changed fields therefore comes back twice, which is why both save
            // methods skip repeated SampleIDs. Samples deleted in the live table drop out because
            // IsDel is part of the join.
            string byAmountOriginal = sqlJoin + " AND a.AmountOriginal<>b.AmountOriginal" + where;
            string byAmount = sqlJoin + " AND a.Amount<>b.Amount" + where;
            string byArchivedDate = sqlJoin + " AND a.ArchivedDate<>b.ArchivedDate" + where;
            string sql = byAmountOriginal + " UNION ALL " + byAmount + " UNION ALL " + byArchivedDate;

            return SQLObbeVik.QueryTable(sql);
        }

        /// <summary>
        /// 保存变更的绩效记录数据
        /// </summary>
        /// <param name="month"></param>
        /// <param name="fc"></param>
        /// <param name="listSql"></param>
        /// <param name="dtChangePerformanceData"></param>
        private void step4SaveChangePerformanceData(DateTime month, string fc, List<string> listSql, DataTable dtChangePerformanceData)
        {
            // Nothing is appended when the comparison found no changed sample.
            if (dtChangePerformanceData != null && dtChangePerformanceData.Rows.Count == 0)
                return;
            List<ChangePerformanceSample> listChangeSample = new List<ChangePerformanceSample>();
            string performanceMonth = month.ToString("yyyy-MM"); //2020_07

            // Keys are SampleIDs already handled, so a sample returned by several UNION branches
            // is processed once, using its first row.
            Dictionary<string, bool> distinctChangeSample = new Dictionary<string, bool>(); 
            for (int i = 0; i < dtChangePerformanceData.Rows.Count; i++)
            {
                string sid = dtChangePerformanceData.Rows[i]["SampleID"].ToString();
                if (sid == "KAJ012000024")
                    Console.WriteLine("");
                if (distinctChangeSample.ContainsKey(sid))
                    continue;
                distinctChangeSample.Add(sid, true);

                //获取任务绩效人员
                string sql_task = string.Format("SELECT * FROM T_CK_TaskList where SampleID='{0}' AND IsDel=0 AND Tag='试验'", sqlValue(sid));
                // The current test-task assignees and their WorkloadPercent determine the new
                // split.
                var dtTask = SQLObbeVik.QueryTableWithArrayByte(sql_task);

                // Sums every earlier detail row per person for this sample, across all months and
                // adjustment rows. The totals are what each person has been credited so far.
                var dtPrevLogDistinct = SQLObbeVik.QueryTableWithArrayByte(string.Format("SELECT PersonCode,PersonName,SampleID,SUM(AmountOriginalPerformanceActual) AmountOriginalPerformanceActual,SUM(AmountPerformanceActual) AmountPerformanceActual FROM T_Performance_Details where SampleID='{0}' AND IsDel=0 AND FC='{1}' GROUP BY PersonCode,PersonName,SampleID", sqlValue(sid), fc));
                for (int j = 0; j < dtPrevLogDistinct.Rows.Count; j++)
                {                    
                    // The most recent detail row of the person supplies AmountOriginalPerformance
                    // and AmountPerformance. Rows[0] is present because the grouping above only
                    // yields persons who have at least one row.
                    var dtPrevLog2 = SQLObbeVik.QueryTableWithArrayByte(string.Format("SELECT TOP 1 AmountOriginalPerformance, AmountPerformance FROM T_Performance_Details where SampleID='{0}' AND IsDel=0 AND FC='{1}' AND PersonCode='{2}' ORDER BY RowID DESC", sqlValue(sid), fc, sqlValue(dtPrevLogDistinct.Rows[j]["PersonCode"].ToString())));
                    

                    // One helper object per previously credited person. The before and after
                    // amounts and dates come from the comparison row; the credited totals come
                    // from the grouped query.
                    ChangePerformanceSample changeSample = new ChangePerformanceSample(dtChangePerformanceData.Rows[i]["ZRCode"].ToString(), sid, fc);
                    listChangeSample.Add(changeSample);
                    changeSample.PersonCode = dtPrevLogDistinct.Rows[j]["PersonCode"].ToString();
                    changeSample.PersonName = dtPrevLogDistinct.Rows[j]["PersonName"].ToString();
                    changeSample.ArchivedDate = dtChangePerformanceData.Rows[i]["ArchivedDate"].CastTo<DateTime>();
                    changeSample.ArchivedDateNew = dtChangePerformanceData.Rows[i]["ArchivedDateNew"].CastTo<DateTime>();
                    changeSample.AmountOriginal = dtChangePerformanceData.Rows[i]["AmountOriginal"].CastTo<decimal>();
                    changeSample.Amount = dtChangePerformanceData.Rows[i]["Amount"].CastTo<decimal>();
                    changeSample.AmountOriginalNew = dtChangePerformanceData.Rows[i]["AmountOriginalNew"].CastTo<decimal>();
                    changeSample.AmountNew = dtChangePerformanceData.Rows[i]["AmountNew"].CastTo<decimal>();
                    changeSample.AmountOriginalPerformance = dtPrevLog2.Rows[0]["AmountOriginalPerformance"].CastTo<decimal>();
                    changeSample.AmountPerformance = dtPrevLog2.Rows[0]["AmountPerformance"].CastTo<decimal>();
                    changeSample.AmountOriginalPerformanceActual = dtPrevLogDistinct.Rows[j]["AmountOriginalPerformanceActual"].CastTo<decimal>();
                    changeSample.AmountPerformanceActual = dtPrevLogDistinct.Rows[j]["AmountPerformanceActual"].CastTo<decimal>();
                }

                //计算绩效
                for (int j = 0; j < dtTask.Rows.Count; j++)
                {
                    decimal workPercent = dtTask.Rows[j]["WorkloadPercent"].CastTo<decimal>();
                    //使用约束改为唯一
                    var target = listChangeSample.FirstOrDefault(x => x.PersonCode == dtTask.Rows[j]["ToUserCode"].ToString() && x.PersonName == dtTask.Rows[j]["ToUserName"].ToString() && x.SampleID == sid);
                    // Matching is by code, name and SampleID over all objects collected so far. A
                    // current assignee never credited for this sample has no object, and the
                    // exception is not caught here or in Performance, so the run ends before the
                    // batch executes.
                    if (target == null)
                        throw new Exception($"找不到数据，样品编号:{sid}，绩效人员:{dtTask.Rows[j]["ToUserName"].ToString()}({dtTask.Rows[j]["ToUserCode"].ToString()})");
                    if (target.SampleID == "KAJ012000024")
                        Console.WriteLine("");

                    // New share = new amount × WorkloadPercent / 100. A credited person no longer
                    // among the tasks keeps the default 0; for example, a removed person credited
                    // 400 later receives an adjustment of -400.
                    target.AmountOriginalPerformanceNew = target.AmountOriginalNew * workPercent / 100;
                    target.AmountPerformanceNew = target.AmountNew * workPercent / 100;
                }
            }

            string insertFormat = @"INSERT INTO T_Performance_Details(SampleID,ZRCode,FC,AmountOriginalPerformance,AmountOriginalPerformanceActual,AmountPerformance,AmountPerformanceActual,PersonCode,PersonName,ArchivedDate,PerformanceMonth,Remark)" +
                                "VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}')";
            foreach (var item in listChangeSample)
            {
                if (item.SampleID == "SQ52000090")
                    Console.WriteLine("");
                //判断是否是修改时间了，如果修改了时间，任务里的任务人有可能会变更，这里就不要计算了。
                if (item.ArchivedDate != item.ArchivedDateNew)
                {
                    // When the archive date changed, the whole previous credit is reversed by one
                    // negative row (400 credited becomes -400). That row is booked to the current
                    // month with the new archive date.
                    item.AmountOriginalPerformanceActualNew = -item.AmountOriginalPerformanceActual;
                    item.AmountPerformanceActualNew = -item.AmountPerformanceActual;
                    // The remark records, as readable text stored with the row, the old month and
                    // credit, the current month's computed share and both adjustments.
                    string remark = $"{item.ArchivedDate.ToString("yyyy-MM")}绩效：{item.AmountPerformanceActual}，{performanceMonth}绩效：{item.AmountPerformanceNew}；总价绩效调整:{item.AmountOriginalPerformanceActualNew}，折后价绩效调整:{item.AmountPerformanceActualNew}";
                    // FC comes from the fc parameter already escaped in Performance, so it is
                    // inserted without sqlValue.
                    listSql.Add(string.Format(insertFormat,
                                sqlValue(item.SampleID),
                                sqlValue(item.ZRCode),
                                item.FC,
                                item.AmountOriginalNew, //总价
                                item.AmountOriginalPerformanceActualNew,
                                item.AmountNew,//折后价
                                item.AmountPerformanceActualNew,
                                sqlValue(item.PersonCode),
                                sqlValue(item.PersonName),
                                item.ArchivedDateNew.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                performanceMonth,
                                remark 
                                ));
                }
                else
                {
                    //按月份时间段，给被取消绩效的人插入失效记录
                    //判断绩效是否为计算后的绩效，实际绩效与计算绩效相同是无需变更。
                    if (item.AmountPerformanceActual != item.AmountPerformanceNew
                        || item.AmountOriginalPerformanceActual != item.AmountOriginalPerformanceNew)
                    {
                        // A row is written only when the credited total differs from the newly
                        // computed share, and it carries the difference. For example, 400 credited
                        // and a new share of 600 gives +200, so the person's rows then sum to the
                        // new share.
                        item.AmountOriginalPerformanceActualNew = item.AmountOriginalPerformanceNew - item.AmountOriginalPerformanceActual;
                        item.AmountPerformanceActualNew = item.AmountPerformanceNew - item.AmountPerformanceActual;
                        string remark = $"{item.ArchivedDate.ToString("yyyy-MM")}绩效：{item.AmountPerformanceActual}，{performanceMonth}绩效：{item.AmountPerformanceNew}；总价绩效调整:{item.AmountOriginalPerformanceActualNew}，折后价绩效调整:{item.AmountPerformanceActualNew}";
                        listSql.Add(string.Format(insertFormat,
                                sqlValue(item.SampleID),
                                sqlValue(item.ZRCode),
                                item.FC,
                                item.AmountOriginalNew, //总价格
                                item.AmountOriginalPerformanceActualNew,
                                item.AmountNew, //折后价
                                item.AmountPerformanceActualNew,
                                sqlValue(item.PersonCode),
                                sqlValue(item.PersonName),
                                item.ArchivedDateNew.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                performanceMonth,
                                remark
                                ));
                    }
                }

            }
        }

        /// <summary>
        /// 保存本月样品绩效计算快照数据
        /// </summary>
        /// <param name="month"></param>
        /// <param name="fc"></param>
        /// <param name="listSql"></param>
        /// <param name="dtPerformanceData"></param>
        private void step5SaveCopyData(DateTime month, string fc, List<string> listSql, DataTable dtPerformanceData)
        {
            //使用约束改为唯一，这的目的是去掉任务人重复的记录
            var list = new Dictionary<string, bool>();
            // Upserts one snapshot row per sample, with {7} as the month's snapshot table. An
            // undeleted row matching the sample, ZRCode and factory is updated in place; otherwise
            // a new row is inserted.
            string fmt = "IF EXISTS(SELECT 1 FROM {7} WHERE SampleID='{0}' AND ZRCode='{1}' AND FC='{2}' AND IsDel=0) " +
                         "UPDATE {7} SET AmountOriginal='{3}',Amount='{4}',ArchivedDate='{5}',PerformanceMonth='{6}',LastModifyDateTime=GETDATE() WHERE SampleID='{0}' AND ZRCode='{1}' AND FC='{2}' AND IsDel=0 " +
                         "ELSE " +
                         " INSERT INTO {7}(SampleID,ZRCode,FC,AmountOriginal,Amount,ArchivedDate,PerformanceMonth)" +
                                         "VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}')";
            string str_month = month.ToString("yyyy-MM");

            // The same method serves both tables: the change table has the New columns and their
            // values are stored, while the base performance data only has the plain columns.
            string amountOriginalMoney = dtPerformanceData.Columns.Contains("AmountOriginalNew") ? "AmountOriginalNew" : "AmountOriginal";
            string amountMoney = dtPerformanceData.Columns.Contains("AmountNew") ? "AmountNew" : "Amount";
            string archivedDate = dtPerformanceData.Columns.Contains("ArchivedDateNew") ? "ArchivedDateNew" : "ArchivedDate";
            for (int i = 0; i < dtPerformanceData.Rows.Count; i++)
            {
                // The base data has one row per assignee, so only the first row of each sample
                // becomes an upsert. The dictionary is local to one call, so a sample present in
                // both calls gets two statements and the later one wins.
                if (list.ContainsKey(dtPerformanceData.Rows[i]["SampleID"].ToString()))
                    continue;
                list.Add(dtPerformanceData.Rows[i]["SampleID"].ToString(), true);
                listSql.Add(string.Format(fmt,
                        sqlValue(dtPerformanceData.Rows[i]["SampleID"].ToString()),
                        sqlValue(dtPerformanceData.Rows[i]["ZRCode"].ToString()),
                        fc,
                        dtPerformanceData.Rows[i][amountOriginalMoney].CastTo<decimal>(),
                        dtPerformanceData.Rows[i][amountMoney].CastTo<decimal>(),
                        dtPerformanceData.Rows[i][archivedDate].CastTo<DateTime>().ToString("yyyy-MM-dd HH:mm:ss.fff"),
                        str_month,
                        sampleCopyTableName
                        ));
            }
        }

        /// <summary>
        /// 指定月份，2020-07；当月是否已经计算。
        /// <requires>记录表T_Performance_Details</requires>
        /// </summary>
        /// <param name="month"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool Exists(DateTime month, string fc)
        {
            // True when any undeleted detail row exists for the month and factory. Performance
            // does not consult it and deletes that month's rows regardless.
            return SQLObbeVik.DataExists("T_Performance_Details", new string[]
            {
                $"PerformanceMonth='{month.ToString("yyyy-MM")}'",
                $"FC='{sqlValue(fc)}'",
                "IsDel=0",
            });
        }
    }

    /// <summary>
    /// 变更样品的辅助信息
    /// </summary>
    class ChangePerformanceSample
    {
        /// <summary>
        /// Only the sample identity is set here. step4SaveChangePerformanceData fills in the
        /// person, the old and new amounts and dates, and the computed New and ActualNew values
        /// afterwards.
        /// </summary>
        public ChangePerformanceSample(string zrCode, string sampleID, string fc)
        {
            ZRCode = zrCode;
            SampleID = sampleID;
            FC = fc;
        }

        /// <summary>
        /// 样品编号
        /// </summary>
        public string ZRCode { get; set; }
        /// <summary>
        /// 样品编号
        /// </summary>
        public string SampleID { get; set; }
        /// <summary>
        /// 分厂
        /// </summary>
        public string FC { get; set; }
        /// <summary>
        /// 人员编号
        /// </summary>
        public string PersonCode { get; set; }
        /// <summary>
        /// 人员名称
        /// </summary>
        public string PersonName { get; set; }
        /// <summary>
        /// 折前总额
        /// </summary>
        public decimal AmountOriginal { get; set; }
        /// <summary>
        /// 折前总额绩效
        /// </summary>
        public decimal AmountOriginalPerformance { get; set; }
        /// <summary>
        /// 折前总额绩效实际
        /// </summary>
        public decimal AmountOriginalPerformanceActual { get; set; }
        /// <summary>
        /// 折后总额
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 折后总额绩效
        /// </summary>
        public decimal AmountPerformance { get; set; }
        /// <summary>
        /// 折后总额绩效实际
        /// </summary>
        public decimal AmountPerformanceActual { get; set; }
        /// <summary>
        /// 归档日期
        /// </summary>
        public DateTime ArchivedDate { get; set; }
        /// <summary>
        /// 折前总额，调整后
        /// </summary>
        public decimal AmountOriginalNew { get; set; }
        /// <summary>
        /// 折前总额绩效，调整后
        /// </summary>
        public decimal AmountOriginalPerformanceNew { get; set; }
        /// <summary>
        /// 折前总额绩效实际，调整后
        /// </summary>
        public decimal AmountOriginalPerformanceActualNew { get; set; }
        /// <summary>
        /// 折后总额，调整后
        /// </summary>
        public decimal AmountNew { get; set; }
        /// <summary>
        /// 折后总额绩效，调整后
        /// </summary>
        public decimal AmountPerformanceNew { get; set; }
        /// <summary>
        /// 折后总额绩效实际，调整后
        /// </summary>
        public decimal AmountPerformanceActualNew { get; set; }
        /// <summary>
        /// 归档日期，调整后
        /// </summary>
        public DateTime ArchivedDateNew { get; set; }
    }
}

/*
 * Manages sample-disposal records. It takes a sample's finished checks and the active rules in
 * T_CK_SampleDisposalSet, works out which check items need disposal and on what date, and inserts
 * those records. It later serves the records for paging, reminders and status updates. The
 * CheckRetrunModelList overloads build unsaved T_CK_SampleDisposal candidates, and the
 * SaveSampleDisposal overloads filter them through GetIsSampleDisposal before saving or returning
 * insert SQL. Query text is assembled by string formatting, with most values passed through
 * SqlText. Per-flow columns are chosen by CASE expressions generated from
 * ApplicationData.SystemUsingAgeDay, and the public day_set field, set before the reminder queries
 * run, narrows them by disposal date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using int16 = System.Int16;
using ZR.Runtime;
using BRARITOR;
using ZrDbComponent;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
namespace ObraTo.BLL
{
    /// <summary>
    /// 样品处置业务逻辑
    /// </summary>
    class BLLSampleDisposal
    {
        /// <summary>
        /// Builds a paging descriptor without querying anything: 50 rows per page over the
        /// four-table join, sorted by SampleID, limited to the given fc and to the ZR codes in
        /// listZrCode. Each code is quote-escaped and joined into an IN list, so codes A and B give
        /// IN ('A','B'); a null list throws from Select. The extra where text is appended unchanged
        /// after an and, so it must be a valid condition on the join's aliases.
        /// </summary>
        public ZrDbComponent.PageInfo GetPage(List<string> listZrCode, string where,string fc)
        {
            string zrcodeWhere = string.Format(" and t1.ZRCode IN ('{0}')", string.Join("','", listZrCode.Select(c => SqlText(c))));
            ZrDbComponent.PageInfo p = new PageInfo();
            p.OnePageCount = 50;
            p.JoinSelectOrderByFields = " ORDER BY t1.SampleID";
            p.OrderByFields = " ORDER BY SampleID";
            p.SelectFields = "t1.RowID,t1.ZrCode,t4.Name ,t2.ProjectName ,t2.TrustDepartmentName ,t1.SampleID,t2.TrustID,t2.ReportID,t1.CheckItemName ,t1.DisposalTime ,t1.DisposalMode ,t2.样品处置 ,t1.CurrentFlow,t2.TrustDate ," + getCheckDateEnd() + ", " + getCheckPersonName() + ",t1.OperateStatus  ";
            // Each selected column is paired here with its display caption; the 检验日期 and 检验人员
            // entries are the aliases produced by getCheckDateEnd and getCheckPersonName.
            p.SelectFieldsForHeadText = "RowID,Name 检测项目,ProjectName 工程名称,TrustDepartmentName 委托单位,SampleID 样品编号,TrustID 委托编号,ReportID 报告编号,CheckItemName 检测参数,DisposalTime 处置日期,DisposalMode 处置方式,样品处置,CurrentFlow 天数,TrustDate 委托日期,检验日期,检验人员, OperateStatus 处置状态,ZrCode";
            p.TableName = "T_CK_SampleDisposal t1, T_CK_CheckCommonInfo t2,T_CK_CheckFlowInfo t3,T_BASE_JCTreeForUser t4";
            p.Where = string.Format("WHERE t1.ZRCODE=t2.ZRCODE and t1.ZRCODE=t3.ZRCODE and t1.ZRCODE=t4.ZRCODE  and t1.Sampleid=t2.Sampleid and  t1.Sampleid=t3.Sampleid and   t1.IsDel=0 and t1.IsDel=t2.Isdel and T1.IsDel=t3.IsDel and T1.IsDel=t4.IsDel AND t1.FC=t2.FC AND t1.FC=t2.FC AND t1.FC=t3.FC AND t1.FC=t4.FC AND t1.FC='{1}' {0}",zrcodeWhere,SqlText(fc));         

            if (!string.IsNullOrEmpty(where))
            {
                p.Where = p.Where + " and " + where;
            }
            return p;
        }


        /// <summary>
        /// Returns the distinct ZR codes that have live disposal records joined to check info for
        /// this fc, in the form GetPage takes as listZrCode. When the query yields null or no rows
        /// it returns null rather than an empty list, so callers must test for null.
        /// </summary>
        public List<string> GetNeedShowZrCodes(string fc)
        {
            string sql = string.Format(@"select DISTINCT t1.ZRCODE from T_CK_SampleDisposal t1, T_CK_CheckCommonInfo t2,T_CK_CheckFlowInfo t3,T_BASE_JCTreeForUser t4 
                where t1.ZRCODE=t2.ZRCODE and t1.ZRCODE=t3.ZRCODE and t1.ZRCODE=t4.ZRCODE and   t1.Sampleid=t2.Sampleid and  t1.Sampleid=t3.Sampleid 
                and   t1.IsDel=0 and t1.IsDel=t2.Isdel and T1.IsDel=t3.IsDel and T1.IsDel=t4.IsDel AND t1.FC=t2.FC AND t1.FC=t3.FC AND t1.FC=t4.FC AND t1.FC='{0}'",SqlText(fc));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;
            }

            List<string> listZrCode = new List<string>();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Reads the column as ZrCode although the query selects ZRCODE; DataRow lookup by
                // name ignores case, so the name resolves.
                listZrCode.Add(dt.Rows[i]["ZrCode"].ToString());
            }

            return listZrCode;
        }

        /// <summary>
        /// 修改处置方式和状态
        /// </summary>
        public bool UpdateSampleState(string DisposalMode, string zrCode, string sampleID, string checkItemName, string fc)
        {
            // Marks matching records handled (OperateStatus=1) and stores the chosen mode on every
            // live row with this code, sample, check item and fc. Because of isnull, a null stored
            // CheckItemName matches an empty checkItemName, and a null argument is also formatted
            // as empty text.
            string sqlStrTest = string.Format("UPDATE T_CK_SampleDisposal SET OperateStatus=1 ,DisposalMode='{0}' WHERE IsDel=0 AND ZRCode='{1}' AND SampleID='{2}'  AND isnull(CheckItemName,'')='{3}' AND FC='{4}'", SqlText(DisposalMode), SqlText(zrCode), SqlText(sampleID), SqlText(checkItemName), SqlText(fc));
            int r = SQLObbeVik.ExecuteSql(sqlStrTest);

            // True when at least one row changed; an unknown sample affects zero rows and gives
            // false.
            return r > 0;
        }

        /// <summary>
        /// Updates one record by its RowID through ModelSave, naming only DisposalTime,
        /// DisposalMode and OperateStatus as the columns to save. Returns the success flag from
        /// Save and drops its message.
        /// </summary>
        public bool UpdateSampleDisposal(T_CK_SampleDisposal model)
        {
            ZrDbComponent.ModelSave<T_CK_SampleDisposal> model_logic = new ModelSave<T_CK_SampleDisposal>();
            model_logic.modelSaveInfo = new ModelSaveInfo<T_CK_SampleDisposal>()
            {
                Table = "T_CK_SampleDisposal",
                IsAdd = false,
                Model = model,
                KeyField = "RowID",
                KeyValue = model.RowID.ToString(),
                listField = new List<string>()
                    {
                        "DisposalTime",
                        "DisposalMode",
                        "OperateStatus"
                    },
                listFieldNoContain = false
            };
            Tuple<bool, string> tp = model_logic.Save();
            return tp.Item1;
        }


        //获取检验完成的项目
        public DataTable GetCheckName(string zrCode, string sampleID, string checkItemName, string fc)
        {
            // Returns at most one joined row for the sample and check item, including the
            // flow-dependent check date and inspector columns. Unlike UpdateSampleState,
            // CheckItemName is compared directly here, so a record with a null item name is not
            // found.
            string sql = string.Format("select top 1 t1.RowID,t1.ZrCode,t4.Name ,t2.ProjectName ,t2.TrustDepartmentName ,t1.SampleID,t2.TrustID,t2.ReportID,t2.样品处置,t1.CheckItemName ,t1.CurrentFlow ,t2.TrustDate ," + getCheckDateEnd() + ", " + getCheckPersonName() + ",t1.DisposalTime ,t1.OperateStatus  from T_CK_SampleDisposal t1, T_CK_CheckCommonInfo t2,T_CK_CheckFlowInfo t3,T_BASE_JCTreeForUser t4  where t1.ZRCODE=t2.ZRCODE and t1.ZRCODE=t3.ZRCODE and t1.ZRCODE=t4.ZRCODE  and t1.Sampleid=t2.Sampleid and  t1.Sampleid=t3.Sampleid and   t1.IsDel=0 and t1.IsDel=t2.Isdel and T1.IsDel=t3.IsDel and T1.IsDel=t4.IsDel and t1.ZRCode='{0}' and t1.SampleID='{1}' and t1.FC=t2.FC and t1.FC=t3.FC and t1.FC=t4.FC and t1.FC='{2}' and t1.CheckItemName='{3}' ", SqlText(zrCode), SqlText(sampleID), SqlText(fc), SqlText(checkItemName));
            return SQLObbeVik.QueryTable(sql);
        }

        /// <summary>
        /// Builds a simple CASE that picks t3's per-flow end-date column by suffix. If
        /// SystemUsingAgeDay held 7 and 28, it would yield "Case t1.CurrentFlow when '7' then
        /// t3.CheckDateEnd7 when '28' then t3.CheckDateEnd28 else t3.CheckDateEnd end 检验日期". Each
        /// entry must match an existing column suffix, or the query fails.
        /// </summary>
        private String getCheckDateEnd()
        {
            StringBuilder cheDate = new StringBuilder();
            cheDate.Append(" Case t1.CurrentFlow ");
            foreach (string day in ApplicationData.SystemUsingAgeDay)
            {
                cheDate.Append(string.Format(" when '{0}' then t3.CheckDateEnd{0}", day));
            }
            cheDate.Append(" else  t3.CheckDateEnd end 检验日期 ");
            return cheDate.ToString();
        }

        /// <summary>
        /// Picks the inspector name in two passes. First, an explicit CurrentFlow picks its own
        /// column. Then, when CurrentFlow is null or empty, the first non-empty per-flow name
        /// column wins, in SystemUsingAgeDay order. Otherwise the base CheckPersonName is used. A
        /// searched CASE is needed because the second pass tests more than the flow value, and CASE
        /// takes the first matching WHEN.
        /// </summary>
        private String getCheckPersonName()
        {
            StringBuilder casePerson = new StringBuilder();
            casePerson.Append(" Case ");
            foreach (string day in ApplicationData.SystemUsingAgeDay)
            {
                casePerson.Append(string.Format(" when isnull(t1.CurrentFlow,'')='{0}' then t3.CheckPersonName{0}", day));
            }
            foreach (string day in ApplicationData.SystemUsingAgeDay)
            {
                casePerson.Append(string.Format(" when isnull(t1.CurrentFlow,'')='' and len(isnull(t3.CheckPersonName{0},''))>0  then t3.CheckPersonName{0}", day));
            }
            casePerson.Append(" else  t3.CheckPersonName end 检验人员 ");
            return casePerson.ToString();
        }

        /// <summary>
        /// Same CASE as getCheckDateEnd but against alias t2, for the queries that join
        /// T_CK_CheckFlowInfo as t2.
        /// </summary>
        private String getCheckDateEnd_t2()
        {
            StringBuilder cheDate = new StringBuilder();
            cheDate.Append(" Case t2.CurrentFlow ");
            foreach (string day in ApplicationData.SystemUsingAgeDay)
            {
                cheDate.Append(string.Format(" when '{0}' then t2.CheckDateEnd{0}", day));
            }
            cheDate.Append(" else  t2.CheckDateEnd end  检验日期 ");
            return cheDate.ToString();
        }
        /// <summary>
        /// Picks the per-flow check result from t2 by the same suffix scheme, aliased 检验结论;
        /// CheckRetrunModelList compares this value with each rule's CustomFormat.
        /// </summary>
        private String getCheckResultValue_t2()
        {
            StringBuilder cheresultvalue = new StringBuilder();
            cheresultvalue.Append(" Case t2.CurrentFlow ");
            foreach (string day in ApplicationData.SystemUsingAgeDay)
            {
                cheresultvalue.Append(string.Format(" when '{0}' then t2.CheckResultValue{0}", day));
            }
            cheresultvalue.Append(" else  t2.CheckResultValue end 检验结论 ");
            return cheresultvalue.ToString();
        }

        /// <summary>
        /// 数据检查返回list
        /// </summary>
        public List<T_CK_SampleDisposal> CheckRetrunModelList(string zrCode, string sampleID, string fc)
        {
            // Derives disposal candidates without writing anything. It reads the sample's check
            // state, then walks the active disposal rules for the ZR code and turns each
            // applicable rule into an unsaved model with OperateStatus false. Returns null when
            // the sample has no check row or the rule query yields null; otherwise returns a list,
            // which may be empty.
            List<T_CK_SampleDisposal> retList = new List<T_CK_SampleDisposal>();
            T_CK_SampleDisposal info;

            DataTable dt = null;
            DataRow dcheck = null;
            // Only the first returned row is used. 天数 becomes empty text when the flow is null,
            // which keeps the later Contains test defined.
            string sqlCheck = string.Format(@"select t1.CheckItemsReal,isnull(t2.CurrentFlow,'') 天数," + this.getCheckResultValue_t2() + "," + this.getCheckDateEnd_t2() + ",t2.SampleID from " +
                    " T_CK_CheckCommonInfo t1,T_CK_CheckFlowInfo t2 WHERE t1.ZRCODE=t2.ZRCODE " +
                    " and t1.Sampleid=t2.Sampleid " +
                    " and   t1.IsDel=0 and t1.IsDel=t2.Isdel " +
                    " and t1.SampleID='{0}'  and t1.ZRCode='{1}' AND t1.FC=t2.FC AND t1.FC='{2}'", SqlText(sampleID), SqlText(zrCode), SqlText(fc));
            dt = SQLObbeVik.QueryTable(sqlCheck);
            if (dt != null && dt.Rows.Count > 0)
            {
                dcheck = dt.Rows[0];

                List<string> needAddCheckItemSets = new List<string>();
                // Only active rules (OperateStatus=1) are read, and only those whose real item
                // exists in T_CK_CheckItem for the same code and fc. Sorting by CustomFormat
                // descending puts result-specific rules ahead of null or empty ones, so a specific
                // match is met before the catch-all rule for the same item.
                DataTable dtSet = SQLObbeVik.QueryTable(string.Format(@"select t1.CheckItemName,t1.CheckItemsRealName,t2.CheckItemFlow,t1.RemindTime,t1.CustomFormat,t1.OperateStatus from T_CK_SampleDisposalSet t1,T_CK_CheckItem t2 " +
                    " where t1.ZrCode='{0}' and t1.ZrCode=t2.ZrCode and t1.CheckItemsRealName =t2.CheckItemName " +
                    " and  t1.IsDel=0 and t1.FC=t2.FC and t1.FC='{1}' and t1.OperateStatus=1  order by t1.CustomFormat desc ", SqlText(zrCode), SqlText(fc)));
                if (dtSet == null) return null;
                foreach (DataRow r in dtSet.Rows)
                {

                    if (r["CheckItemsRealName"] == DBNull.Value) continue;
                    bool added = false;
                    // needAddCheckItemSets holds the CheckItemName of each accepted rule; a later
                    // row is skipped when its CheckItemsRealName equals one of those entries.
                    foreach (string str in needAddCheckItemSets)
                    {
                        //之前已加入过
                        if (r["CheckItemsRealName"].ToString() == str) added = true;
                    }
                    if (added) continue;

                    DateTime checkDate;
                    int remindDays = 0; //提醒天数
                    info = new T_CK_SampleDisposal();
                    info.ZrCode = zrCode;
                    info.SampleID = sampleID;
                    info.OperateStatus = false;
                    info.FC = fc;
                    {
                        // The record takes the sample's current flow only when the rule's
                        // CheckItemFlow text contains it; otherwise its flow is empty. An empty 天数
                        // is contained in any string, so it also ends up empty.
                        if (r["CheckItemFlow"].ToString().Contains(dcheck["天数"].ToString()))
                            info.CurrentFlow = dcheck["天数"].ToString();
                        else
                            info.CurrentFlow = "";
                    }                    
                    //如果进行项目已检验完成，且评价结果也等于匹配检验结论
                    if (dcheck["CheckItemsReal"].ToString().Contains(r["CheckItemsRealName"].ToString()) && dcheck["检验结论"].ToString() == r["CustomFormat"].ToString())
                    {
                        // The name is recorded before the date checks, so it counts as handled
                        // even when a continue below drops this rule.
                        needAddCheckItemSets.Add(r["CheckItemName"].ToString());
                        info.CheckItemName = r["CheckItemName"].ToString();
                        // Both the check-date text and RemindTime must parse, or no record is
                        // produced for this rule.
                        if (!DateTime.TryParse(dcheck["检验日期"].ToString(), out checkDate)) continue;
                        if (!int.TryParse(r["RemindTime"].ToString(), out remindDays)) continue;
                        // The disposal date falls RemindTime days after the check end date: a
                        // RemindTime of 3 gives a date three days later, and a negative value
                        // gives an earlier date.
                        info.DisposalTime = checkDate.AddDays(remindDays);
                        retList.Add(info);
                    }
                    else
                        //如果进行项目已检验完成，且评价结果为空（适用所有结果）
                        if (dcheck["CheckItemsReal"].ToString().Contains(r["CheckItemsRealName"].ToString()) && string.IsNullOrEmpty(r["CustomFormat"].ToString()))
                        {
                            // A rule with an empty CustomFormat applies to any check result, but
                            // only when its item appears in CheckItemsReal; that test is a
                            // substring match on the text.
                            needAddCheckItemSets.Add(r["CheckItemName"].ToString());
                            info.CheckItemName = r["CheckItemName"].ToString();
                            if (!DateTime.TryParse(dcheck["检验日期"].ToString(), out checkDate)) continue;
                            if (!int.TryParse(r["RemindTime"].ToString(), out remindDays)) continue;
                            info.DisposalTime = checkDate.AddDays(remindDays);
                            retList.Add(info);
                        }
                }
                return retList;
            }
            return null;
        }

        /// <summary>
        /// Same derivation as the three-argument overload, except that the check result and end
        /// date come from the caller rather than the flow-info query. No date parsing is therefore
        /// needed, and only RemindTime can reject a rule.
        /// </summary>
        public List<T_CK_SampleDisposal> CheckRetrunModelList(string zrCode, string sampleID, string checkResultValue, DateTime checkDateEnd, string fc)
        {
            List<T_CK_SampleDisposal> retList = new List<T_CK_SampleDisposal>();
            T_CK_SampleDisposal info;

            DataTable dt = null;
            DataRow dcheck = null;
            string sqlCheck = string.Format(@"select t1.CheckItemsReal,isnull(t2.CurrentFlow,'') 天数,t2.SampleID from " +
                    " T_CK_CheckCommonInfo t1,T_CK_CheckFlowInfo t2 WHERE t1.ZRCODE=t2.ZRCODE " +
                    " and t1.Sampleid=t2.Sampleid " +
                    " and   t1.IsDel=0 and t1.IsDel=t2.Isdel " +
                    " and t1.SampleID='{0}'  and t1.ZRCode='{1}' AND t1.FC=t2.FC AND t1.FC='{2}'", SqlText(sampleID), SqlText(zrCode), SqlText(fc));
            dt = SQLObbeVik.QueryTable(sqlCheck);
            if (dt != null && dt.Rows.Count > 0)
            {
                dcheck = dt.Rows[0];

                List<string> needAddCheckItemSets = new List<string>();
                DataTable dtSet = SQLObbeVik.QueryTable(string.Format(@"select t1.CheckItemName,t1.CheckItemsRealName,t2.CheckItemFlow,t1.RemindTime,t1.CustomFormat,t1.OperateStatus from T_CK_SampleDisposalSet t1,T_CK_CheckItem t2 " +
                    " where t1.ZrCode='{0}' and t1.ZrCode=t2.ZrCode and t1.CheckItemsRealName =t2.CheckItemName " +
                    " and  t1.IsDel=0 and t1.FC=t2.FC and t1.FC='{1}' and t1.OperateStatus=1  order by t1.CustomFormat desc ", SqlText(zrCode), SqlText(fc)));
                if (dtSet == null) return null;
                foreach (DataRow r in dtSet.Rows)
                {

                    if (r["CheckItemsRealName"] == DBNull.Value) continue;
                    bool added = false;
                    foreach (string str in needAddCheckItemSets)
                    {
                        //之前已加入过
                        if (r["CheckItemsRealName"].ToString() == str) added = true;
                    }
                    if (added) continue;

                    // Every candidate starts from the caller's date; AddDays returns a new value,
                    // so checkDateEnd itself never changes.
                    DateTime checkDate = checkDateEnd;
                    int remindDays = 0; //提醒天数
                    info = new T_CK_SampleDisposal();
                    info.ZrCode = zrCode;
                    info.SampleID = sampleID;
                    info.OperateStatus = false;
                    info.FC = fc;
                    {
                        if (r["CheckItemFlow"].ToString().Contains(dcheck["天数"].ToString()))
                            info.CurrentFlow = dcheck["天数"].ToString();
                        else
                            info.CurrentFlow = "";
                    }
                    //如果进行项目已检验完成，且评价结果也等于匹配检验结论
                    if (dcheck["CheckItemsReal"].ToString().Contains(r["CheckItemsRealName"].ToString()) && checkResultValue == r["CustomFormat"].ToString())
                    {
                        // As in the other overload, the name counts as handled before RemindTime
                        // is checked.
                        needAddCheckItemSets.Add(r["CheckItemName"].ToString());
                        info.CheckItemName = r["CheckItemName"].ToString();
                        if (!int.TryParse(r["RemindTime"].ToString(), out remindDays)) continue;
                        info.DisposalTime = checkDate.AddDays(remindDays);
                        retList.Add(info);
                    }
                    else

                        //如果进行项目已检验完成，且评价结果为空（适用所有结果）
                        if (dcheck["CheckItemsReal"].ToString().Contains(r["CheckItemsRealName"].ToString()) && string.IsNullOrEmpty(r["CustomFormat"].ToString()))
                        {
                            needAddCheckItemSets.Add(r["CheckItemName"].ToString());
                            info.CheckItemName = r["CheckItemName"].ToString();
                            if (!int.TryParse(r["RemindTime"].ToString(), out remindDays)) continue;
                            info.DisposalTime = checkDate.AddDays(remindDays);
                            retList.Add(info);
                        }

                }
                return retList;
            }
            return null;
        }

        /// <summary>
        /// 返回检验的数据表
        /// </summary>
        public DataTable CheckRetrunDataTable(string zrCode, string sampleID, string fc)
        {
            // Runs the same check-state query as CheckRetrunModelList but returns the raw table.
            // The flow column has no alias here, so it has to be read by position.
            DataTable dt = null;
            string sqlCheck = string.Format(@"select t1.CheckItemsReal,isnull(t2.CurrentFlow,'')," + this.getCheckResultValue_t2() + "," + this.getCheckDateEnd_t2() + ",t2.SampleID from " +
                " T_CK_CheckCommonInfo t1,T_CK_CheckFlowInfo t2 WHERE t1.ZRCODE=t2.ZRCODE " +
                " and t1.Sampleid=t2.Sampleid " +
                " and   t1.IsDel=0 and t1.IsDel=t2.Isdel " +
                " and t1.SampleID='{0}'  and t1.ZRCode='{1}' AND t1.FC=t2.FC AND t1.FC='{2}'", SqlText(sampleID), SqlText(zrCode), SqlText(fc));
            dt = SQLObbeVik.QueryTable(sqlCheck);
            return dt;
        }

        /// <summary>
        /// 检查预警有没有存在对应数据
        /// </summary>
        private bool GetIsSampleDisposal(string zrCode, string sampleID, string currentFlow, string checkItemName, string fc)
        {
            // Looks for an existing pending record (OperateStatus=0) with the same sample, code,
            // flow, item and fc. "top 1 1" returns 1 when one exists; any other result, including
            // null, means none.
            string sql = string.Format("select top 1 1 from T_CK_SampleDisposal where   SampleID='{0}'  and ZRCode='{1}' and CurrentFlow='{2}' and IsDel=0 and OperateStatus=0 and FC='{3}'  and CheckItemName ='{4}'", SqlText(sampleID), SqlText(zrCode), SqlText(currentFlow), SqlText(fc), SqlText(checkItemName));
            object o = SQLObbeVik.GetSingle(sql);
            if (o != null && o.ToString() == "1")
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Inserts a record for each derived candidate that has no pending duplicate and returns
        /// how many saves succeeded. Returns 0 when the rule table does not exist or no rule
        /// applies.
        /// </summary>
        public int SaveSampleDisposal(string zrCode, string sampleID, string fc)
        {
            int sum = 0;
            if (!SQLObbeVik.TableExists("T_CK_SampleDisposalSet"))
                return sum;
            List<T_CK_SampleDisposal> listInfo = CheckRetrunModelList(zrCode, sampleID, fc);
            if (listInfo != null && listInfo.Count > 0)
            {
                // One ModelSave is reused for every candidate; its modelSaveInfo is replaced
                // before each Save, so each call sees only the current candidate.
                ModelSave<T_CK_SampleDisposal> model = new ModelSave<T_CK_SampleDisposal>();
                foreach (T_CK_SampleDisposal info in listInfo)
                {
                    bool isExist = GetIsSampleDisposal(zrCode, sampleID, info.CurrentFlow, info.CheckItemName, fc);
                    if (!isExist)
                    {
                        // RowID is listed with listFieldNoContain true, the opposite setting from
                        // UpdateSampleDisposal's column list, and KeyValue is empty for the new
                        // row.
                        model.modelSaveInfo = new ModelSaveInfo<T_CK_SampleDisposal>()
                        {
                            Table = "T_CK_SampleDisposal",
                            NoReturnIDForAddOneRow = false,
                            IsAdd = true,
                            Model = info,
                            KeyField = "RowID",
                            KeyValue = "",
                            listField = new List<string>()
                    {
                        "RowID"
                    },
                            listFieldNoContain = true
                        };
                        Tuple<bool, string> tp = model.Save();
                        if (tp.Item1)
                            sum++;
                    }
                }
            }
            return sum;
        }


        /// <summary>
        /// 保存处置信息
        /// </summary>
        public List<string> SaveSampleDisposal(string zrCode, string sampleID, string checkResultValue, DateTime checkDateEnd, string fc)
        {
            // Filters candidates the same way as the count-returning overload, but collects the
            // statements that SaveForSQL returns in Item3 for each candidate. Returns null when
            // the rule table is missing and an empty list when nothing applies; callers can tell
            // the two cases apart.
            List<string> saveSqlList = new List<string>();
            if (!SQLObbeVik.TableExists("T_CK_SampleDisposalSet"))
                return null;

            List<T_CK_SampleDisposal> listInfo = CheckRetrunModelList(zrCode, sampleID, checkResultValue, checkDateEnd, fc);
            if (listInfo != null && listInfo.Count > 0)
            {
                ModelSave<T_CK_SampleDisposal> model = new ModelSave<T_CK_SampleDisposal>();
                foreach (T_CK_SampleDisposal info in listInfo)
                {
                    // The pending check reads only rows already stored, so statements collected
                    // earlier in this loop, which have not been run yet, are not seen by it.
                    bool isExist = GetIsSampleDisposal(zrCode, sampleID, info.CurrentFlow, info.CheckItemName, fc);
                    if (!isExist)
                    {
                        model.modelSaveInfo = new ModelSaveInfo<T_CK_SampleDisposal>()
                        {
                            Table = "T_CK_SampleDisposal",
                            NoReturnIDForAddOneRow = false,
                            IsAdd = true,
                            Model = info,
                            KeyField = "RowID",
                            KeyValue ="",
                            listField = new List<string>()
                    {
                        "RowID"
                    },
                            listFieldNoContain = true
                        };
                        // A false Item1 adds no statements, and the loop moves on to the next
                        // candidate.
                        var tp = model.SaveForSQL();
                        if (tp.Item1)
                        {
                            foreach(string sql in tp.Item3)
                            {
                                saveSqlList.Add(sql.ToString());
                            }
                        }
                    }
                }
            }
            return saveSqlList;
        }

        /// <summary>
        /// 待处置清单:检验人员只有自己的，主管有所有的。
        /// </summary>
        public bool GetIsSmpDisposalRemind(string fc)
        {
            // Super admins, and users whose IsFilterZrCode flag is set for this fc, see every
            // pending record; everyone else sees only records whose flow's checker ID is their own
            // user code.
            bool isSuperAdmin = false;
            if (ApplicationData.IsSuperAdmin)
                isSuperAdmin = true;
            else if (Extend.ObjectToBool(SQLObbeVik.GetSingle(string.Format("SELECT IsFilterZrCode FROM T_SYS_UserInfo WHERE UserCode='{0}' AND IsDel='0' AND FC='{1}'", SqlText(ApplicationData.CurrentUserCode), SqlText(fc)))))
                isSuperAdmin = true;
            else
                isSuperAdmin = false;

            StringBuilder sqlStr = new StringBuilder();
            // Probes for any pending (OperateStatus=0) record in the joined view; the result only
            // says whether one exists.
            sqlStr.Append("select top 1 1 ");
            sqlStr.Append(" from T_CK_SampleDisposal t1, T_CK_CheckCommonInfo t2,T_CK_CheckFlowInfo t3,T_BASE_JCTreeForUser t4");
            sqlStr.Append(" where  t1.ZRCODE=t2.ZRCODE and t1.ZRCODE=t3.ZRCODE and t1.ZRCODE=t4.ZRCODE  and t1.Sampleid=t2.Sampleid and  t1.Sampleid=t3.Sampleid and   t1.IsDel=0 and t1.IsDel=t2.Isdel and T1.IsDel=t3.IsDel and T1.IsDel=t4.IsDel  and t1.OperateStatus=0 AND t1.FC=t2.FC AND t1.FC=t3.FC AND t1.FC=t4.FC AND t1.FC='" + SqlText(fc) + "'");

            // day_set is appended as raw SQL, so it must already be a quoted literal. CONVERT with
            // style 121, cut to 10 characters, gives yyyy-mm-dd, which compares as text in date
            // order against such a literal.
            if (!string.IsNullOrEmpty(day_set))
                sqlStr.Append("and CONVERT(nvarchar(10), t1.DisposalTime, 121)<=" + day_set);

            //审批人员，只能看自己的。
            if (!isSuperAdmin)
            {
                // The checker ID column is chosen by t1.CurrentFlow as in getCheckDateEnd, falling
                // back to the base CheckPersonID for an empty or unlisted flow.
                sqlStr.Append(" and Case t1.CurrentFlow ");
                foreach (string day in ApplicationData.SystemUsingAgeDay)
                {
                    sqlStr.Append(string.Format(" when '{0}' then t3.CheckPersonID{0}", day));
                }
                sqlStr.Append(" else  t3.CheckPersonID end = '" + SqlText(ApplicationData.CurrentUserCode) + "'");
            }

            object o = SQLObbeVik.GetSingle(sqlStr.ToString());
            if (o != null && o.ToString() == "1")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks for pending or status-less records that still match an active rule by ZR code,
        /// check item and flow (CurrentFlow equal to CheckAllFlow). Returns false without querying
        /// when the rule table does not exist. Unlike GetIsSmpDisposalRemind, it ignores day_set
        /// and joins flow info only by code and sample.
        /// </summary>
        public bool GetIsShowSmpDisposalRemindFrom(string fc)
        {
            if(!SQLObbeVik.TableExists("T_CK_SampleDisposalSet"))
                return false;
            bool isSuperAdmin = false;
            if (ApplicationData.IsSuperAdmin)
                isSuperAdmin = true;
            else if (Extend.ObjectToBool(SQLObbeVik.GetSingle(string.Format("SELECT IsFilterZrCode FROM T_SYS_UserInfo WHERE UserCode='{0}' AND IsDel='0' AND FC='{1}'", SqlText(ApplicationData.CurrentUserCode), SqlText(fc)))))
                isSuperAdmin = true;
            else
                isSuperAdmin = false;

            StringBuilder sqlStr = new StringBuilder();
            sqlStr.Append("select top 1 1 from  T_CK_SampleDisposal t1  join T_CK_SampleDisposalSet  t2 on  t1.ZrCode=t2.ZrCode  join T_CK_CheckFlowInfo      t3 on  t1.ZrCode=t3.ZrCode ");
            sqlStr.Append(" where  t1.CheckItemName=t2.CheckItemName AND t1.CurrentFlow =t2.CheckAllFlow AND t1.SampleID=t3.SampleID AND t1.IsDel=t2.IsDel  AND t1.IsDel=t3.IsDel   AND t1.IsDel=0   AND t2.OperateStatus=1 AND  (t1.OperateStatus = 0  or  t1.OperateStatus  IS NULL) ");
            sqlStr.Append(string.Format(" AND t1.FC=t2.FC  AND t1.FC=t3.FC  AND t1.FC='{0}' ",SqlText(fc)));
            


            //审批人员，只能看自己的。
            if (!isSuperAdmin)
            {
                // Here the checker is chosen by the flow-info row's own CurrentFlow, not by the
                // disposal record's flow.
                sqlStr.Append(" and Case t3.CurrentFlow ");
                foreach (string day in ApplicationData.SystemUsingAgeDay)
                {
                    sqlStr.Append(string.Format(" when '{0}' then t3.CheckPersonID{0}", day));
                }
                sqlStr.Append(" else  t3.CheckPersonID end = '" + SqlText(ApplicationData.CurrentUserCode) + "'");
            }

            object o = SQLObbeVik.GetSingle(sqlStr.ToString());
            if (o != null && o.ToString() == "1")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the pending records behind the reminder list with Chinese display aliases, using
        /// the same admin rule and day_set filter as GetIsSmpDisposalRemind.
        /// </summary>
        public DataTable GetSmpDisposalRemindData(string fc)
        {
            bool isSuperAdmin = false;
            if (ApplicationData.IsSuperAdmin)
                isSuperAdmin = true;
            else if (Extend.ObjectToBool(SQLObbeVik.GetSingle(string.Format("SELECT IsFilterZrCode FROM T_SYS_UserInfo WHERE UserCode='{0}' AND IsDel='0' AND FC='{1}'", SqlText(ApplicationData.CurrentUserCode),SqlText(fc)))))
                isSuperAdmin = true;
            else
                isSuperAdmin = false;

            StringBuilder sqlStr = new StringBuilder();
            sqlStr.Append("select t1.RowID,t1.ZrCode,t4.Name 检测项目,t2.ProjectName 工程名称,t1.SampleID 样品编号,t1.CheckItemName 检测参数,t1.DisposalTime 处置日期,t2.样品处置,t2.TrustDepartmentName 委托单位,t2.TrustID 委托编号,t2.ReportID 报告编号,t1.CurrentFlow 天数,t1.OperateStatus 处置状态,t2.TrustDate  委托日期,"+getCheckDateEnd());
            sqlStr.Append(" from T_CK_SampleDisposal t1, T_CK_CheckCommonInfo t2,T_CK_CheckFlowInfo t3,T_BASE_JCTreeForUser t4");
            sqlStr.Append(" where  t1.ZRCODE=t2.ZRCODE and t1.ZRCODE=t3.ZRCODE and t1.ZRCODE=t4.ZRCODE  and t1.Sampleid=t2.Sampleid and  t1.Sampleid=t3.Sampleid and   t1.IsDel=0 and t1.IsDel=t2.Isdel and T1.IsDel=t3.IsDel and T1.IsDel=t4.IsDel  and t1.OperateStatus=0 ");
            sqlStr.Append(string.Format(" AND t1.FC=t2.FC AND t1.FC=t3.FC AND t1.FC=t4.FC AND t1.FC='{0}' ",SqlText(fc)));

            if (!string.IsNullOrEmpty(day_set))
                sqlStr.Append("and CONVERT(nvarchar(10), t1.DisposalTime, 121)<=" + day_set);

            //审批人员，只能看自己的。
            if (!isSuperAdmin)
            {
                // Chooses the checker ID with the two-pass CASE of getCheckPersonName. An explicit
                // flow picks its own column; an empty flow takes the first non-empty per-flow ID;
                // anything else uses the base CheckPersonID.
                sqlStr.Append(" and Case ");
                foreach (string day in ApplicationData.SystemUsingAgeDay)
                {
                    sqlStr.Append(string.Format(" when isnull(t1.CurrentFlow,'')='{0}' then t3.CheckPersonID{0}", day));
                }
                foreach (string day in ApplicationData.SystemUsingAgeDay)
                {
                    sqlStr.Append(string.Format(" when isnull(t1.CurrentFlow,'')='' and len(isnull(t3.CheckPersonID{0},''))>0  then t3.CheckPersonID{0}", day));
                }
                sqlStr.Append(" else  t3.CheckPersonID end = '" + SqlText(ApplicationData.CurrentUserCode) + "'");
            }
            DataTable dt = SQLObbeVik.QueryTable(sqlStr.ToString());
            return dt;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles single quotes so a value stays inside its SQL literal, so a'b becomes a''b.
            // Null stays null, and string.Format prints it as empty.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Upper bound on DisposalTime in the two reminder queries; null or empty turns the filter
        /// off. It is read at query time, so it must be set before those calls.
        /// </summary>
        public string day_set = null;
    }
}

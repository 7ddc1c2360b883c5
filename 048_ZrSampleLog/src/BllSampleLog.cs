/*
 * Builds the SQL and paging settings behind the sample change-log screen, and turns a sample's
 * flow history into the list of flows a user may open. GetPageInfo returns a PageInfo for the
 * form's pager, listing samples for one ZrCode and FC with a computed 是否修改 column. getAlreadyFlow
 * uses GetLastStep to choose which flows of AllFlow are reachable, and getViewDay lets the user
 * pick one. The remaining queries read T_Log_SampleInfo for the fields changed on a sample and
 * their old and new values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZrDbComponent;
using ZR.Runtime;
using System.Data;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using System.Drawing;
using ZrApplicationMap;

namespace ZrSampleLog
{
    public class BllSampleLog
    {
        /// <summary>
        /// Doubles each single quote so a value stays one SQL string literal, e.g. O'Neil becomes
        /// O''Neil; null passes through as null.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Returns a query description rather than data; the pager runs it page by page. Text
        /// filters are optional and SelectType picks between all samples, changed samples and
        /// unchanged samples.
        /// </summary>
        public PageInfo GetPageInfo(string zrCode, string SelectType, string SampleID, string TrustID, string ReportID, string fc)
        {
            zrCode = SqlValue(zrCode);
            SampleID = SqlValue(SampleID);
            TrustID = SqlValue(TrustID);
            ReportID = SqlValue(ReportID);
            fc = SqlValue(fc);
            PageInfo pageInfo = new PageInfo();
            // Both orderings are supplied: one bare and one qualified with the alias a used in the
            // joined table list.
            pageInfo.OrderByFields = " ORDER BY SampleID desc";
            pageInfo.JoinSelectOrderByFields = " ORDER BY a.SampleID desc";
            // 是否修改 shows 是 when any log row exists for the sample in the same FC, otherwise 否; the
            // names in SelectFieldsForHeadText follow the same order as these columns.
            pageInfo.SelectFields = string.Format(
             @"a.SampleID ,a.TrustID  ,a.ReportID , 
            a.TrustDate ,b.CurrentFlow ,b.CurrentStep ,b.AllFlow,
            case when exists(select top 1 1 from T_Log_SampleInfo t1 WHERE a.sampleid=t1.sampleid and t1.FC='{0}') then '是' else '否' end '是否修改'  ",fc);
            //返回用的字符串
            pageInfo.SelectFieldsForHeadText = "SampleID,TrustID,ReportID,TrustDate,CurrentFlow,CurrentStep,AllFlow,是否修改";
            pageInfo.TableName = "T_CK_CheckCommonInfo a, T_CK_CheckFlowInfo b ";
            // Joins the two tables on SampleID and FC and keeps only rows not marked deleted in
            // either table.
            pageInfo.Where = string.Format(@"WHERE a.SampleID=b.SampleID and a.ZRCode ='{0}' 
            and a.IsDel=0 and b.isdel=0 AND a.FC=b.FC AND a.FC='{1}'", zrCode, fc);
            // Each non-empty text box adds a substring match, so entering 12 matches S0120 and
            // A9912.
            if (!string.IsNullOrEmpty(SampleID))
            {
                pageInfo.Where += string.Format(" and a.SampleID like '%{0}%'", SampleID);
            }
            if (!string.IsNullOrEmpty(TrustID))
            {
                pageInfo.Where += string.Format(" and a.TrustID like '%{0}%'", TrustID);
            }
            if (!string.IsNullOrEmpty(ReportID))
            {
                pageInfo.Where += string.Format(" and a.ReportID like '%{0}%'", ReportID);
            }
            // 有修改 keeps samples that have log rows in this FC and 无修改 keeps those without; 全部 or
            // any other text adds no condition.
            if (SelectType == "有修改")
            {
                pageInfo.Where += string.Format(" and exists(select top 1 1 from T_Log_SampleInfo c WHERE a.sampleid=c.sampleid and c.FC='{0}')",fc);
            }else if (SelectType == "无修改")
            {
                pageInfo.Where += string.Format(" and not exists(select top 1 1 from T_Log_SampleInfo c WHERE a.sampleid=c.sampleid and c.FC='{0}')", fc);
            }

            return pageInfo;
        }
        /// <summary>
        /// Returns the history of one field, newest first by RowID.
        /// </summary>
        public DataTable GetSampleFieldUpdateLog(string SampleID, string FieldName, string fc)
        {
            string sql = string.Format(@"SELECT OldValue,NewValue,ModifyReason,UserName,UpdateDate,IP from T_Log_SampleInfo
                        where SampleID='{0}' and UpdateField='{1}' AND FC='{2}' order by RowID desc", SqlValue(SampleID), SqlValue(FieldName), SqlValue(fc));
            return SQLObbeVik.QueryTable(sql);

        }
        /// <summary>
        /// Picks the active step with the highest StepOrder for this FC and falls back to 报告 when
        /// no such step exists.
        /// </summary>
        public string GetLastStep(string fc)
        {
            object lastStepName = SQLObbeVik.GetSingle(string.Format("SELECT top 1 StepType FROM T_CM_CheckStepSet WHERE Status=1 and FC='{0}' ORDER BY StepOrder DESC", SqlValue(fc)));
            return lastStepName == null ? "报告" : lastStepName.ToString();
        }
        /// <summary>
        /// AllFlow is a list separated by '、'. The full list is returned when the sample has
        /// finished: for reports, when CurrentStep equals the last step; otherwise, when
        /// CurrentFlow is the last entry.
        /// </summary>
        public List<string> getAlreadyFlow(string CurrentStep, string CurrentFlow, string AllFlow, bool isReport, string fc)
        {
            string[] allFlowArr = AllFlow.Split('、');
            string currentFlow = CurrentFlow;
            string currentStep = CurrentStep;

            string[] flowArr = null;
            if ((isReport && currentStep == GetLastStep(fc)) || (!isReport && currentFlow == allFlowArr[allFlowArr.Length - 1]))
            {
                flowArr = allFlowArr;
            }
            else
            {
                // Otherwise the prefix up to and including CurrentFlow is kept. For example, with
                // 1、3、7 and current 3 the index is 1, giving [1, 3]. If CurrentFlow is not in the
                // list the index is -1 and the result is empty.
                flowArr = new string[Array.IndexOf(allFlowArr, currentFlow) + 1];
                Array.Copy(allFlowArr, flowArr, flowArr.Length);
            }
            return new List<string>(flowArr);
        }
        /// <summary>
        /// Shows a modal chooser with one button per flow and returns the clicked text, or null if
        /// the window is closed without a click.
        /// </summary>
        public string getViewDay(List<string> alreadyFlow)
        {
            string result = null;
            Form viewDayForm = new Form();
            viewDayForm.BackColor = Color.White;
            viewDayForm.Text = "选择查看的流程";
            viewDayForm.MinimizeBox = false;
            viewDayForm.MaximizeBox = false;
            viewDayForm.Width = 330;
            viewDayForm.ShowInTaskbar = false;
            viewDayForm.StartPosition = FormStartPosition.CenterScreen;
            viewDayForm.FormBorderStyle = FormBorderStyle.FixedSingle;
            TableLayoutPanel tlp = new TableLayoutPanel();
            tlp.Parent = viewDayForm;
            tlp.Dock = DockStyle.Fill;
            List<Control> btnList = new List<Control>();
            for (int i = 0; i < alreadyFlow.Count; i++)
            {
                Button btn = new Button();
                btn.Size = new Size(40, 30);
                btn.Text = alreadyFlow[i];
                btn.Location = new Point(30, i * 40 + 10);
                // The handler captures result, which makes it visible to the return after
                // ShowDialog ends.
                btn.Click += new EventHandler((s, e) => { result = (s as Button).Text; viewDayForm.Close(); });
                btnList.Add(btn);

            }
            // Allows three buttons per row plus one row, so 5 flows give 2 rows and a form height
            // of 180; exactly 3 flows also give 2 rows.
            int rowNumber = btnList.Count / 3 + 1;

            TableLayoutPanelHelper tlpHelper = new TableLayoutPanelHelper(tlp);
            tlpHelper.InitTableRowAndColumns(new int[] { 100, 100, 100, 20 }, 60, rowNumber);
            tlpHelper.TableInsertControlByList(btnList, true);
            viewDayForm.Height = 60 * rowNumber + 60;
            viewDayForm.ShowDialog();
            return result;
        }
        /// <summary>
        /// Returns each distinct logged field name for the sample, and an empty list when the query
        /// yields null or no rows.
        /// </summary>
        public List<string> GetUpdateField(string SampleID, string fc)
        {
            string sql = string.Format(" select distinct UpdateField from T_Log_SampleInfo where SampleID='{0}' and FC='{1}'"
                , SqlValue(SampleID), SqlValue(fc));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            List<string> updateFields = new List<string>();
            if (dt!=null && dt.Rows.Count>0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    updateFields.Add(dt.Rows[i][0].ToString());
                }
            }
            return updateFields;
        }
        /// <summary>
        /// Unlike GetSampleFieldUpdateLog, this returns every column, ordered oldest first by
        /// UpdateDate.
        /// </summary>
        public DataTable GetFieldUpdateLog(string SampleID, string FieldName, string fc)
        {
            string sql = string.Format("select * from T_Log_SampleInfo where SampleID='{0}' and UpdateField='{1}' and FC='{2}' order by UpdateDate "
          , SqlValue(SampleID), SqlValue(FieldName), SqlValue(fc));
            return SQLObbeVik.QueryTable(sql);
        }
    }
}

/*
 * Works out which stages of a sample's '、'-separated flow list the user may view, and lets the
 * user pick one of them in a modal dialog. GetLastStep reads the final configured check step for
 * an FC, falling back to "报告". The two flow methods compare the current step with that last step.
 * They return the whole flow list once the flow is finished, or otherwise the part of it up to and
 * including the current flow. getViewDay turns such a list into buttons and returns the text of
 * the one clicked. String arguments go into the SQL text with single quotes doubled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;

namespace FenmeFen
{ 
    public class BllQuery
    {
        /// <summary>
        /// 获取最后一个流程
        /// </summary>
        public string GetLastStep(string fc)
        {
            // Doubling quotes keeps a quote in fc inside the SQL literal; top 1 with StepOrder
            // DESC picks the highest-ordered row among Status=1 steps.
            object oo = SQLObbeVik.GetSingle($"SELECT top 1 StepType FROM T_CM_CheckStepSet WHERE Status=1 AND FC='{fc?.Replace("'", "''")}' ORDER BY StepOrder DESC");
            // With no configured step, the default "报告" becomes the last step the callers compare
            // against.
            return oo == null ? "报告" : oo.ToString();
        }
        /// <summary>
        /// 获取可查看的流程
        /// </summary>
        public List<string> GetAlreadyFlowToReport(string zrCode, string reportID, string fc)
        {
            // The LEFT JOIN keeps the common-info row even when no flow row matches on all four
            // keys; the flow columns are then DBNull, and their ToString gives empty strings.
            string sql = $"SELECT b.CurrentFlow,b.CurrentStep,b.AllFlow FROM T_CK_CheckCommonInfo a LEFT JOIN T_CK_CheckFlowInfo b ON a.ZRCode=b.ZRCode AND a.SampleID=b.SampleID AND a.IsDel=b.IsDel AND a.FC=b.FC WHERE a.IsDel=0 AND a.ZrCode='{zrCode?.Replace("'", "''")}' AND a.ReportID='{reportID?.Replace("'", "''")}' AND a.FC='{fc?.Replace("'", "''")}'";
            DataTable dt = SQLObbeVik.QueryTable(sql);
            // Null is returned both here and when nothing has been completed yet, so callers see
            // the same value in both cases.
            if (dt == null || dt.Rows.Count == 0) return null;
            string[] allAgeDay = dt.Rows[0]["AllFlow"].ToString().Split('、');
            string nowAgeDay = dt.Rows[0]["CurrentFlow"].ToString();
            string nowStep = dt.Rows[0]["CurrentStep"].ToString();
            string lastStep = GetLastStep(fc);
            // Still on the first flow without having reached the last step means nothing can be
            // viewed yet.
            if (nowAgeDay == allAgeDay[0] && nowStep != lastStep)
            {
                return null;
            }
            else
            {
                string[] _selectFlow = null;
                // Only a last step on the last flow counts as finished, so the whole list is
                // returned.
                if (nowStep == lastStep && nowAgeDay == allAgeDay[allAgeDay.Length - 1])
                {
                    _selectFlow = allAgeDay;
                }
                else
                {
                    // With AllFlow "A、B、C" and current flow "B", IndexOf gives 1, so the array has
                    // length 2 and holds "A","B". A current flow that is not in the list gives -1
                    // and an empty list.
                    _selectFlow = new string[Array.IndexOf(allAgeDay, nowAgeDay) + 1];
                    Array.Copy(allAgeDay, _selectFlow, _selectFlow.Length);
                }
                return new List<string>(_selectFlow);
            }
        }
        /// <summary>
        /// 获取当前已经过的流程
        /// </summary>
        public List<string> GetAlreadyFlow(string CurrentStep, string CurrentFlow, string AllFlow, bool isReport, string fc)
        {
            string[] allAgeDay = AllFlow.Split('、');
            string nowAgeDay = CurrentFlow;
            string nowStep = CurrentStep;
            string[] _selectFlow = null;
            // In report mode only the step is checked; otherwise only whether the current flow is
            // the last one. This method has no null path, so the first flow yields a one-element
            // list.
            if ((isReport && nowStep == this.GetLastStep(fc)) || (!isReport && nowAgeDay == allAgeDay[allAgeDay.Length - 1]))
            {
                _selectFlow = allAgeDay;
            }
            else
            {
                _selectFlow = new string[Array.IndexOf(allAgeDay, nowAgeDay) + 1];
                Array.Copy(allAgeDay, _selectFlow, _selectFlow.Length);
            }
            return new List<string>(_selectFlow);
        }
        #region 选择查看检测时间点
        /// <summary>
        /// 选择查看的时间点
        /// </summary>
        public string getViewDay(List<string> alreadyFlow)
        {
            string result = null;
            Form f = new Form();
            f.Icon = ZrApplicationMap.ApplicationData.AppIcon;
            f.Font = new Font("宋体", 12f);
            f.BackColor = Color.White;
            f.Text = "选择查看的流程";
            f.MinimizeBox = false;
            f.MaximizeBox = false;
            f.Width = 320;
            f.ShowInTaskbar = false;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.FormBorderStyle = FormBorderStyle.FixedSingle;
            TableLayoutPanel TLayoutPanel = new TableLayoutPanel();
            TLayoutPanel.Parent = f;
            TLayoutPanel.Dock = DockStyle.Fill;
            List<Control> daysControl = new List<Control>();
            for (int i = 0; i < alreadyFlow.Count; i++)
            {
                Button tlabel = new Button();
                tlabel.Font = f.Font;
                tlabel.FlatStyle = FlatStyle.Flat;
                tlabel.FlatAppearance.BorderColor = Color.Black;
                tlabel.FlatAppearance.MouseOverBackColor = Color.SkyBlue;
                tlabel.Size = new Size(40, 40);
                tlabel.Text = alreadyFlow[i];
                tlabel.Location = new Point(30, i * 40 + 10);
                // The handler stores the clicked text in the captured result and closes the form,
                // which ends ShowDialog.
                tlabel.Click += (s, e) =>
                {
                    result = (s as Button).Text;
                    f.Close();
                };
                daysControl.Add(tlabel);
            }
            // Rows are Count/3+1: 4 buttons give 2 rows, and exactly 3 buttons also give 2.
            int line = daysControl.Count / 3 + 1;
            TableLayoutPanelHelper h = new TableLayoutPanelHelper(TLayoutPanel);
            h.InitTableRowAndColumns(new int[] { 100, 100, 100, 2 }, 60, line);
            h.TableInsertControlByList(daysControl, true);
            // Each row is 60 high plus 60 extra, so 2 rows give a height of 180.
            f.Height = 60 * line + 60;
            // Blocks until the form closes; closing it without a click leaves result null.
            f.ShowDialog();
            return result;
        }
        /// <summary>
        /// The base version returns an empty list; it is virtual so derived classes can supply IDs.
        /// </summary>
        public virtual List<string> GetReportIDS()
        {
            List<string> reportIds = new List<string>();
            return reportIds;
        }
        #endregion
        /// <summary>
        /// 是否从栏目式到报告式返回
        /// </summary>
        public static bool BackIsFrom_ReportStep(string[] allAgeDay, string nowAgeDay, string nowStep)
        {
            // Step "报告" always counts; step "试验" counts only with more than one flow and the
            // current flow past the first (IndexOf > 0, so -1 or 0 give false).
            if (nowStep == "报告") return true;
            else if (nowStep == "试验" && allAgeDay != null && allAgeDay.Length > 1)
            {
                return Array.IndexOf(allAgeDay, nowAgeDay) > 0;
            }
            else return false;
        }
    }
}

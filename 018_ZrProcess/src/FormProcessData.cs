/*
 * Shows the list of samples waiting at the "试验" step and lets the user open one, view its check
 * log or copy it for a temporary report. Loading is deferred to the Shown event: Init fills the
 * filter controls and the tree, and every refresh then goes through bindingData, which checks the
 * date ranges, rebuilds the shared where builder in getWhere and binds the grid. Clicking a tree
 * node sets currentZrCode, isAutoMachine and the status list before refreshing. The open and
 * temporary-report actions both end in processSample, which refreshes the grid when the processing
 * dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Config = ZrProcess.Config;
using MsgShow = BRARITOR.Base.CommonFunctions.MsgShow;
using BRARITOR.Base.CommonFunctions;
//using BLL.Common;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.Sample.Extend;
using ZrCHKFormBase;
using LorvoVel;
//using ObbeVik.Model;
using ZrUserFormBase;
using static BRARITOR.SystemExtendFunction.Extend;
using ZrLog4Net;
using ZrLog;

namespace ZrProcess
{
    /// <summary>
    /// 待试验列表
    /// </summary>
    // ReSharper disable once InconsistentNaming
    public partial class FormProcessData : FormListBase
    {
        #region 属性
        /// <summary>
        /// Init replaces this instance before the first query, so the field initializer is only
        /// used until the form is shown.
        /// </summary>
        private BllZrProcess bllZrProcess = new BllZrProcess();
        /// <summary>
        /// Step name passed to the tree filter, the tree code lookup, the task-assignment check and
        /// FormProcess, so all of them work on the same step.
        /// </summary>
        private const string STEP = "试验";

        /// <summary>
        /// 报告编码生成类
        /// </summary>
        private BllReportIDRecordID _bllReportIDRecordID;

        /// <summary>
        /// 是否是盲样
        /// </summary>
        // ReSharper disable once InconsistentNaming
        private bool isOpenBlindSample = false;

        /// <summary>
        /// 是否是选中某个试块，否则查看各种试块
        /// </summary>
        private string currentZrCode = "";

        /// <summary>
        /// 是否是自动采集机
        /// </summary>
        private bool isAutoMachine = false;
        /// <summary>
        /// 查询条件
        /// </summary>
        private StringBuilder where = new StringBuilder();

        /// <summary>
        /// 计时
        /// </summary>
        private System.Diagnostics.Stopwatch _watch;
        #endregion 属性

        /// <summary>
        /// The stopwatch starts here and stops at the end of Init, so the logged time covers
        /// construction, showing the form and the first data load.
        /// </summary>
        public FormProcessData()
        {
            InitializeComponent();

            _watch = new System.Diagnostics.Stopwatch();
            _watch.Start();

            // Both the blind-sample flag and Init run only after the form is first shown, so
            // bindingData never sees the flag before it is read.
            Shown += (s, e) =>
            {
                isOpenBlindSample = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.试验盲样开启状态, null, null, ZrApplicationMap.ApplicationData.FC1) == "是";
                Init();
            };
            FormClosed += FormProcessData_FormClosed;
        }

        /// <summary>
        /// Saves the chosen row limit under the same ini section and key that Init reads it from.
        /// </summary>
        private void FormProcessData_FormClosed(object sender, FormClosedEventArgs e)
        {
            //每个公司的列表显示条数可能不一样，各自保存一份
            IniSet.WriteKey("系统设置", "FormProcessListTopCount", cmbTopCount.Text);
        }

        #region 事件
        /// <summary>
        /// Order matters here: the row limit and the qualification list must be filled before
        /// bindingData reads them, and the tree must be initialised first so that
        /// lorvoVel1.ListZrCode supplies the codes when no node is selected.
        /// </summary>
        public override void Init()
        {
            bllZrProcess = new BllZrProcess();

            #region 列表最大显示行数      
            var count = IniSet.ReadKey("系统设置", "FormProcessListTopCount").ToInt();
            // A stored value of 0 falls back to 200, which is one of the entries in cmbTopCount.
            if (count == 0) count = 200;
            cmbTopCount.Text = count.ToString();

            #endregion 列表最大显示行数   
            getQualificationTypeInfo();
            ZrUserFormBase.Helper.DGV_BindingCellFormattingForDate(dgvData);

            #region 试块树
            //绑定试块树
            lorvoVel1.FilterZrCode(ZrApplicationMap.ApplicationData.CurrentUserCode, STEP, ZrApplicationMap.ApplicationData.FC1);

            var list = ObbeVik.SampleFlowingReport.Flowing.Helper.GetNeedShowTreeZrCode(STEP, ZrApplicationMap.ApplicationData.FC1);

            //试块树初始化
            lorvoVel1.Init(list);
            lorvoVel1.CKTreeClickEvent += lorvoVel1_CKTreeClickEvent;

            bindingData();
            #endregion 试块树

            ZrLogFactory.SaveOperationLog(LogTypeEnum.计时模块, $"{GetType().FullName}初始打开耗时：{_watch.ElapsedMilliseconds}", ZrApplicationMap.ApplicationData.FC1);
            _watch.Stop();
            // A double-click on any cell runs the same checks as the 处理 button.
            dgvData.CellDoubleClick += (s, e) => { btnOpen.PerformClick(); };
        }

        /// <summary>
        /// 获取资质类型信息
        /// </summary>
        private void getQualificationTypeInfo()
        {
            // Fills the qualification filter from the DefaultValue column; when the table is null
            // or empty, no items are added at all.
            DataTable qualificationTypeDt = bllZrProcess.GetQualificationType(ZrApplicationMap.ApplicationData.FC1);

            if (qualificationTypeDt != null && qualificationTypeDt.Rows.Count > 0)
            {
                // The blank first entry lets the user leave this filter unset.
                cmb资质类型.Items.Add("");
                for (int i = 0; i < qualificationTypeDt.Rows.Count; i++)
                {
                    cmb资质类型.Items.Add(qualificationTypeDt.Rows[i]["DefaultValue"]);
                }
            }
        }

        /// <summary>
        /// Status choices for automatic-collection items; only these include "已采集".
        /// </summary>
        private static string[] statusGather = { "全部", "已采集", "未处理", "退回" };

        private static string[] statusNormal = { "全部", "未处理", "退回" };

        /// <summary>
        /// Selecting a check class narrows the list to that one code; any other node clears
        /// currentZrCode, so the next refresh queries every code in the tree again.
        /// </summary>
        private void lorvoVel1_CKTreeClickEvent(ClassTreeOut checkClassOut)
        {
            if (checkClassOut.IsCheckClass)
            {
                currentZrCode = checkClassOut.ZrCode;

                //设置样品查询条件清空
                txbSampleID.Text = "";

                // Decides which status list is used and is also passed to GetList, so it must be
                // set before bindingData runs.
                isAutoMachine = checkClassOut.ZrCode.IsGather(ZrApplicationMap.ApplicationData.FC1);

                #region 状态
                cmbStatus.Items.Clear();
                if (isAutoMachine)
                {
                    cmbStatus.Items.AddRange(statusGather);
                    // Array.IndexOf returns -1 when the configured default is not in statusGather,
                    // and SelectedIndex -1 leaves the combo with no selection.
                    cmbStatus.SelectedIndex = Array.IndexOf(statusGather, Config.GatherItemDefaultStatus);
                }
                else
                {
                    cmbStatus.Items.AddRange(statusNormal);
                    cmbStatus.SelectedIndex = 0;
                }

                // Removing before adding keeps exactly one handler attached, however many times a
                // node is clicked.
                cmbStatus.SelectedIndexChanged -= cmbStatus_SelectedIndexChanged;
                cmbStatus.SelectedIndexChanged += cmbStatus_SelectedIndexChanged;
                #endregion

                bindingData();

                // The temporary-report button is shown or hidden again on every node click,
                // according to the selected code.
                btnTempReport.Visible = checkClassOut.ZrCode.IsOpenTempReport(ZrApplicationMap.ApplicationData.FC1);
            }
            else
            {
                currentZrCode = null;
            }
        }

        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            bindingData();
        }

        /// <summary>
        /// Clears the shared builder first so conditions from the previous search do not pile up;
        /// text and combo filters become LIKE conditions, and each date pair is applied to its own
        /// table and column.
        /// </summary>
        private void getWhere()
        {
            where.Clear()
                .AppendSqlWhereLike(txbSampleID, "T_CK_CheckCommonInfo")
                .AppendSqlWhereLike(txbReportID, "T_CK_CheckCommonInfo")
                .AppendSqlWhereLike(txbTrustID, "T_CK_CheckCommonInfo")
                .AppendSqlWhereLike(cmb资质类型, "T_CK_CheckCommonInfo")
                .AppendSqlWhereLike(txbInspectID, "T_CK_CheckCommonInfo")
                .AppendSqlWhereDate(dtp委托From, dtp委托To, "T_CK_CheckCommonInfo", "TrustDate")
                .AppendSqlWhereDate(dtp检验From, dtp检验To, "T_CK_CheckFlowInfo", "CheckDateStart");
        }

        /// <summary>
        /// 绑定当前类型试块的待试验列表
        /// </summary>
        private void bindingData()
        {
            #region 校验时间范围
            // Each range is validated only when both of its pickers are checked; an invalid range
            // stops the refresh and leaves the grid as it was.
            if (dtp委托From.Checked && dtp委托To.Checked)
            {
                if (isCheckDate(dtp委托From, dtp委托To))
                {
                    MsgShow.MsgWarm("查询的委托起始时间不能大于结束时间.", "系统消息");
                    return;
                }
            }

            if (dtp检验From.Checked && dtp检验To.Checked)
            {
                if (isCheckDate(dtp检验From, dtp检验To))
                {
                    MsgShow.MsgWarm("查询的检验起始时间不能大于结束时间.", "系统消息");
                    return;
                }
            }
            #endregion

            getWhere();

            // A null or empty currentZrCode means no single class is selected, so every code from
            // the tree is queried.
            var listZrCode = !string.IsNullOrEmpty(currentZrCode)
                ? new List<string>() {currentZrCode}
                : lorvoVel1.ListZrCode;
            var tuple = bllZrProcess.GetList(listZrCode,
                isAutoMachine,
                cmbStatus.Text,
                ZrApplicationMap.ApplicationData.FC1,
                cmbTopCount.Text.ToInt(),
                where);

            // A null result empties the grid instead of keeping stale rows.
            if (tuple == null)
            {
                dgvData.DataSource = null;
                return;
            }

            dgvData.DataSource = tuple.Item1;
            // These columns stay in the bound table because other handlers read ZrCode and
            // BranchReportTrunkSampleID from the selected row.
            dgvData.DGV_HideColumns("ZrCode",
                "BranchReportTrunkSampleID");
            // Hides the trust number in the grid when blind samples are enabled.
            if (isOpenBlindSample) dgvData.Columns["委托编号"].Visible = false;
            // The report and inspection number filters are revealed once a result contains those
            // columns; nothing in this class hides them again.
            if (tuple.Item1 != null && tuple.Item1.Columns.Contains("报告编号"))
            {
                txbReportID.Visible = true;
                lblReportID.Visible = true;
            }
            if (tuple.Item1 != null && tuple.Item1.Columns.Contains("送检编号"))
            {
                txbInspectID.Visible = true;
                lblInspectID.Visible = true;
            }
            // Item2 lists extra column names that the query asks to hide.
            foreach (var name in tuple.Item2)
            {
                dgvData.Columns[name].Visible = false;
            }
        }

        /// <summary>
        /// 比较查询的起始上结束日期的大小,若大于返回true,否则false
        /// </summary>
        /// <param name="date1"></param>
        /// <param name="date2"></param>
        /// <returns></returns>
        private bool isCheckDate(DateTimePicker date1, DateTimePicker date2)
        {
            // The start is taken at 00:00:00 and the end at 23:59:59, so the same day on both
            // pickers gives 00:00 < 23:59 and is accepted, while a start one day after the end
            // returns true and is rejected.
            var date1Time = Convert.ToDateTime(date1.Value.ToString("yyyy-MM-dd 00:00:00"));
            var date2Time = Convert.ToDateTime(date2.Value.ToString("yyyy-MM-dd 23:59:59"));
            if (date1Time < date2Time)
                return false;

            return true;
        }
        #endregion 事件

        #region 方法

        /// <summary>
        /// Requires a selected row, then reads the sample number, current age and ZrCode from it
        /// before processing.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }

            //打开页面
            var sampleId = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
            var ageDay = dgvData.SelectedRows[0].Cells["当前龄期"].Value.ToString();
            var zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();

            // Loads the sample's current age list again, so a row that no longer matches because
            // its ages changed since the last refresh is refused.
            var sampleAllAgeDayArray = sampleId.SampleIDGetAllAgeDay(zrCode, ZrApplicationMap.ApplicationData.FC1);
            if (!sampleAllAgeDayArray.AllAgeDayContain(ageDay))
            {
                MsgShow.MsgError("龄期数据已变更，请刷新列表后重试。", "系统消息");
                return;
            }

            processSample(zrCode, sampleId, ageDay);
        }

        /// <summary>
        /// Shared by the open button and the temporary-report copy; a result of 0 from IsMyTask
        /// stops before the dialog is created.
        /// </summary>
        private void processSample(string zrCode, string sampleId, string ageDay)
        {
            if (sampleId.IsMyTask(zrCode, STEP, ageDay, ZrApplicationMap.ApplicationData.FC1) == 0)
            {
                MsgShow.MsgError("当前任务未分配给您，暂不能处理。", "系统消息");
                return;
            }

            FormProcess frmProcess = new FormProcess();
            bool initIsSuccess = frmProcess.Initial(sampleId, ageDay, zrCode, OperationTypeEnum.Process, STEP);
            // The dialog opens only if Initial succeeded, and the list is reloaded only when it
            // closes with OK.
            if (initIsSuccess)
            {
                if (frmProcess.ShowDialog() == DialogResult.OK)
                    bindingData();
            }
        }

        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            //用于展开收缩左边树
            splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
            // The caption toggles between "显示" and "隐藏" together with the tree panel's collapsed
            // state.
            btnChangeShow.Text = "显示" == btnChangeShow.Text ? "隐藏" : "显示";
        }

        /// <summary>
        /// 重新查询原始数据
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Re-runs the full refresh, including date-range validation, with the current filters.
            bindingData();
        }

        /// <summary>
        /// 出具临时报告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTempReport_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }

            // The trunk id comes from BranchReportTrunkSampleID when that column exists, otherwise
            // from 原样品编号; if neither column exists it stays null and the action stops.
            string branchReportTrunkSampleId = null;
            if (dgvData.Columns.Contains("BranchReportTrunkSampleID"))
                branchReportTrunkSampleId =
                    dgvData.SelectedRows[0].Cells["BranchReportTrunkSampleID"].Value.ToString();
            if (branchReportTrunkSampleId == null)
            {
                if (dgvData.Columns.Contains("原样品编号"))
                    branchReportTrunkSampleId =
                        dgvData.SelectedRows[0].Cells["原样品编号"].Value.ToString();
            }
            if (branchReportTrunkSampleId == null)
            {
                MsgShow.MsgError("请先配置查询列：BranchReportTrunkSampleID。", "系统消息");
                return;
            }
            // Only an empty trunk id, meaning an original sample, gets past this point; any value
            // marks the row as an existing copy.
            if (!string.IsNullOrEmpty(branchReportTrunkSampleId))
            {
                MsgShow.MsgError("这份已经是临时报告，无法从这个样品中出具临时报告，请选择原始数据再操作。", "系统消息");
                return;
            }
            var sampleId = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
            var zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();

            // The existing copy count plus one is passed to Save as the new copy's number; for
            // example, 2 earlier copies give 3.
            var branchReportCount = bllZrProcess.GetBranchReportCount(zrCode, sampleId, ZrApplicationMap.ApplicationData.FC1);

            var ageDay = dgvData.SelectedRows[0].Cells["当前龄期"].Value.ToString();
            var sampleInfo = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString().GetSampleInfo(zrCode, ageDay, ZrApplicationMap.ApplicationData.FC1)
                .SampleKeyInfo;
            if (sampleInfo == null)
            {
                MsgShow.MsgError("未能获取到样品的信息，请联系管理员。", "系统消息");
                return;
            }
            #region 报告编号生成相关处理
            ReportIDRecordIDInfo reportIDInfo = null;
            // A report ID is prepared only when the sample has none; the generated SQL is built
            // here but runs only after the user confirms.
            if (string.IsNullOrEmpty(sampleInfo.ReportID))
            {
                var listAllAgeDay = dgvData.SelectedRows[0].Cells["经历龄期"].Value.ObjectToString().AllAgeDayToArray();

                //初始化 ReportIDRecordID 类
                _bllReportIDRecordID = new BllReportIDRecordID(true, false, ZrApplicationMap.ApplicationData.FC1);
                reportIDInfo = _bllReportIDRecordID.CreateReportIDInfo(zrCode, sampleInfo.TrustID,
                    sampleInfo.SampleID, listAllAgeDay, ageDay, sampleInfo.ReportID, ZrApplicationMap.ApplicationData.FC1);

                if (reportIDInfo.SaveSQL.NotHasItem())
                {
                    MsgShow.MsgError("没有取到报告编号的保存信息", "系统消息");
                    return;
                }
            }
            #endregion
            var ckType = string.Format("确认对样品:{0}, 样品编号：{1}{2} 出具临时报告吗？",

                    dgvData.SelectedRows[0].Cells["样品名称"].Value.ToString(),
                    dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString(),
                    string.IsNullOrEmpty(ageDay) ? "" : string.Format("，龄期：{0}", ageDay));

            if (!MsgShow.MsgOK(ckType))
                return;


            // Runs the report-ID SQL as a transaction and stops if no rows are affected; on
            // success the copy takes the generated original report ID.
            if (reportIDInfo != null && reportIDInfo.SaveSQL.HasItem())
            {
                var result = SQLObbeVik.ExecuteSqlTran(reportIDInfo.SaveSQL) > 0;
                if (!result)
                {
                    MsgShow.MsgError("报告编号保存失败，请重试。", "系统消息");
                    return;
                }

                //对临时报告直接使用这个编码
                sampleInfo.ReportID = reportIDInfo.OriginalReportID;
            }

            ZrLog4Net.File.WriteLine(string.Format("出具临时报告：{0}", sampleInfo.ToString()), GetType(), ZrLog4Net.Level.Info);

            var sampleIsSuccess = new BllTempReport().Save(sampleInfo, branchReportCount + 1,
                TempReportCalssify.TempReport, ZrApplicationMap.ApplicationData.FC1);
            // An empty Item1 means the save succeeded; Item2 is the new sample number and is
            // passed with Item3 to the sync log before the user is offered to process the copy
            // with the same code and age.
            if (String.IsNullOrEmpty(sampleIsSuccess.Item1))
            {
                //记录副本日志
                BRARITOR.Sample.TrustCommonInfo.Sync.ByInsert(sampleInfo.ZRCode, sampleIsSuccess.Item3, sampleIsSuccess.Item2, ZrApplicationMap.ApplicationData.FC1);

                var msg = string.Format("已成功复制了一份样品数据：{0}，是否现在进入处理？", sampleIsSuccess.Item2);
                if (MsgShow.MsgOK(msg))
                {
                    processSample(zrCode, sampleIsSuccess.Item2, ageDay);
                }
            }
            else
            {
                MsgShow.MsgError(sampleIsSuccess.Item1);
            }
        }
        /// <summary>
        /// 查看检测日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCheckLog_Click(object sender, EventArgs e)
        {
            // Needs a selected row because the log is looked up by its sample number and ZrCode.
            if (dgvData.SelectedRows == null || dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgError("请选择要查看的行。", "系统消息");
                return;
            }
            var sampleId = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
            var zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();

            ZrLogFactory.ShowCheckLog(sampleId, zrCode);
        }

        #endregion
    }
}

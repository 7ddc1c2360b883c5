/*
 * Runs a report list screen. The filter controls on the left build an SQL condition, the paged
 * upper grid dgvData shows the matching reports, and the lower grid dgvPrint holds the reports
 * picked for printing, archiving, marking or download. Init runs from the Shown event once the
 * custom-where helper exists, then binds the first page; GetPageInfo rebuilds the shared where
 * buffer from the filter controls each time it is called. Rows reach dgvPrint through btnSend and
 * addToPrint, and getSelectRow turns every dgvPrint row, in display order, into ReportItem objects
 * for the list actions. Most other toolbar buttons work on the highlighted or ticked dgvData rows
 * directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;

namespace FenmeFen.Report
{
    /// <summary>
    /// 报告打印
    /// 电业发电厂等使用版本
    /// </summary>
    public partial class FormReportPrintList : ZrUserFormBase.FormListBase, ZrUserFormBase.IQueryPaging
    {
        /// <summary>
        /// Fixed to 报告台账 in the constructor. Its string form builds bllQueryReport, and the value
        /// itself goes to the custom-where helper.
        /// </summary>
        BRARITOR.Base.SystemInfo.bratalinEnum.QueryTypeEnum queryType;
        BllQueryReport bllQueryReport;
        /// <summary>
        /// ZR codes offered by the tree selection dialog. They are loaded once in Init and stay the
        /// same for the life of the form.
        /// </summary>
        List<string> treeZrCodes;
        /// <summary>
        /// ZR codes picked in the tree dialog. The list is empty until something is picked and is
        /// emptied by btnClear. It feeds both the paging query in GetPageInfo and the custom-where
        /// builder in loadWhere.
        /// </summary>
        List<string> currentZrCodes = new List<string>();
        /// <summary>
        /// Created only in the Shown handler. loadWhere and the FormClosed handler both use it, so
        /// neither may run before the form has been shown.
        /// </summary>
        UserQueryWhereHelper userQueryWhereHelper;
        /// <summary>
        /// Rebuilt by loadWhere for the current codes. GetPageInfo passes it to the query together
        /// with the state of chkCustomWhere.
        /// </summary>
        UserQueryWhere userQueryWhere;

        /// <summary>
        /// True while the project name was typed by hand. btnSelectProject sets it to false, which
        /// switches the mode argument that getWhere passes for ProjectName from 0 to 3.
        /// </summary>
        bool whereIsLikeProject = true;
        /// <summary>
        /// Same rule as the project flag, applied to the entrust-organisation text box and its
        /// TrustDepartmentName condition.
        /// </summary>
        bool whereIsLikeEntrustOrg = true;
        /// <summary>
        /// Created on first use in btnReportModify_Click and kept for later clicks.
        /// </summary>
        FenmeFen.ReportModify.BllApply bllApply;
        /// <summary>
        /// Shared buffer for the SQL condition. getWhere clears and refills it on every call, so
        /// its text only reflects the filters as they were at the last GetPageInfo.
        /// </summary>
        StringBuilder where = new StringBuilder();

        /// <summary>
        /// Times the form from construction to the end of Init; the elapsed milliseconds go to the
        /// operation log.
        /// </summary>
        System.Diagnostics.Stopwatch _watch;
        /// <summary>
        /// Builds the controls, fixes the query type and business object, and defers everything
        /// that needs userQueryWhereHelper to the Shown event.
        /// </summary>
        public FormReportPrintList()
        {
            InitializeComponent();

            _watch = new System.Diagnostics.Stopwatch();
            _watch.Start();

            queryType = BRARITOR.Base.SystemInfo.bratalinEnum.QueryTypeEnum.报告台账;
            InitFormStyle(true);
            bllQueryReport = new BllQueryReport(queryType.ToString());
            // The first processing-list column takes the same header text that btnSend uses to
            // read the sample name from dgvData, so both grids label that value the same way.
            this.dgvPrint.Columns["样品名称"].HeaderText = ZrApplicationMap.ApplicationData.JCTreeItemHeaderText;
            // The helper must exist before Init because Init calls loadWhere, which uses it. Both
            // run on Shown, after the form has first been displayed.
            this.Shown += (s, e) =>
            {
                userQueryWhereHelper = new UserQueryWhereHelper(this.GetType().FullName, queryType, ZrApplicationMap.ApplicationData.MSLView);
                this.Init();
            };
        }

        /// <summary>
        /// The order matters here. loadWhere must set userQueryWhere before bindingData queries
        /// with it, and the pager event is wired before the first page loads.
        /// </summary>
        public override void Init()
        {
            // The codes that GetNeedShowZrCodes returns for the Report file kind are passed, with
            // the current user code and 报告, to GetZrCodeList. The result limits what
            // btnSelectCheckClass can offer.
            treeZrCodes = LorvoVel.Extend.GetZrCodeList(bllQueryReport.GetNeedShowZrCodes(ZrApplicationMap.ApplicationData.FC1, BRARITOR.Model.Enums.SampleFileEnum.Report.ToString()), ZrApplicationMap.ApplicationData.CurrentUserCode, "报告", ZrApplicationMap.ApplicationData.FC1);

            // Wired before bindingData, so every later page change reloads dgvData from the pager.
            initFormPager();

            // 全部 goes in first, so index 0 stands for no department filter; getWhere skips the
            // condition when the text is 全部 or empty.
            this.cmbCheckDepartment.Items.Add("全部");
            List<string> deparmentList = this.bllQueryReport.GetCheckDeparment(ZrApplicationMap.ApplicationData.FC1);
            // A null or empty department list leaves 全部 as the only item.
            if (deparmentList != null && deparmentList.Count > 0) this.cmbCheckDepartment.Items.AddRange(deparmentList.ToArray());

            // The modify button is shown only when report-modify mode is on for the application.
            btnReportModify.Visible = ZrApplicationMap.ApplicationData.IsUsingReportModifyMode;

            // The designer marks dgvData read-only. Clearing the flag here lets cells such as the
            // 选择 ticks accept edits.
            this.dgvData.ReadOnly = false;
            this.SetDataGridViewBinding(this.dgvData);
            // The designer sets Fill. None lets each column keep its own width instead of being
            // stretched to the grid.
            this.dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            // Detaches groupCustomWhere from the helper when the form closes. This relies on the
            // helper created in the Shown handler.
            FormClosed += (s, e) =>
            {
                this.userQueryWhereHelper.RemoveControl(groupCustomWhere);
            };

            ZrUserFormBase.Helper.DGV_BindingCellFormattingForDate(this.dgvData);

            //排序
            DataGridViewOrderColumnInfo = new BRARITOR.Model.DataGridViewOrderColumn();
            // DataGridViewOrderColumnInfo is created on the line above and must exist before the
            // header-click binding receives it.
            ZrUserFormBase.Helper.DGV_BindingColumnHeaderMouseClick(this.dgvData, DataGridViewOrderColumnInfo);//三态功能绑定

            //导出
            ZrUserFormBase.Helper.BindingExportEvent(this, this.btnExport, this.dgvData, this.Text);

            //保存列宽
            ZrUserFormBase.Helper.DGV_LoadSaveColumnWidth(this.dgvData);

            ZrUserFormBase.Helper.DGV_AddContextMenuStrip(this.dgvData);

            //监管上传状态
            this.dgvData.CellFormatting += (s1, e1) =>
            {
                // Blank values are left untouched. For the 监管上传状态 column the stored value is cast
                // to int and replaced by its text only when KVDataStatusCodeText has that key, so
                // an unknown code keeps showing as a number.
                if (BRARITOR.SystemExtendFunction.Extend.IsBlank(e1.Value.ObjectToString())) return;
                if (this.dgvData.Columns[e1.ColumnIndex].Name == "监管上传状态")
                {
                    int state = BRARITOR.SystemExtendFunction.Extend.CastTo<int>(e1.Value);
                    if (ZrCommon.FJJGOperate.DataStatusHelper.KVDataStatusCodeText.ContainsKey(state)) e1.Value = ZrCommon.FJJGOperate.DataStatusHelper.KVDataStatusCodeText[state];
                }
            };

            // Builds the custom-where group and userQueryWhere before the first query reads them.
            loadWhere();

            // The From pickers default to the first day of the current month but stay unchecked,
            // so no date bound applies until the user ticks one. For 批准, getWhere adds a bound
            // only when the picker is checked.
            this.dtp委托From.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            this.dtp委托From.Checked = false;
            this.dtp批准From.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            this.dtp批准From.Checked = false;

            ZrUserFormBase.Helper.BingDataGridViewColumnsSort(btnColumnsSort, this.dgvData);

            // First query; it needs userQueryWhere from loadWhere above.
            bindingData();

            // Typing in either box sets its flag back to true, which undoes the mode that
            // btnSelectProject chose.
            this.txbProjectName.TextChanged += (s, e) => this.whereIsLikeProject = true;
            this.txbEntrustOrg.TextChanged += (s, e) => this.whereIsLikeEntrustOrg = true;
            // Logs the time from the constructor to this point, then stops the watch.
            ZrLog.ZrLogFactory.SaveOperationLog(ZrLog.LogTypeEnum.系统日常操作,this.GetType().FullName + "初始打开耗时：" + _watch.ElapsedMilliseconds, ZrApplicationMap.ApplicationData.FC1);
            _watch.Stop();
        }

        #region >>>>>>  分页窗口 <<<<<<
        private void initFormPager()
        {
            // The pager returns the DataTable for the new page, which replaces the grid's data
            // source. The tick column added by bindingData is not re-added here.
            winFormPager1.PageIndexChanged += (s, e) =>
            {
                var dt = this.winFormPager1.GetPageData();
                this.dgvData.DataSource = dt;
            };
        }

        /// <summary>
        /// Rebuilds the condition from scratch. Every hand-written piece begins with " AND ", so
        /// pieces can be appended in any order and an unused filter simply adds nothing.
        /// </summary>
        private void getWhere()
        {
            where.Clear();
            where.AppendSqlWhereLike(txbTrustID, "T_CK_CheckCommonInfo", 0); //委托编号
            where.AppendSqlWhereLike(txbReportID, "T_CK_TrustReportInfo", 0); //报告编号

            where.AppendSqlWhereDate(dtp委托From, dtp委托To, "T_CK_CheckCommonInfo", "TrustDate");
            where.AppendSqlWhereDate(dtp归档From, dtp归档To, "T_CK_CheckCommonInfo", "ArchivedDate");

            where.AppendSqlWhereLike(txbProjectName, "T_CK_CheckCommonInfo", "ProjectName", whereIsLikeProject ? 0 : 3);
            where.AppendSqlWhereLike(txbEntrustOrg, "T_CK_CheckCommonInfo", "TrustDepartmentName", whereIsLikeEntrustOrg ? 0 : 3);
            // The column name comes from getCheckFiled. The From value passes through
            // ToZrDateTime0Hour, and an unchecked picker adds no bound.
            if (dtp批准From.Checked)
            {
                where.AppendFormat(" AND " + this.bllQueryReport.getCheckFiled("ApproveDate") + " >='{0}'", this.dtp批准From.Value.ToZrDateTime0Hour());
            }
            // The To value passes through ToZrDateTime23Hour before it goes into the literal.
            if (dtp批准To.Checked)
            {
                where.AppendFormat(" AND " + this.bllQueryReport.getCheckFiled("ApproveDate") + " <='{0}'", this.dtp批准To.Value.ToZrDateTime23Hour());
            }
            // Single quotes are doubled before the value goes into the SQL literal, so a
            // department named A'B becomes 'A''B'.
            if (this.cmbCheckDepartment.Text != "" && this.cmbCheckDepartment.Text != "全部")
            {
                where.AppendFormat(" AND T_CK_CheckCommonInfo.CheckDepartment = '{0}' ", this.cmbCheckDepartment.Text.Replace("'", "''"));
            }

            // isnull maps a missing print count to 0, so a report with no print record counts as
            // 未打印. 全部 adds nothing.
            if (this.cmbIsReportPrinted.Text == "已打印")
            {
                where.Append(" AND isnull(T_CK_ReportPrint.ReportPrintCount,0)>0 ");
            }
            else if (cmbIsReportPrinted.Text == "未打印")
            {
                where.Append("  AND isnull(T_CK_ReportPrint.ReportPrintCount,0)=0 ");
            }

            // Same pattern for archiving: a null IsArchived is read as 0 and counts as 未归档.
            if (this.cmbIsReportArchived.Text == "已归档")
            {
                where.Append(" AND isnull(T_CK_CheckCommonInfo.IsArchived,0)=1 ");
            }
            else if (cmbIsReportArchived.Text == "未归档")
            {
                where.Append(" AND isnull(T_CK_CheckCommonInfo.IsArchived,0)=0 ");
            }
        }
        #endregion

        /// <summary>
        /// Hides or shows the left filter panel of splitContainer1 through the shared helper.
        /// </summary>
        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            ZrUserFormBase.Helper.HideShowCKTree(sender, this.splitContainer1);
        }

        /// <summary>
        /// Prints every report in the processing list. After a licence check it builds the items
        /// from dgvPrint, opens FormReportPrint modally, then re-queries dgvData and refreshes the
        /// list statuses. The re-query also brings back rows that btnSend had removed from dgvData.
        /// </summary>
        private void btnViewReport_Click(object sender, EventArgs e)
        {
            //授权检查
            if (!ZrRegistration.CodeVerification.JudgeCode(true, ZrApplicationMap.ApplicationData.FC1)) return;

            var selectedRows = this.getSelectRow();
            if (selectedRows.NotHasItem())
            {
                MsgShow.MsgInfo("请将报告添加到待处理列表", "系统消息");
                return;
            }

            // Items are passed in dgvPrint row order, which btnUp and btnDown control.
            FormReportPrint frm = new FormReportPrint(selectedRows, true, BRARITOR.Base.SystemInfo.bratalinEnum.PrintTargetEnum.报告打印);
            frm.ShowDialog();
            this.bindingData();
            this.refreshPrintList();
        }

        /// <summary>
        /// Sets the 选择 cell of each row on the current page only; rows on other pages are not
        /// touched.
        /// </summary>
        private void ckb_select_all_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < this.dgvData.Rows.Count; i++)
            {
                this.dgvData.Rows[i].Cells["选择"].Value = this.ckb_select_all.Checked;
            }
        }

        /// <summary>
        /// For each dgvPrint row, asks ByReportIDPdf for a PDF path and moves that file into the
        /// folder the user picks.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            //授权检查
            if (!ZrRegistration.CodeVerification.JudgeCode(true, ZrApplicationMap.ApplicationData.FC1)) return;

            var selectedRows = this.getSelectRow();
            if (selectedRows == null || selectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请将报告添加到待处理列表", "系统消息");
                return;
            }

            this.folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;
            folderBrowserDialog1.SelectedPath = "C:\\";
            this.folderBrowserDialog1.ShowNewFolderButton = true;
            this.folderBrowserDialog1.Description = "请选择输出目录";

            string dpath = "";
            string outFileName = "";
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // Counts the files moved, to decide whether to offer opening the folder.
                int downloader = 0;
                dpath = this.folderBrowserDialog1.SelectedPath;
                for (int i = 0; i < this.dgvPrint.Rows.Count; i++)
                {
                    var reportID = this.dgvPrint.Rows[i].Cells["报告编号"].Value.ToString();
                    var ZRCode = this.dgvPrint.Rows[i].Cells["ZRCode"].Value.ToString();
                    var AgeDay = this.dgvPrint.Rows[i].Cells["报告天数"].Value.ObjectToString();
                    var sourcePath = BRARITOR.Report.Get.ByReportIDPdf(ZRCode, AgeDay, reportID, BRARITOR.Model.Enums.SampleFileEnum.Report.ToString(), ZrApplicationMap.ApplicationData.FC1);
                    // A blank path shows an error for that row, and the loop goes on with the next
                    // row.
                    if (sourcePath.IsNotBlank())
                    {
                        // The name is the report ID with | removed, then _ and the age day, then a
                        // timestamp and .pdf. For example, R|01 at age day 28 becomes \R0128_
                        // followed by the timestamp.
                        outFileName = "\\" + reportID.Replace("|", "") + "_" + AgeDay + DateTime.Now.ToString("_yyyyMMddhhmmssfff") + ".pdf";
                        // File.Move takes the file away from sourcePath rather than copying it.
                        File.Move(sourcePath, dpath + outFileName);
                        downloader++;
                    }
                    else
                    {
                        MsgShow.MsgError("未能取得文件，请联系管理员。", "系统消息");
                    }


                }

                // Explorer opens with the last moved file selected, because outFileName holds only
                // the name of the final successful move.
                if (downloader > 0)
                {
                    if (MsgShow.ShowComfirmToOpenFile())
                    {
                        ProcessStartInfo SSOpen = new ProcessStartInfo("Explorer.exe");
                        SSOpen.Arguments = "/e,/select," + dpath + outFileName;
                        Process.Start(SSOpen);
                    }
                }
            }

        }


        /// <summary>
        /// After confirmation, marks every processing-list report as printed in one call.
        /// </summary>
        private void btnSignPrinted_Click(object sender, EventArgs e)
        {
            var selectedRows = this.getSelectRow();
            if (selectedRows == null || selectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请将报告添加到待处理列表", "系统消息");
                return;
            }
            if (!MsgShow.ShowComfirm("标记为已打印")) return;

            // The four lists are filled in step, so entry n of each belongs to the same report.
            List<string> reportids = new List<string>();
            List<string> agedays = new List<string>();
            List<string> zrcodes = new List<string>();
            List<string> trustids = new List<string>();

            foreach (var item in selectedRows)
            {
                reportids.Add(item.ReportID);
                agedays.Add(item.AgeDay);
                zrcodes.Add(item.ZrCode);
                trustids.Add(item.TrustID);
            }

            // On success every dgvPrint row shows 已打印 locally; dgvData is not re-queried.
            bool isSuccess = bllQueryReport.UpdatePrintReportState(reportids, agedays, zrcodes, trustids, ZrApplicationMap.ApplicationData.FC1, ZrApplicationMap.ApplicationData.CurrentUserCode, ZrApplicationMap.ApplicationData.CurrentUserName, "报告打印");
            if (isSuccess)
            {
                MsgTips.Show("操作成功.", 2, System.Drawing.ContentAlignment.MiddleCenter, 300);
                for (int i = 0; i < this.dgvPrint.Rows.Count; i++)
                {
                    this.dgvPrint.Rows[i].Cells["打印状态"].Value = "已打印";
                }
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }

        /// <summary>
        /// Returns one ReportItem for each dgvPrint row in display order, whether or not that row
        /// is highlighted. Every list action built on it therefore covers the whole list.
        /// </summary>
        private List<ReportItem> getSelectRow()
        {
            var sam = new List<ReportItem>();
            for (int i = 0; i < this.dgvPrint.Rows.Count; i++)
            {
                var trustID = this.dgvPrint.Rows[i].Cells["委托编号"].Value.ToString();
                var reportID = this.dgvPrint.Rows[i].Cells["报告编号"].Value.ToString();
                var zrCode = this.dgvPrint.Rows[i].Cells["ZRCode"].Value.ToString();
                var ageDay = this.dgvPrint.Rows[i].Cells["报告天数"].Value.ObjectToString();
                var scm = new ReportItem();
                scm.AgeDay = ageDay;
                scm.ReportID = reportID;
                scm.TrustID = trustID;
                scm.ZrCode = zrCode;
                // One sample-ID lookup is made per row, so a long list makes one call per report.
                scm.SampleIds = BRARITOR.Sample.Extend.Extend.TrustID2SampleIDArray(trustID, scm.ZrCode, ZrApplicationMap.ApplicationData.FC1, true);
                // isFinalFlow later splits AllFlow on 、 to test whether the row's age day is the
                // last one.
                if (this.dgvPrint.Columns.Contains("经历天数"))
                {
                    scm.AllFlow = this.dgvPrint.Rows[i].Cells["经历天数"].Value.ToString();
                }
                sam.Add(scm);
            }
            return sam;
        }


        /// <summary>
        /// The re-query resets dgvData, bringing back rows that were moved to the list; the list's
        /// statuses are then updated from the new page.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            bindingData();
            this.refreshPrintList();
        }

        /// <summary>
        /// Clears the tree picks and the text, date and combo filters, then rebuilds the
        /// custom-where group for no codes. Index 0 is 全部 in both combos. The grid is not
        /// re-queried until 查询 is pressed.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.currentZrCodes.Clear();
            this.txbCheckClass.Text = "";
            this.txbReportID.Text = "";
            this.txbTrustID.Text = "";
            this.dtp委托From.Checked = false;
            this.dtp委托To.Checked = false;
            this.dtp批准From.Checked = false;
            this.dtp批准To.Checked = false;
            this.cmbIsReportPrinted.SelectedIndex = 0;
            this.cmbIsReportArchived.SelectedIndex = 0;
            txbProjectName.Text = "";
            txbEntrustOrg.Text = "";

            loadWhere();
        }

        #region 数据绑定

        /// <summary>
        /// Rebuilds the condition on every call, so the page info reflects the filter controls at
        /// that moment, not those in effect at the last 查询.
        /// </summary>
        public ZrDbComponent.PageInfo GetPageInfo()
        {
            getWhere();
            var p = bllQueryReport.GetPageInfo(currentZrCodes, this.@where.ToString(), userQueryWhere, chkCustomWhere.Checked, ZrApplicationMap.ApplicationData.FC1);
            // Every page info returned here has IsGroupBy set to true.
            p.IsGroupBy = true;
            return p;
        }

        /// <summary>
        /// Initial resets the pager with the new page info, and the first page is fetched into
        /// dgvData.
        /// </summary>
        void bindingData()
        {

            ZrDbComponent.PageInfo p = GetPageInfo();

            this.winFormPager1.Initial(p);

            DataTable dt = this.winFormPager1.GetPageData();
            this.dgvData.DataSource = dt;

            // Hides zrcode and adds a tick column 30 wide. The handlers below read ticks from the
            // 选择 column, which must exist after binding.
            ZrUserFormBase.Helper.DGV_HideColumn(dgvData, "zrcode");
            ZrUserFormBase.Helper.DGV_AddColumnSelect(dgvData, 30, false);
        }

        /// <summary>
        /// Copies the print and archive state from the current dgvData page into matching dgvPrint
        /// rows. It returns early when the list is empty, the page has no rows, or the page has
        /// neither status column. List rows whose report is not on the current page keep their old
        /// values.
        /// </summary>
        void refreshPrintList()
        {
            if (this.dgvPrint.Rows.Count == 0) return;
            var dt = this.dgvData.DataSource as DataTable;
            if (dt.NotHasRows()) return;
            bool hasCol打印状态 = this.dgvData.Columns.Contains("打印状态");
            bool hasCol归档状态 = this.dgvData.Columns.Contains("归档状态");
            if (!hasCol打印状态 && !hasCol归档状态) return;
            for (int i = 0; i < this.dgvPrint.Rows.Count; i++)
            {
                var trustID = this.dgvPrint.Rows[i].Cells["委托编号"].Value.ObjectToString();
                var ageDay = this.dgvPrint.Rows[i].Cells["报告天数"].Value.ObjectToString();
                // A row is matched on 委托编号 and 报告天数. For example, WT01 at 28 gives the filter
                // 委托编号='WT01' AND 报告天数='28', and only the first match is used.
                DataRow[] qrDRs = dt.Select(string.Format("委托编号='{0}' AND 报告天数='{1}'", trustID, ageDay));
                if (qrDRs.HasItem())
                {
                    if (hasCol打印状态) this.dgvPrint.Rows[i].Cells["打印状态"].Value = qrDRs[0]["打印状态"].ObjectToString();
                    if (hasCol归档状态) this.dgvPrint.Rows[i].Cells["归档状态"].Value = qrDRs[0]["归档状态"].ObjectToString();
                }
            }
        }

        #endregion

        /// <summary>
        /// Opens the tree dialog restricted to treeZrCodes; GetSelectEvent hands back the picked
        /// codes.
        /// </summary>
        private void btnSelectCheckClass_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> selectZrCodes = null;
            LorvoVel.FormTreeForUser frm = new LorvoVel.FormTreeForUser(true, treeZrCodes);
            frm.GetSelectEvent += (result) => { selectZrCodes = result; };
            // Cancel, a null result or an empty result keeps the earlier picks. Otherwise the
            // helper is given currentZrCodes and the text box to update, and loadWhere rebuilds
            // the custom conditions for the new codes.
            if (frm.ShowDialog() == DialogResult.OK && selectZrCodes != null)
            {
                if (selectZrCodes.Count == 0) return;
                LorvoVel.Helper.SelectedZRCodesShowSomeText(selectZrCodes, currentZrCodes, this.txbCheckClass);
                loadWhere();
            }
        }

        /// <summary>
        /// Shows the custom group only while the box is ticked and moves 查询 and 清空条件 below it. With
        /// the designer sizes (Top 305, Height 81) the buttons go to 396 when the group is shown
        /// and to 305+20+10 = 335 when it is hidden.
        /// </summary>
        private void chkCustomWhere_CheckedChanged(object sender, EventArgs e)
        {
            this.groupCustomWhere.Visible = this.chkCustomWhere.Checked;
            var top = this.groupCustomWhere.Visible ? this.groupCustomWhere.Top + this.groupCustomWhere.Height : this.groupCustomWhere.Top + 20;
            this.btnQuery.Top = top + 10;
            this.btnClear.Top = this.btnQuery.Top;
        }

        /// <summary>
        /// GetUserQueryWhere rebuilds the group's controls for currentZrCodes, and AutoSize lets
        /// the group grow to fit them. Calling the handler then sets visibility from chkCustomWhere
        /// and places the buttons using the new height.
        /// </summary>
        void loadWhere()
        {
            this.userQueryWhere = userQueryWhereHelper.GetUserQueryWhere(this.currentZrCodes, groupCustomWhere, ZrApplicationMap.ApplicationData.FC1);
            groupCustomWhere.AutoSize = true;
            this.groupCustomWhere.Visible = false;
            this.chkCustomWhere_CheckedChanged(null, null);
        }

        /// <summary>
        /// Ticked rows take priority; when nothing is ticked, the highlighted row is sent. Sent
        /// rows leave dgvData until the next query.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            bool hasSelectRow = this.haveSelectRow();
            if (!hasSelectRow && this.dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择需要打印的报告", "系统消息");
                return;
            }
            if (hasSelectRow)
            {
                for (int i = 0; i < this.dgvData.Rows.Count; i++)
                {
                    // EditedFormattedValue also counts a tick that the user is still editing.
                    if ((bool)this.dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                    {
                        var name = this.dgvData.Rows[i].Cells[ZrApplicationMap.ApplicationData.JCTreeItemHeaderText].Value.ToString();
                        var reportID = this.dgvData.Rows[i].Cells["报告编号"].Value.ToString();
                        var trustID = this.dgvData.Rows[i].Cells["委托编号"].Value.ToString();
                        var ZRCode = this.dgvData.Rows[i].Cells["ZRCode"].Value.ToString();
                        var AgeDay = this.dgvData.Rows[i].Cells["报告天数"].Value.ObjectToString();
                        var printState = this.dgvData.Rows[i].Cells["打印状态"].Value.ObjectToString();//旧版本导出的数据没有该列
                        var archiveState = this.dgvData.Rows[i].Cells["归档状态"].Value.ObjectToString();//旧版本导出的数据没有该列
                        var allFlow = this.dgvData.Columns.Contains("经历天数") ? this.dgvData.Rows[i].Cells["经历天数"].Value.ToString() : "";//兼容旧版本导出的数据，没有该列

                        addToPrint(name, reportID, trustID, ZRCode, AgeDay, printState, archiveState, allFlow);
                    }

                }

                // Rows are removed from last to first, so a removal does not shift rows still to
                // be checked. With ticks at 1 and 3, removing 3 first leaves row 1 at index 1.
                for (int i = this.dgvData.Rows.Count - 1; i >= 0; i--)
                {
                    if ((bool)this.dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                    {
                        this.dgvData.Rows.RemoveAt(i);
                    }
                }
            }
            else
            {
                // dgvData has MultiSelect off in the designer, so SelectedRows[0] is the only
                // highlighted row.
                var name = this.dgvData.SelectedRows[0].Cells[ZrApplicationMap.ApplicationData.JCTreeItemHeaderText].Value.ToString();
                var reportID = this.dgvData.SelectedRows[0].Cells["报告编号"].Value.ToString();
                var trustID = this.dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString();
                var ZRCode = this.dgvData.SelectedRows[0].Cells["ZRCode"].Value.ToString();
                var AgeDay = this.dgvData.SelectedRows[0].Cells["报告天数"].Value.ObjectToString();
                var printState = this.dgvData.SelectedRows[0].Cells["打印状态"].Value.ObjectToString();
                var archiveState = this.dgvData.SelectedRows[0].Cells["归档状态"].Value.ObjectToString();
                var allFlow = this.dgvData.Columns.Contains("经历天数") ? this.dgvData.SelectedRows[0].Cells["经历天数"].Value.ToString() : "";
                addToPrint(name, reportID, trustID, ZRCode, AgeDay, printState, archiveState, allFlow);
                this.dgvData.Rows.Remove(this.dgvData.SelectedRows[0]);
            }

        }

        /// <summary>
        /// The identity key joins sample name, report ID, ZR code and age day, without the trust
        /// ID. For example, 水泥, R01, Z1 and 28 give 水泥R01Z128. A key already in the list is
        /// skipped, so sending the same report twice adds it once.
        /// </summary>
        private void addToPrint(string sampleName, string reportId, string trustId, string zRCode, string currentFlow, string printState, string archiveState, string allFlow)
        {
            string idnetify = sampleName + reportId + zRCode + currentFlow;
            bool isHave = false;
            for (int j = 0; j < this.dgvPrint.Rows.Count; j++)
            {
                if (this.dgvPrint.Rows[j].Cells["识别码"].Value.ToString() == idnetify)
                {
                    isHave = true;
                    break;
                }
            }
            if (!isHave)
            {
                // Rows.Add returns the new row's index, and every cell write below uses it.
                int index = this.dgvPrint.Rows.Add();

                this.dgvPrint.Rows[index].Cells["识别码"].Value = idnetify;
                this.dgvPrint.Rows[index].Cells["样品名称"].Value = sampleName;
                this.dgvPrint.Rows[index].Cells["报告编号"].Value = reportId;
                this.dgvPrint.Rows[index].Cells["委托编号"].Value = trustId;
                this.dgvPrint.Rows[index].Cells["ZRCode"].Value = zRCode;
                this.dgvPrint.Rows[index].Cells["报告天数"].Value = currentFlow;
                this.dgvPrint.Rows[index].Cells["打印状态"].Value = printState;
                this.dgvPrint.Rows[index].Cells["归档状态"].Value = archiveState;
                this.dgvPrint.Rows[index].Cells["经历天数"].Value = allFlow;
            }
        }

        /// <summary>
        /// Needs at least two rows and a highlighted row that is not the first. The row is removed
        /// and reinserted one place higher, so a row at 3 goes to 2.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            
            if (this.dgvPrint.Rows.Count < 2) return;
            if (this.dgvPrint.SelectedRows.Count == 0) return;
            if (this.dgvPrint.SelectedRows[0].Index == 0) return;
            DataGridViewRow r = this.dgvPrint.SelectedRows[0];
            int rowindex = r.Index;
            this.dgvPrint.Rows.Remove(r);
            this.dgvPrint.Rows.Insert(rowindex - 1, r);
            // Setting CurrentCell keeps the highlight on the moved row, so repeated clicks keep
            // moving the same report.
            this.dgvPrint.CurrentCell = r.Cells[0];
            this.dgvPrint.Refresh();
        }

        /// <summary>
        /// Mirror of btnUp_Click: the last row cannot move down, and a row at 2 goes to 3.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (this.dgvPrint.Rows.Count < 2) return;
            if (this.dgvPrint.SelectedRows.Count == 0) return;
            if (this.dgvPrint.SelectedRows[0].Index == this.dgvPrint.Rows.Count - 1) return;
            DataGridViewRow r = this.dgvPrint.SelectedRows[0];
            int rowindex = r.Index;
            this.dgvPrint.Rows.Remove(r);
            this.dgvPrint.Rows.Insert(rowindex + 1, r);
            this.dgvPrint.CurrentCell = r.Cells[0];
            this.dgvPrint.Refresh();
        }

        /// <summary>
        /// Removes only the highlighted row; dgvPrint has MultiSelect off.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (this.dgvPrint.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择不需要打印的报告", "系统消息");
                return;
            }
            this.dgvPrint.Rows.Remove(this.dgvPrint.SelectedRows[0]);
        }

        /// <summary>
        /// Returns true at the first ticked row on the current page; a page with no ticks gives
        /// false.
        /// </summary>
        private bool haveSelectRow()
        {
            for (int i = 0; i < this.dgvData.Rows.Count; i++)
            {
                if ((bool)this.dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the trial view for the highlighted dgvData row, using its trust ID, ZR code and
        /// age day.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            if (this.dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行", "系统消息");
                return;
            }
            var trustID = this.dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString();
            var ageDay = this.dgvData.SelectedRows[0].Cells["报告天数"].Value.ToString();
            var ZRCode = this.dgvData.SelectedRows[0].Cells["ZRCode"].Value.ToString();
            this.bllQueryReport.ShowTrial(trustID, ZRCode, ageDay, ZrApplicationMap.ApplicationData.FC1);

        }

        private void btnCreateReport_Click(object sender, EventArgs e)
        {
            int rows = 0;
            for (int i = 0; i < this.dgvData.Rows.Count; i++)
            {
                if ((bool)this.dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    rows++;
                }
            }
            // With no highlighted row, the action needs more than one tick. Otherwise a single or
            // zero tick falls through to the highlighted row.
            if (this.dgvData.SelectedRows.Count == 0 && rows <= 1)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            // More than one tick regenerates each ticked row behind a loading overlay. Exactly one
            // tick or none falls to the highlighted row, which ignores a single tick on another
            // row.
            if (rows > 1)
            {
                Loading loading = new Loading(this.Handle);
                try
                {
                    // A row counts as a success when result.Error is blank. Failed rows get no
                    // message of their own.
                    int success = 0;
                    for (int i = 0; i < this.dgvData.Rows.Count; i++)
                    {
                        if ((bool)this.dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                        {
                            var ageDay = this.dgvData.Rows[i].Cells["报告天数"].Value.ObjectToString();
                            var reportID = this.dgvData.Rows[i].Cells["报告编号"].Value.ToString();
                            var trustID = this.dgvData.Rows[i].Cells["委托编号"].Value.ToString();
                            var ZRCode = this.dgvData.Rows[i].Cells["ZRCode"].Value.ToString();
                            var result = BRARITOR.Report.Create.ByTrustID(ZRCode, ageDay, reportID, "", ZrApplicationMap.ApplicationData.FC1, trustID, "报告");
                            if (result.Error.IsBlank()) success++;
                        }
                    }

                    // If at least one row succeeds, the count is shown; if all fail, a generic
                    // failure is shown.
                    if (success > 0)
                    {
                        string msg = string.Format("操作成功，重生生成报告数据：{0} 条.", success);
                        MsgTips.Show(msg, 2, System.Drawing.ContentAlignment.MiddleCenter, 300);
                    }
                    else
                    {
                        ZrUserFormBase.Helper.ShowOperateResult(false);
                    }
                }
                finally
                {
                    // The finally block hides the overlay even when ByTrustID throws.
                    loading.HideLoading();
                }

            }
            else
            {
                // The single-row path shows the error text from result when it fails.
                var ageDay = this.dgvData.SelectedRows[0].Cells["报告天数"].Value.ObjectToString();
                var reportID = this.dgvData.SelectedRows[0].Cells["报告编号"].Value.ToString();
                var trustID = this.dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString();
                var ZRCode = this.dgvData.SelectedRows[0].Cells["ZRCode"].Value.ToString();
                var result = BRARITOR.Report.Create.ByTrustID(ZRCode, ageDay, reportID, "", ZrApplicationMap.ApplicationData.FC1, trustID, "报告");
                if (result.Error.IsBlank())
                {
                    ZrUserFormBase.Helper.ShowOperateResult(true);
                }
                else
                {
                    MsgShow.MsgError(result.Error, "系统消息");
                }


            }
        }

        /// <summary>
        /// Previews one highlighted dgvData row without adding it to the list. Unlike the list
        /// print, nothing is re-queried after the dialog closes.
        /// </summary>
        private void btnViewReport_Click_1(object sender, EventArgs e)
        {
            //授权检查
            if (!ZrRegistration.CodeVerification.JudgeCode(true, ZrApplicationMap.ApplicationData.FC1)) return;
            if (this.dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行", "系统消息");
                return;
            }
            var trustID = this.dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString();
            var reportID = this.dgvData.SelectedRows[0].Cells["报告编号"].Value.ToString();
            var ZRCode = this.dgvData.SelectedRows[0].Cells["ZRCode"].Value.ToString();
            var ageDay = this.dgvData.SelectedRows[0].Cells["报告天数"].Value.ObjectToString();

            ReportItem scm = new ReportItem();
            scm.AgeDay = ageDay;
            scm.ReportID = reportID;
            scm.TrustID = trustID;
            scm.ZrCode = ZRCode;
            scm.SampleIds = BRARITOR.Sample.Extend.Extend.TrustID2SampleIDArray(trustID, scm.ZrCode, ZrApplicationMap.ApplicationData.FC1, true);

            var sam = new List<ReportItem>() { scm };
            FormReportPrint frm = new FormReportPrint(sam, true, BRARITOR.Base.SystemInfo.bratalinEnum.PrintTargetEnum.报告打印);

            frm.ShowDialog();
        }

        /// <summary>
        /// Builds a Sample for the highlighted row, with step 报告 and the given classify as
        /// ReportType. It needs a highlighted row, since it reads SelectedRows[0].
        /// </summary>
        private BRARITOR.Model.SampleFile<BRARITOR.Model.Sample> getSampleFileModel(string classify)
        {
            DataGridViewRow row = dgvData.SelectedRows[0];
            var reportKey = new BRARITOR.Model.SampleKeyInfo()
            {
                ZRCode = row.Cells["ZrCode"].Value.ToString(),
                TrustID = row.Cells["委托编号"].Value.ToString(),
                ReportID = row.Cells["报告编号"].Value.ToString(),
            };
            var flowInfo = new BRARITOR.Model.SampleFlowInfo()
            {
                NowAgeDay = row.Cells["报告天数"].Value.ObjectToString(),
                Step = "报告",
                AllAgeDay = null
            };
            var scm = new BRARITOR.Model.Sample(reportKey.ZRCode, reportKey.SampleID, flowInfo.NowAgeDay, reportKey.ReportID, ZrApplicationMap.ApplicationData.FC1, reportKey.TrustID);

            var result = new BRARITOR.Model.SampleFile<BRARITOR.Model.Sample>();
            result.Sample = scm;
            result.ReportType = classify;

            return result;
        }

        /// <summary>
        /// Passes the model to the SampleFile getter and returns its list of file paths.
        /// </summary>
        private List<string> getSampleFile(string classify)
        {
            var scm = getSampleFileModel(classify);
            BRARITOR.Report.SampleFile.Get getter = new BRARITOR.Report.SampleFile.Get(scm, true);
            return getter.GetSampleFile();
        }

        /// <summary>
        /// An empty list or a blank first entry shows the no-data message and stops.
        /// </summary>
        private void showSampleFile(string classify)
        {
            var fils = getSampleFile(classify);
            if (fils == null || fils.Count == 0 || fils[0] == "")
            {
                MsgShow.MsgInfo("无数据，请检查是否已经上传或者配置模版。", "系统消息");
                return;
            }

            // A first path ending in pdf, in any case, opens in the PDF preview with only that
            // file. Otherwise the whole list opens in the picture viewer under the same MDI
            // parent.
            if (fils[0].ToLower().EndsWith("pdf"))
            {
                new ZrSampleFlowCommon.PdfPreview(fils[0], ZrApplicationMap.ApplicationData.AppIcon, this.MdiParent);
            }
            else//目前暂不支持word
            {
                var frm = new ZrCHKFormBase.FormViewPicture(fils);
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
        }

        /// <summary>
        /// Shows the files stored under the 委托书 classify for the highlighted row.
        /// </summary>
        private void btnShowTrustFile_Click(object sender, EventArgs e)
        {
            showSampleFile("委托书");
        }

        /// <summary>
        /// Reads the modification state of the highlighted report and branches on it. Not applied
        /// opens the apply form; pending shows a wait message; rejected shows the reason and offers
        /// to apply again; granted enters modification; in progress shows a message.
        /// </summary>
        private void btnReportModify_Click(object sender, EventArgs e)
        {
            if (this.dgvData == null || this.dgvData.Rows.Count <= 0) return;
            var trustID = this.dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString();
            var zrcode = this.dgvData.SelectedRows[0].Cells["ZRCode"].Value.ToString();
            var reportID = this.dgvData.SelectedRows[0].Cells["报告编号"].Value.ToString();

            if (bllApply == null) bllApply = new ReportModify.BllApply();

            string user, msg, applyGuid;
            var state = bllApply.IsApplied(zrcode, trustID, ZrApplicationMap.ApplicationData.FC1, out user, out msg, out applyGuid);
            // A finished application is turned into 未申请 before branching, so that report takes the
            // apply path again.
            if (state == BRARITOR.Base.SystemInfo.bratalinEnum.ReportModifyStatusEnum.已完成) state = BRARITOR.Base.SystemInfo.bratalinEnum.ReportModifyStatusEnum.未申请;
            if (state == BRARITOR.Base.SystemInfo.bratalinEnum.ReportModifyStatusEnum.未申请)
            {
                reportModify_Apply(zrcode, trustID, reportID);
            }
            else if (state == BRARITOR.Base.SystemInfo.bratalinEnum.ReportModifyStatusEnum.申请中)
            {
                MsgShow.MsgWarm(string.Format("{0} 已经申请修改，请等待管理员授权。", reportID), "系统消息");
            }
            else if (state == BRARITOR.Base.SystemInfo.bratalinEnum.ReportModifyStatusEnum.已驳回)
            {
                string pass = string.Format("授权人不同意修改，理由如下：{0}。{1}{1}是否再次申请修改？", msg, System.Environment.NewLine);
                if (!MsgShow.MsgOK(pass, "系统消息")) return;
                reportModify_Apply(zrcode, trustID, reportID);
            }
            else if (state == BRARITOR.Base.SystemInfo.bratalinEnum.ReportModifyStatusEnum.已授权)
            {
                // When the grant belongs to another user, the 报告修改_只允许申请人修改 setting (default true)
                // decides whether the current user is blocked.
                if (user != ZrApplicationMap.ApplicationData.CurrentUserCode)
                {
                    var isEntryRole = ZrSystemSet.GetValue.GetBool(ZrSystemSet.ConfigKey.报告修改_只允许申请人修改, true);
                    if (isEntryRole)
                    {
                        MsgShow.MsgWarm("很抱歉，您无权修改，如需要请更换成申请人账号进行修改。", "系统消息");
                        return;
                    }
                }

                // The sample IDs must be found. With more than one sample, the confirmation adds a
                // note that all are handled together; three samples, for example, give the note
                // with 3.
                var sampleIds = BRARITOR.Sample.Extend.Extend.TrustID2SampleIDs(trustID, zrcode, ZrApplicationMap.ApplicationData.FC1);
                if (sampleIds.NotHasItem())
                {
                    MsgShow.MsgWarm("没有获取到该委托的样品信息。", "修改报告");
                    return;
                }
                string warmMsg = string.Format("请再次确认进入修改么{0}，如您还未了解，请联系管理员。"
                    , sampleIds.Count == 1 ? "" : "，当前所需修改的报告含有" + sampleIds.Count.ToString() + "个样品，系统会将所有样品一并处理");
                if (!MsgShow.MsgOK(warmMsg, "系统消息")) return;
                var ageDay = this.dgvData.SelectedRows[0].Cells["报告天数"].Value.ToString();
                reportModify(applyGuid, zrcode, trustID, ageDay, sampleIds);

            }
            else if (state == BRARITOR.Base.SystemInfo.bratalinEnum.ReportModifyStatusEnum.修改中)
            {
                MsgShow.MsgWarm(string.Format("{0} 已经在修改中，请前往台账修改或者等待批准后打印。", reportID), "系统消息");
            }
            else if (state == BRARITOR.Base.SystemInfo.bratalinEnum.ReportModifyStatusEnum.已完成)
            {
                MsgShow.MsgWarm(string.Format("{0} 已经申请修改且已经完成，暂不支持再次修改。", reportID), "系统消息");

            }
            else
            {
                MsgShow.MsgWarm("申请修改报告，未知代码：" + state.ToString(), "系统消息");
            }

        }

        /// <summary>
        /// IsAllowModift returns a message when modification is refused; a null or empty message
        /// lets the apply form open.
        /// </summary>
        private void reportModify_Apply(string zrCode, string trustID, string reportID)
        {
            //是否允许修改
            string msg = bllApply.IsAllowModift(zrCode, trustID, ZrApplicationMap.ApplicationData.FC1);
            if (!string.IsNullOrEmpty(msg))
            {
                MsgShow.MsgWarm(msg, "系统消息");
                return;
            }
            // The value under the JCTreeItemHeaderText column is passed to FormApply as
            // projectName.
            var projectName = this.dgvData.SelectedRows[0].Cells[ZrApplicationMap.ApplicationData.JCTreeItemHeaderText].Value.ToString();

            var entrustOrg = "";
            // A missing 委托单位 or 工程名称 column only produces a notice, and "" is passed in its place.
            if (this.dgvData.Columns.Contains("委托单位"))
            {
                entrustOrg = this.dgvData.SelectedRows[0].Cells["委托单位"].Value.ToString();
            }
            else
            {
                MsgShow.MsgInfo("请注意，列表不包含 委托单位 这一列，会造成数据不完整。", "系统消息");
            }
            var engineeringName = "";
            if (this.dgvData.Columns.Contains("工程名称"))
            {
                engineeringName = this.dgvData.SelectedRows[0].Cells["工程名称"].Value.ToString();
            }
            else
            {
                MsgShow.MsgInfo("请注意，列表不包含 工程名称 这一列，会造成数据不完整。", "系统消息");
            }

            ReportModify.FormApply frm = new ReportModify.FormApply(zrCode, projectName, trustID, reportID, entrustOrg, engineeringName);
            frm.ShowDialog();
        }


        /// <summary>
        /// Mode 待确定 stops with a warning. 创建临时报告 calls ByTempReport, and 覆盖原报告 calls ByBack with
        /// the age days from the report's age day up to the sample's current one.
        /// </summary>
        private void reportModify(string applyGuid, string zrcode, string trustID, string reportAgeDay, List<string> sampleIds)
        {
            var sampleID = sampleIds[0];
            var mode = bllApply.GetApplyModifyMode(applyGuid, ZrApplicationMap.ApplicationData.FC1);
            if (mode == ReportModify.ModifyModeEnum.待确定)
            {
                MsgShow.MsgWarm("当前需修改的报告，其修改模式还未确定，请先修改。", "修改报告");
            }
            else
            {
                var helper = new ReportModify.BllReportModify(applyGuid, zrcode, trustID, reportAgeDay, sampleIds, ZrApplicationMap.ApplicationData.FC1);
                if (mode == ReportModify.ModifyModeEnum.创建临时报告)
                {
                    helper.ByTempReport();
                }
                else if (mode == ReportModify.ModifyModeEnum.覆盖原报告)
                {
                    List<string> agedays = new List<string>();
                    agedays.Add(reportAgeDay);

                    // When the sample has already moved past the report's age day, the later age
                    // days are added after a confirmation.
                    var nowAgeDay = BRARITOR.Sample.Extend.Extend.SampleIDGetNowAgeDay(sampleIds[0], zrcode, ZrApplicationMap.ApplicationData.FC1);
                    if (nowAgeDay != reportAgeDay)
                    {
                        // Declining the prompt returns without calling ByBack.
                        if (!MsgShow.MsgOK("当前的样品数据已经流到下一个龄期，是否退回到上一个龄期？", "修改报告")) return;
                        var allAgeDays = BRARITOR.Sample.Extend.Extend.SampleIDGetAllAgeDay(sampleIds[0], zrcode, ZrApplicationMap.ApplicationData.FC1);
                        // Worked example: with all age days 3, 7, 28, report age day 3 and current
                        // age day 28, start is 1 and end is 3. The loop adds 7 and 28, so ByBack
                        // receives 3, 7, 28.
                        int start = Array.IndexOf(allAgeDays, reportAgeDay) + 1;
                        int end = Array.IndexOf(allAgeDays, nowAgeDay) + 1;
                        for (int i = start; i < end; i++)
                        {
                            agedays.Add(allAgeDays[i]);
                        }
                    }
                    helper.ByBack(agedays.ToArray());
                }
                else
                {
                    MsgShow.MsgWarm("未知的修改模式：" + mode.ToString(), "修改报告");
                }
            }
        }


        /// <summary>
        /// A double click sends the highlighted row, the same way as btnSend, but only while that
        /// button is visible.
        /// </summary>
        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (btnSend.Visible)
                btnSend.PerformClick();
        }

        /// <summary>
        /// 报告归档操作
        /// </summary>
        private void btnReportArchived_Click(object sender, EventArgs e)
        {
            // Every list item must be at its last age day according to isFinalFlow. A single
            // failure blocks the whole batch.
            var selectedRows = this.getSelectRow();
            if (selectedRows == null || selectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请将报告添加到待处理列表", "系统消息");
                return;
            }
            //选中的报告经历天数是否在最后阶段
            foreach (var item in selectedRows)
            {
                if (!isFinalFlow(item.AllFlow, item.AgeDay))
                {
                    MsgShow.MsgInfo("请选择处于最后经历阶段（处于最后报告天数）的报告进行归档操作", "系统消息");
                    return;
                }
            }

            if (dgvPrint.Rows.Count == 0) return;
            //判断原来报告是否已经归档
            bool isArchiveFlag = false;
            // Any row already marked 已归档 switches the prompt to a warning; the choice only changes
            // the wording.
            foreach (DataGridViewRow item in this.dgvPrint.Rows)
            {
                if (item.Cells["归档状态"].Value != DBNull.Value && item.Cells["归档状态"].Value.ToString() == "已归档")
                {
                    isArchiveFlag = true;
                    break;
                }
            }
            DialogResult dr = MessageBox.Show(isArchiveFlag ? "存在已经归档的数据,是否继续归档操作？" : "确认要标记为归档？", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.OK)
            {
                // The archive form receives both the items and the grid itself.
                FormReportArchivedInfo frm = new FormReportArchivedInfo(selectedRows, this.dgvPrint);
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// 临时处理·归档打印
        /// </summary>
        private void btnReportArchivedPrinted_Click(object sender, EventArgs e)
        {
            //授权检查
            if (!ZrRegistration.CodeVerification.JudgeCode(true,ZrApplicationMap.ApplicationData.FC1)) return;

            // Applies the same final-age-day check as archiving, then opens the print dialog with
            // target 归档打印. After it closes, the form re-queries and refreshes the list statuses.
            var selectedRows = this.getSelectRow();
            if (selectedRows.NotHasItem())
            {
                MsgShow.MsgInfo("请将报告添加到待处理列表", "系统消息");
                return;
            }
            //选中的报告经历天数是否在最后阶段
            foreach (var item in selectedRows)
            {
                if (!isFinalFlow(item.AllFlow, item.AgeDay))
                {
                    MsgShow.MsgInfo("请选择处于最后经历阶段（处于最后报告天数）的报告进行归档操作", "系统消息");
                    return;
                }
            }
            FormReportPrint frm = new FormReportPrint(selectedRows, true, BRARITOR.Base.SystemInfo.bratalinEnum.PrintTargetEnum.归档打印);
            frm.ShowDialog();

            this.bindingData();
            this.refreshPrintList();
        }

        /// <summary>
        /// 报告打印记录
        /// </summary>
        private void btnReportPrintRecord_Click(object sender, EventArgs e)
        {
            // Opens the print-record dialog for the highlighted row; an empty grid returns at
            // once.
            if (this.dgvData == null || this.dgvData.Rows.Count <= 0) return;
            var trustID = this.dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString();  
            var zrCode= this.dgvData.SelectedRows[0].Cells["ZRCode"].Value.ToString();
            var reportID = this.dgvData.SelectedRows[0].Cells["报告编号"].Value.ToString();

            FenmeFen.PrintLog.FormReportPrintLog frm = new FenmeFen.PrintLog.FormReportPrintLog(zrCode, trustID, reportID);
            frm.ShowDialog();
        }


        /// <summary>
        /// The current age day must be the last entry in the 、-separated list. With 7、28, current
        /// 28 gives index 1, which equals the maximum 1, so the result is true; 7 gives false. A
        /// value not in the list gives -1, so false. An empty value, or a list without 、, counts as
        /// final.
        /// </summary>
        private bool isFinalFlow(string allFlow, string currentFlow)
        {
            if (string.IsNullOrEmpty(allFlow) || string.IsNullOrEmpty(currentFlow) || allFlow.Contains("、") == false) return true;
            var chars = allFlow.Split('、');
            var index = chars.ToList().IndexOf(currentFlow);
            var maxIndex = chars.Length - 1;
            return index == maxIndex;
        }

        /// <summary>
        /// Removes from the end so indexes stay valid, which empties the whole list.
        /// </summary>
        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            for (int i = this.dgvPrint.Rows.Count - 1; i > -1; i--)
            {
                this.dgvPrint.Rows.Remove(this.dgvPrint.Rows[i]);
            }
        }

        /// <summary>
        /// The picker returns RowID 0 when no project was chosen.
        /// </summary>
        private void btnSelectProject_Click(object sender, EventArgs e)
        {
            var helper = new ZrProjectManage.Helper();
            var pro = helper.SelectProjectModel();
            if (pro.RowID == 0) return;

            this.txbProjectName.Text = pro.ProjectName;
            this.txbEntrustOrg.Text = pro.EntrustOrg;
            // The flags are set after the text because the TextChanged handlers set them to true;
            // set in the other order, they would be overwritten.
            this.whereIsLikeProject = false;
            this.whereIsLikeEntrustOrg = false;
        }
        /// <summary>
        /// Formats as yyyy-MM-dd, then swaps the dashes for slashes, giving yyyy/MM/dd.
        /// </summary>
        private string getDateText(DateTime dt)
        {
            return dt.ToString("yyyy-MM-dd").Replace("-", "/");
        }
        /// <summary>
        /// A null end, or an end on the same calendar day as the start, gives only the start date.
        /// Otherwise the result is start ~ end, both in slash format.
        /// </summary>
        private string joinCheckDate(DateTime start, object endObject)
        {
            if (endObject != null)
            {
                DateTime end = endObject.ObjectToDate();
                if (end.Date != start.Date)
                {
                    return string.Format("{0} ~ {1}", getDateText(start), getDateText(end));
                }
            }
            return getDateText(start);
        }

        /// <summary>
        /// Fetches the FJJTYJC template path for FC1. An error text or a missing file stops the
        /// export before any data is read.
        /// </summary>
        private void btnExportShangbao_Click(object sender, EventArgs e)
        {
            var hd = ZrCommon.FtpFile.Helper.GetTemplate(BRARITOR.Model.TemplateClassifyEnum.FJJTYJC.ToString(), ZrApplicationMap.ApplicationData.FC1);
            if (hd.Error.IsNotBlank())
            {
                MsgShow.MsgError(hd.Error);
                return;
            }
            if (!File.Exists(hd.Result))
            {
                MsgShow.MsgError("未知错误，没有取得模版文件。");
                return;
            }

            //数据


            var dtView = this.dgvData.DataSource as DataTable;
            // Any page with rows triggers a second query without the page limit, capped at 65536
            // rows per page, so rows on other pages are included.
            if (dtView.Rows.Count > 0)
            {
                var pf = GetPageInfo();
                pf.OnePageCount = 65536;

                ZrDbComponent.DbPage dbPage = new ZrDbComponent.DbPage();
                dtView = dbPage.GetDataTable(pf);
            }

            // GetShangbaoDataTable turns the listing rows into the columns read below; an empty
            // result stops the export.
            var dt = bllQueryReport.GetShangbaoDataTable(dtView);
            if (dt.NotHasRows())
            {
                MsgShow.MsgError("未知错误，没有取得导出数据。");
                return;
            }
            //导出
            using (var workbook = new Aspose.Cells.Workbook(hd.Result))
            {
                foreach (Aspose.Cells.Worksheet sheet in workbook.Worksheets)
                {
                    // Only the first worksheet is filled, because the loop breaks after it.
                    // Writing starts at zero-based row 4, the fifth row of the sheet.
                    int startIndex = 4;


                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Column indexes are zero-based, and columns 1, 16, 20 and 21 are not
                        // written.
                        sheet.Cells[startIndex, 0].Value = dt.Rows[i]["ProjectName"].ToString();
                        sheet.Cells[startIndex, 2].Value = dt.Rows[i]["BuildDepartmentName"].ToString();
                        sheet.Cells[startIndex, 3].Value = dt.Rows[i]["ConstructDepartmentName"].ToString();
                        sheet.Cells[startIndex, 4].Value = dt.Rows[i]["监理单位"].ToString();
                        sheet.Cells[startIndex, 5].Value = ZrApplicationMap.ApplicationData.EnterpriseName;
                        sheet.Cells[startIndex, 6].Value = dt.Rows[i]["CheckType"].ToString();
                        sheet.Cells[startIndex, 7].Value = dt.Rows[i]["TrustDepartmentName"].ToString();
                        sheet.Cells[startIndex, 8].Value = getDateText(dt.Rows[i]["TrustDate"].ObjectToDate());
                        sheet.Cells[startIndex, 9].Value = dt.Rows[i]["TrustId"].ToString();
                        sheet.Cells[startIndex, 10].Value = dt.Rows[i]["委托人"].ToString();
                        sheet.Cells[startIndex, 11].Value = dt.Rows[i]["Tel"].ToString();

                        // Per-age-day columns are chosen by the row's AgeDay. AgeDay 28 reads
                        // CheckDateEnd28 here and CheckPersonName28 for column 23.
                        var CheckDate = joinCheckDate(dt.Rows[i]["CheckDateStart"].ObjectToDate(), dt.Rows[i][string.Format("CheckDateEnd{0}", dt.Rows[i]["AgeDay"].ToString())]);

                        sheet.Cells[startIndex, 12].Value = CheckDate;
                        sheet.Cells[startIndex, 13].Value = getDateText(dt.Rows[i]["ReportDate"].ObjectToDate());
                        sheet.Cells[startIndex, 14].Value = dt.Rows[i]["ReportID"].ToString();
                        sheet.Cells[startIndex, 15].Value = dt.Rows[i][Config.ComponentPositionColumnName].ToString();
                        sheet.Cells[startIndex, 17].Value = BRARITOR.Sample.Extend.Extend.CKName(dt.Rows[i]["ZRCode"].ToString(), ZrApplicationMap.ApplicationData.FC1);
                        sheet.Cells[startIndex, 18].Value = dt.Rows[i]["CheckItems"].ToString();
                        sheet.Cells[startIndex, 19].Value = dt.Rows[i]["SampleCount"].ToString();
                        // A result starting with A gives 合格, one starting with B gives 不合格, and
                        // anything else, including empty, gives 其他.
                        if (dt.Rows[i]["CheckResult"].ToString().StartsWith("A"))
                        {
                            sheet.Cells[startIndex, 22].Value = "合格";
                        }
                        else if (dt.Rows[i]["CheckResult"].ToString().StartsWith("B"))
                        {
                            sheet.Cells[startIndex, 22].Value = "不合格";
                        }
                        else
                        {
                            sheet.Cells[startIndex, 22].Value = "其他";
                        }


                        sheet.Cells[startIndex, 23].Value = dt.Rows[i][string.Format("CheckPersonName{0}", dt.Rows[i]["AgeDay"].ToString())].ToString();

                        startIndex++;
                    }

                    break;

                }

                // The filled workbook is saved over the file at hd.Result before the folder is
                // chosen. Cancelling at the folder prompt returns after that save has already
                // happened.
                workbook.Save(hd.Result);
            }

            // The copy is named 试验检测数据 plus a timestamp and keeps the template's extension.
            var selectPath = ZrUserFormBase.Helper.SelectAPath();
            if (selectPath.IsBlank()) return;

            var dpath = Path.Combine(selectPath, "试验检测数据" + DateTime.Now.ToZryyyyMMddHHmmssfff() + Path.GetExtension(hd.Result));

            System.IO.File.Copy(hd.Result, dpath);

            MsgTips.Show("操作成功.", 2, System.Drawing.ContentAlignment.MiddleCenter, 300);

        }

        /// <summary>
        /// Works on the rows that DGV_GetSelectedRows returns; a null result or a blank error
        /// counts as a success.
        /// </summary>
        private void btnDataConform_Click(object sender, EventArgs e)
        {
            var rows = ZrUserFormBase.Helper.DGV_GetSelectedRows(this.dgvData);
            if (rows.NotHasItem())
            {
                MsgShow.MsgWarm("请选择要处理的行");
                return;
            }
            bool isSuccess = true;

            for (int i = 0; i < rows.Count; i++)
            {
                var reportID = rows[i].Cells["报告编号"].Value.ToString(); ;
                var ageDay = rows[i].Cells["报告天数"].Value.ObjectToString();
                var result = ZrCommon.FJJGOperate.FJJGHelper
                    .GetInstance(ZrApplicationMap.ApplicationData.CurrentUserCode, ZrApplicationMap.ApplicationData.CurrentUserName)
                    .DataConform(rows[i].Cells["ZRCode"].Value.ToString(), reportID, ageDay, ZrApplicationMap.ApplicationData.FC1, ObbeVik.Infrastructure.Enums.DataConformClassifyEnum.ByHandle);
                // An error on a row that is not the last one asks whether to go on, and No stops
                // the loop. The completion tip appears only when every row succeeded.
                if (result == null || result.Error.IsBlank()) continue;
                isSuccess = false;
                // An error on the last row is shown directly, and the method returns without a
                // summary.
                if (i == rows.Count - 1)
                {
                    MsgShow.MsgError(result.Error);
                    return;
                }
                if (!MsgShow.MsgOK(reportID.ReportIdAgeDayToText(ageDay) + "发生错误 " + result.Error + "，是否继续？")) break;
            }

            if (isSuccess) MsgTips.Show("操作完成", 2, System.Drawing.ContentAlignment.MiddleCenter, 300);
        }

        /// <summary>
        /// Same error handling as btnDataConform_Click. Each row also resolves its sample ID from
        /// the trust ID before the call.
        /// </summary>
        private void btnDataConformTalmetor_Click(object sender, EventArgs e)
        {
            var rows = ZrUserFormBase.Helper.DGV_GetSelectedRows(this.dgvData);
            if (rows.NotHasItem())
            {
                MsgShow.MsgWarm("请选择要处理的行");
                return;
            }

            bool isSuccess = true;

            for (int i = 0; i < rows.Count; i++)
            {
                // Each row gets its own task ID taken from the current tick count.
                var taskID = System.DateTime.Now.Ticks;
                var reportID = rows[i].Cells["报告编号"].Value.ToString(); ;
                var ageDay = rows[i].Cells["报告天数"].Value.ObjectToString();
                var zrcode = rows[i].Cells["ZRCode"].Value.ToString();
                var trustID = rows[i].Cells["委托编号"].Value.ToString();
                var args = new BRARITOR.Model.LogCreateReportFile(ZrApplicationMap.ApplicationData.FC1, zrcode, reportID, BRARITOR.Base.SystemInfo.bratalinEnum.IDClassifyEnum.ReportID);
                args.SampleID = BRARITOR.Sample.Extend.Extend.TrustID2SampleID(trustID, zrcode, args.FC);
                args.AgeDay = ageDay;
                args.ReportID = reportID;
                var result = BRARITOR.Report.JalleLorTask4TalmeTor2024.DataConfrom4TalmeTor(args, taskID);
                // A cancelled result shows a 无需上传 tip and moves to the next row. It also clears
                // isSuccess, so the final completion tip is not shown.
                if (result != null && result.IsCancle)
                {
                    isSuccess = false;
                    MsgTips.Show(reportID.ReportIdAgeDayToText(ageDay) + " 无需上传.", 2, System.Drawing.ContentAlignment.MiddleCenter, 300);
                    continue;
                }
                if (result == null || result.Error.IsBlank()) continue;

                isSuccess = false;
                if (i == rows.Count - 1)
                {
                    MsgShow.MsgError(result.Error);
                    return;
                }
                if (!MsgShow.MsgOK(reportID.ReportIdAgeDayToText(ageDay) + "发生错误 " + result.Error + "，是否继续？")) break;
            }

            if (isSuccess) MsgTips.Show("操作完成", 2, System.Drawing.ContentAlignment.MiddleCenter, 300);
        }




    }

}

/*
 * Lists report-modification applications with a search panel, a paged grid and toolbar actions.
 * GetPageInfo turns the panel fields into a SQL filter fragment for BllApply, and btnRefresh_Click
 * hands the result to the pager and binds the current page to the grid, hiding the key columns and
 * adding a select column. Most actions read the application key from the current row, or from
 * ticked rows, through getSelectedApplyGuid(s). They then check the status, call BllApply and, on
 * success, run the query again with btnRefresh.PerformClick. The display formatting, header
 * sorting and auto-refresh on filter changes are wired in the Shown handler, and its last line
 * starts the first query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrCHKFormBase;
using ZrCommon.F11;
using ZrDbComponent;
using ZrLog4Net;
using ZrReportCommon;
using ZrSampleFlowCommon;
using ZrUserFormBase;

namespace FenmeFen.ReportModify
{
    public partial class FormApplyList : FormListBase, IQueryPaging, IExportExcelProcessColumn
    {
        /// <summary>
        /// Data access for applications; created once in the constructor and used by every query
        /// and action.
        /// </summary>
        private BllApply bllApply;
        public FormApplyList()
        {
            InitializeComponent();
            InitFormStyle();
            bllApply = new BllApply();
            // Index 0 of the reason list is treated as "no filter", because GetPageInfo only adds
            // a reason condition when the index is above 0.
            HelperF11.FillF11Item(cmbReasonClassify, "报告修改原因类别");
            // Set before the Shown handler attaches SelectedIndexChanged, so this does not start a
            // query.
            cmbReasonClassify.SelectedIndex = 0;
            initFormPager();
            // The wiring waits for Shown. Setting cmbStatus.SelectedIndex at the end of this
            // handler changes it from -1 to 0 and fires the just-attached handler, which loads the
            // first page.
            this.Shown += (s, e) =>
            {
                // The blank first entry means "any status"; GetPageInfo subtracts one from the
                // index to skip it.
                cmbStatus.Items.Add("");
                // Every enum name except "未申请" is listed. For example, the first name added sits
                // at index 1, and GetPageInfo sends Status=0 for it.
                Enum.GetNames(typeof(bratalinEnum.ReportModifyStatusEnum)).ToList().ForEach(item => { if (item != "未申请") cmbStatus.Items.Add(item); });

                // Only what is shown changes; the bound DataTable keeps its raw values, which is
                // why ExportExcelProcessColumn converts them again for export.
                dgvData.CellFormatting += (s1, e1) =>
                {
                    // Blank or null cells return early, so the casts below never see an empty
                    // value.
                    if (e1.Value == null || e1.Value.ToString().IsBlank())
                        return;
                    if (dgvData.Columns[e1.ColumnIndex].Name == "状态")
                    {
                        e1.Value = ((bratalinEnum.ReportModifyStatusEnum)e1.Value.ObjectToInt()).ToString();
                    }
                    else if (dgvData.Columns[e1.ColumnIndex].Name.EndsWith("修改模式"))
                    {
                        e1.Value = ((ModifyModeEnum)e1.Value.ObjectToInt()).ToString();
                    }
                    else if (dgvData.Columns[e1.ColumnIndex].Name.EndsWith("日期"))
                    {
                        // The direct DateTime cast expects every column whose name ends with 日期 to
                        // hold DateTime values.
                        e1.Value = ((DateTime)e1.Value).ToZrDate();
                    }
                    else if (dgvData.Columns[e1.ColumnIndex].Name == "已付款")
                    {
                        // Any non-zero value shows as 是; 0 shows as 否.
                        e1.Value = e1.Value.ObjectToInt() == 0 ? "否" : "是";
                    }
                    else if (dgvData.Columns[e1.ColumnIndex].Name == "是否收费")
                    {
                        e1.Value = e1.Value.ObjectToBool() ? "是" : "否";
                    }
                };

                DataGridViewOrderColumnInfo = new DataGridViewOrderColumn();
                Helper.DGV_BindingColumnHeaderMouseClick(dgvData, DataGridViewOrderColumnInfo);
                // btnExport gets its click behavior here, with the form title passed to the
                // helper.
                Helper.BindingExportEvent(this, btnExport, dgvData, this.Text);

                // Changing a combo or typing in txbKey queries again at once. The other text boxes
                // and the date pickers only apply when 查询 is clicked.
                cmbStatus.SelectedIndexChanged += (s1, e1) => btnRefresh.PerformClick();
                cmbReasonClassify.SelectedIndexChanged += (s1, e1) => btnRefresh.PerformClick();

                txbKey.TextChanged += (s1, e1) => btnRefresh.PerformClick();

                cmbStatus.SelectedIndex = 0;
            };
        }

        /// <summary>
        /// The pager reads pages from the PageInfo that btnRefresh_Click passes to Initial, so this
        /// handler works only after a first query.
        /// </summary>
        private void initFormPager()
        {
            // Page changes rebind the data, so hidden columns and the select column are re-applied
            // here.
            winFormPager1.PageIndexChanged += (s, e) =>
            {
                DataTable dt = winFormPager1.GetPageData();
                dgvData.DataSource = dt;
                Helper.DGV_HideColumns(dgvData, new string[] { "ZRCode", "ApplyGuid" });
                Helper.DGV_AddColumnSelect(dgvData);
            };
        }

        /// <summary>
        /// Shared buffer for the filter; GetPageInfo clears it at the start of each call, so
        /// conditions from an earlier search never carry over.
        /// </summary>
        StringBuilder where = new StringBuilder();

        /// <summary>
        /// Each filled field adds one condition joined by AND. Single quotes in user text are
        /// doubled before they go into the SQL literal. The a. and c. prefixes refer to table
        /// aliases in the query that BllApply builds.
        /// </summary>
        public PageInfo GetPageInfo()
        {
            where.Clear();
            if (txbKey.Text.Trim().IsNotBlank())
                where.AppendFormat(" AND a.ReportID LIKE '%{0}%'", txbKey.Text.Trim().Replace("'", "''"));
            // Index minus one skips the blank entry: index 3 becomes Status=2.
            if (cmbStatus.SelectedIndex > 0)
                where.AppendFormat(" AND a.Status={0}", cmbStatus.SelectedIndex - 1);

            if (cmbReasonClassify.SelectedIndex > 0)
                where.AppendFormat(" AND a.ReasonClassify='{0}'", cmbReasonClassify.Text.Replace("'", "''"));

            if (txbTrustID.Text.Trim().IsNotBlank())
                where.AppendFormat(" AND c.TrustID LIKE '%{0}%'", txbTrustID.Text.Trim().Replace("'", "''"));
            if (txbOrg.Text.Trim().IsNotBlank())
                where.AppendFormat(" AND c.TrustDepartmentName LIKE '%{0}%'", txbOrg.Text.Trim().Replace("'", "''"));

            if (txbProjectName.Text.Trim().IsNotBlank())
                where.AppendFormat(" AND c.ProjectName LIKE '%{0}%'", txbProjectName.Text.Trim().Replace("'", "''"));

            // Both date bounds use strict comparisons against the values the ZrDate helpers
            // format. An unchecked picker adds no condition.
            if (dtpApplyStart.Checked)
                where.AppendFormat(" AND a.CreateDateTime>'{0}'", dtpApplyStart.Value.ToZrDateTime0Hour());
            if (dtpApplyEnd.Checked)
                where.AppendFormat(" AND a.CreateDateTime<'{0}'", dtpApplyEnd.Value.ToZrDateTime23Hour());

            // Items are blank, 否 and 是, so index 1 sends IsCharge='0' and index 2 sends
            // IsCharge='1'.
            if (cmbIsCharge.SelectedIndex > 0)
                where.AppendFormat(" AND a.IsCharge='{0}'", cmbIsCharge.SelectedIndex - 1);
            return bllApply.GetPageInfo(where.ToString(), ApplicationData.FC1);
        }

        /// <summary>
        /// Does for the export what CellFormatting does on screen: it turns boolean columns and the
        /// raw 状态 and 修改模式 integers into readable text through enum-to-dictionary maps.
        /// </summary>
        public void ExportExcelProcessColumn(DataTable dt)
        {
            dt.FormattingTypeBool();
            dt.FormattingTypeKeyValuePair(new KeyValuePair<string, Dictionary<int, string>>("状态", typeof(bratalinEnum.ReportModifyStatusEnum).IntEnumToDictionary()));
            dt.FormattingTypeKeyValuePair(new KeyValuePair<string, Dictionary<int, string>>("修改模式", typeof(ModifyModeEnum).IntEnumToDictionary()));
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The range is checked only when both pickers are ticked; a single bound is always
            // accepted.
            if (dtpApplyStart.Checked && dtpApplyEnd.Checked)
            {
                if (dtpApplyStart.Value.Date > dtpApplyEnd.Value.Date) { MsgShow.MsgWarm("开始日期不能大于结束日期。"); return; }
            }
            var page = GetPageInfo();
            // Initial must run before GetPageData so the pager knows the record count and the
            // filter; it is followed by the same column setup as a page change.
            winFormPager1.Initial(page);
            DataTable dt = winFormPager1.GetPageData();
            dgvData.DataSource = dt;

            Helper.DGV_HideColumns(dgvData, new string[] { "ZRCode", "ApplyGuid" });
            Helper.DGV_AddColumnSelect(dgvData);
        }

        private void btnDisAgree_Click(object sender, EventArgs e)
        {
            string applyGuid = getSelectedApplyGuid();
            if (applyGuid.NotHasItem())
                return;
            // The status is read from the grid cell, as the list last loaded it, and is not
            // re-read from the database.
            bratalinEnum.ReportModifyStatusEnum status = (bratalinEnum.ReportModifyStatusEnum)dgvData.CurrentRow.Cells["状态"].Value.ObjectToInt();
            if (status != bratalinEnum.ReportModifyStatusEnum.申请中)
            {
                MsgShow.MsgWarm("状态不是申请中，无法驳回。");
                return;
            }
            FormReason f = new FormReason();
            string reason = f.MyShowDialog();
            // A cancelled or empty reason dialog stops the rejection.
            if (string.IsNullOrEmpty(reason))
                return;
            bool bResult = bllApply.Disagree(applyGuid, reason);
            if (!bResult)
            {
                MsgShow.MsgError("操作失败");
            }
            else
                btnRefresh.PerformClick();
        }

        /// <summary>
        /// With isModify true, the status is fetched fresh and editing is allowed only for 申请中 or
        /// 已驳回, with a refresh after OK. With false, the application opens without a status check
        /// and the list is not refreshed.
        /// </summary>
        private void modify(bool isModify)
        {
            string applyGuid = getSelectedApplyGuid();
            if (applyGuid.IsBlank())
                return;
            if (isModify)
            {
                bratalinEnum.ReportModifyStatusEnum status = bllApply.GetApplyReportModifyStatus(applyGuid);
                if (status == bratalinEnum.ReportModifyStatusEnum.申请中 || status == bratalinEnum.ReportModifyStatusEnum.已驳回)
                {
                    FormApply f0 = new FormApply(applyGuid, isModify);
                    if (f0.ShowDialog() == DialogResult.OK)
                        btnRefresh.PerformClick();
                }
                else
                    MsgShow.MsgWarm("状态不是申请中/已驳回，无法修改。");
            }
            else
            {
                FormApply f1 = new FormApply(applyGuid, false);
                f1.ShowDialog();
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
           modify(true);
        }

        /// <summary>
        /// Acts on every ticked row, or on the current row if none is ticked. ApplyListIsOnApplying
        /// checks the whole list at once, so a single row in another status blocks the whole
        /// authorization.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> applyGuids = getSelectedApplyGuids();
            if (applyGuids.NotHasItem())
                return;

            bool bIsOnApplying = bllApply.ApplyListIsOnApplying(applyGuids);
            if (!bIsOnApplying)
            {
                MsgShow.MsgWarm("状态不是申请中，无法授权。");
                return;
            }

            if (!MsgShow.MsgOK("确认授权么？"))
                return;
            bool bResult = bllApply.Auth(applyGuids);
            if (!bResult) MsgShow.MsgError("操作失败");
            else
                btnRefresh.PerformClick();
        }

        private void btnViewAtta_Click(object sender, EventArgs e)
        {
            string applyGuid = getSelectedApplyGuid();
            if (applyGuid.IsBlank())
                return;
            string filePath = bllApply.GetAttachment(applyGuid);
            if (string.IsNullOrEmpty(filePath))
            {
                MsgShow.MsgWarm("没有获取到附件，请确定上传了申请修改报告的附件。");
                return;
            }
            // The extension is lower-cased and includes its dot, e.g. ".PDF" becomes ".pdf", so
            // the EndsWith checks ignore case.
            string extension = Path.GetExtension(filePath).ToLower();
            if (extension.EndsWith("pdf"))
            {
                // open preview pdf
                new PdfPreview(filePath, ApplicationData.AppIcon, MdiParent);
            }
            else if (extension.EndsWith("doc") || extension.EndsWith("docx") || extension.EndsWith("xls") || extension.EndsWith("xlsx"))
                System.Diagnostics.Process.Start(filePath);
            else
            {
                // Any extension other than pdf and the Office types is shown as a picture.
                FormViewPicture f = new FormViewPicture(new List<string>() { filePath });
                f.MdiParent = this.MdiParent;
                f.Show();
            }
        }

        private void 创建临时报告ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            changeModifyMode(ModifyModeEnum.创建临时报告);
        }

        private void 否ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            changeModifyMode(ModifyModeEnum.覆盖原报告);
        }

        /// <summary>
        /// The checks run in order: the mode must differ from the current one; 创建临时报告 is refused
        /// when IsJalleLorForTrustID is true for the row's trust number and code; the status must
        /// be 申请中 or 已授权; the user must confirm. Only then is the mode saved.
        /// </summary>
        void changeModifyMode(ModifyModeEnum modifyMode)
        {
            string applyGuid = getSelectedApplyGuid();
            if (applyGuid.IsBlank())
                return;
            var applyModifyMode = bllApply.GetApplyModifyMode(applyGuid);
            if (applyModifyMode == modifyMode)
            {
                MsgShow.MsgWarm("当前修改模式已经是：" + modifyMode.ToString());
                return;
            }
            if (modifyMode == ModifyModeEnum.创建临时报告)
            {
                // The trust number and code come from the current grid row, while the mode and
                // status come fresh from BllApply.
                string trustId = dgvData.CurrentRow.Cells["委托编号"].Value.ToString();
                string zrCode = dgvData.CurrentRow.Cells["ZrCode"].Value.ToString();
                bool bResult = trustId.IsJalleLorForTrustID(zrCode, ApplicationData.FC1);
                if (bResult)
                {
                    MsgShow.MsgWarm("当前所选的报告数据需要上传监管系统，不允许使用 创建临时报告 模式。");
                    return;
                }
            }
            bratalinEnum.ReportModifyStatusEnum status = bllApply.GetApplyReportModifyStatus(applyGuid);
            if (status != bratalinEnum.ReportModifyStatusEnum.申请中 && status != bratalinEnum.ReportModifyStatusEnum.已授权)
            {
                MsgShow.MsgWarm("状态不是申请中/已授权，无法切换。");
                return;
            }

            if (!MsgShow.MsgOK("确认将修改模式切换为[" + modifyMode.ToString() + "]？"))
                return;
            bool bResult1 = bllApply.ChangeModifyMode(applyGuid, modifyMode);
            if (!bResult1) MsgShow.MsgError("操作失败");
            else
                btnRefresh.PerformClick();
        }

        private void 上传申请单模模板ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string wordFile = Helper.SelectWordFile();
            if (wordFile.IsBlank())
                return;
            var bResult = bllApply.SaveApplyTemplate(ApplicationData.FC1, wordFile);
            // Success gives no message; only a non-blank Error is shown.
            if (bResult.Error.IsNotBlank())
            {
                MsgShow.MsgError(bResult.Error);
            }
        }

        /// <summary>
        /// Returns null, after a warning, when the grid is empty, has no current row or the key
        /// cell is empty; callers stop on a blank result.
        /// </summary>
        string getSelectedApplyGuid()
        {
            if (dgvData.Rows.Count == 0 || dgvData.CurrentRow == null)
            {
                MsgShow.MsgWarm("没有数据");
                return null;
            }
            string applyGuid = dgvData.CurrentRow.Cells["ApplyGuid"].Value.ToString();
            if (string.IsNullOrEmpty(applyGuid))
            {
                MsgShow.MsgWarm("没有获取到数据");
                return null;
            }
            return applyGuid;
        }

        /// <summary>
        /// Column 0 is the select column. EditedFormattedValue also counts a box the user ticked
        /// but has not yet committed. With nothing ticked, the current row is used alone.
        /// </summary>
        List<string> getSelectedApplyGuids()
        {
            if (dgvData.Rows.Count == 0 || dgvData.CurrentRow == null)
            {
                MsgShow.MsgWarm("没有数据");
                return null;
            }
            List<string> applyGuids = new List<string>();

            // 都没有选择，则只取当前当行
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                if ((bool)dgvData.Rows[i].Cells[0].EditedFormattedValue)
                {
                    applyGuids.Add(dgvData.Rows[i].Cells["ApplyGuid"].Value.ToString());
                }
            }
            if (applyGuids.NotHasItem())
                applyGuids.Add(dgvData.CurrentRow.Cells["ApplyGuid"].Value.ToString());
            if (applyGuids.HasItem()) return applyGuids;
            MsgShow.MsgWarm("没有数据");
            return null;
        }

        private void 打印申请单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string applyGuid = getSelectedApplyGuid();
            if (applyGuid.NotHasItem())
                return;
            // The extra data is expected to be a JSON object of string values, keyed by bookmark
            // names in the Word template.
            string moreData = bllApply.GetApplyMoreData(applyGuid);
            if (moreData.IsBlank())
            {
                MsgShow.MsgWarm("没有录入申请单信息。");
                return;
            }

            Dictionary<string, string> applyData = null;
            try
            {
                applyData = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(moreData);
            }
            catch (Exception e1)
            {
                // When parsing fails, the raw text and the exception are logged so the stored data
                // can be checked.
                ZrLog4Net.File.WriteLine(moreData);
                ZrLog4Net.File.WriteLine(e1.ToString());
                MsgShow.MsgError(e1.Message);
                return;
            }
            if (applyData == null || applyData.Count == 0)
            {
                ZrLog4Net.File.WriteLine("申请单数据:" + moreData);
                MsgShow.MsgWarm("申请单数据未能正确识别，如有疑问请查看日志。");
                return;
            }
            var templateFile = bllApply.GetApplyTemplate();
            if (!System.IO.File.Exists(templateFile))
            {
                MsgShow.MsgWarm("没有模版。");
                return;
            }
            Aspose.Words.Document doc = new Aspose.Words.Document(templateFile);
            // Bookmarks with no matching key keep their template text, and keys with no bookmark
            // are ignored.
            foreach (Aspose.Words.Bookmark item in doc.Range.Bookmarks)
            {
                if (applyData.ContainsKey(item.Name))
                    item.Text = applyData[item.Name];
            }

            string destPdfFile = ReportTool.GetNewPdfFilePath();
            // The output path comes from GetNewPdfFilePath, and Aspose.Words chooses the save
            // format from the file extension.
            doc.Save(destPdfFile);
            new PdfPreview(destPdfFile, ApplicationData.AppIcon, null);
        }

        private void 下载申请单模板ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string path = Helper.SelectAPath();
            if (path.IsBlank())
                return;
            string templateFile = bllApply.GetApplyTemplate();
            if (templateFile.IsBlank())
            {
                MsgShow.MsgWarm("没有上传模板。");
                return;
            }
            string destFile = Path.Combine(path, Path.GetFileName(templateFile));
            // File.Move moves the file returned by GetApplyTemplate into the chosen folder under
            // the same name.
            System.IO.File.Move(templateFile, destFile);
            Helper.ExportDoneAndOpenFolder(destFile);
        }


        private void btnView_Click(object sender, EventArgs e)
        {
            modify(false);
        }

        private void 标记为已付款ToolStripMenuItem_Click(object sender, EventArgs e)
        {
           markIsPaid(true);
        }

        void markIsPaid(bool isPaid)
        {
            List<string> applyGuids = getSelectedApplyGuids();
            if (applyGuids.NotHasItem())
                return;

            // Marking as paid or unpaid follows the same path as authorization: selected rows,
            // confirmation, one BllApply call, then a refresh.
            if (!MsgShow.MsgOK("确认授权么？"))
                return;
            bool bResult = bllApply.MarkIsPaid(applyGuids, isPaid);
            if (!bResult) MsgShow.MsgError("操作失败");
            else
                btnRefresh.PerformClick();
        }

        private void 标记为未付款ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            markIsPaid(false);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clears the filter fields without starting a query. If txbKey held text, clearing it
            // fires its TextChanged handler, which does query. Unticking the date pickers removes
            // the date conditions.
            foreach (var item in panel1.Controls)
            {
                if (item is TextBox || item is ComboBox)
                {
                    (item as Control).Text = "";
                }
                else if (item is CheckBox)
                {
                    (item as CheckBox).Checked = false;
                }
                else if (item is DateTimePicker)
                {
                    (item as DateTimePicker).Checked = false;
                }
            }
        }

        /// <summary>
        /// Handling the event with an empty body stops the grid from showing its default error
        /// dialog when a cell value cannot be displayed.
        /// </summary>
        private void dgvData_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
    }
}

/*
 * Lists supervision-upload records, uploads the ticked ones in the background, and deletes or
 * resets their upload status. A query flows from btnQuery_Click through getWhere, which rebuilds
 * the shared where filter, and through the selected category codes into bllFJJGUpload and the
 * pager; the grid then shows one page at a time. The upload, delete and reset actions all read the
 * ticked grid rows into the shared fjjgUploadInfoList. The upload then hands that list to
 * backgroundWorker1, whose progress and completion handlers write the log box and re-run the
 * query. Init must run before any query, because it creates bllFJJGUpload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZrUserFormBase;
using ZrDbComponent;
using ZrDbHelper;
using ZrApplicationMap;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Model;
using BRARITOR.Model.FJJG;
using LorvoVel;
using BRARITOR.Base.CommonFunctions;
using ZrCommon;
using BRARITOR.Base.ZrLog;
using Aspose.Cells;
using ZrProjectManage;
using BRARITOR.ReportID;
using ZrCommon.FJJGOperate;
using Helper = ZrUserFormBase.Helper;

namespace FenmeFen.FJJG_Upload
{
    public partial class FormFJJG_Upload : FormListBase
    {
        /// <summary>
        /// SQL filter text shared between getWhere, which rebuilds it from scratch, and
        /// btnQuery_Click, which passes it to GetPageInfo.
        /// </summary>
        StringBuilder where = new StringBuilder();
        BllFJJGUpload bllFJJGUpload;

        /// <summary>
        /// Only the designer layout is built here. Init, and with it the business object and grid
        /// handlers, is deferred until the Shown event, so a query cannot run before the form is
        /// shown.
        /// </summary>
        public FormFJJG_Upload()
        {
            InitializeComponent();
            Shown += (s, e) =>
            {
                Init();
            };
        }

        /// <summary>
        /// 调整UI
        /// </summary>
        private void AdjustControls()
        {
            // Grid behaviour is forced in code after the designer settings: single full-row
            // selection, read-only, and no adding, deleting or row resizing.
            dgvData.RowHeadersVisible = false;
            dgvData.ReadOnly = true;
            dgvData.GridColor = Color.LightGray;
            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvData.AllowUserToAddRows = false;
            dgvData.AllowUserToDeleteRows = false;
            dgvData.AllowUserToResizeColumns = true;
            dgvData.AllowUserToResizeRows = false;
            dgvData.MultiSelect = false;
            // Cancelling DataError suppresses the grid's default error dialog when a bound value
            // cannot be shown in its column.
            dgvData.DataError += (sender, e) =>
            {
                e.Cancel = true;
            };
            // Index 0 of the status list is "未上传", so the first query shows every record whose
            // Status is below 10.
            cmb上传状态.SelectedIndex = 0;

            // The date pickers follow their check boxes from the start, matching what the
            // CheckedChanged handlers do later.
            dtp委托日期From.Enabled = ckb委托日期.Checked;
            dtp委托日期Tooo.Enabled = ckb委托日期.Checked;

            dtp报告日期From.Enabled = ckb报告日期.Checked;
            dtp报告日期Tooo.Enabled = ckb报告日期.Checked;

        }

        /// <summary>
        /// Creates the business object first, because btnQuery_Click and the delete and reset
        /// actions all use bllFJJGUpload. It then wires paging and cell formatting and adds the
        /// tick column.
        /// </summary>
        public override void Init()
        {
            bllFJJGUpload = new BllFJJGUpload();

            AdjustControls();

            // A page change replaces the grid's DataSource with the pager's current page, reusing
            // the query the pager was last initialised with.
            this.winFormPager1.PageIndexChanged += (s, e) =>
            {
                DataTable temp = winFormPager1.GetPageData();
                dgvData.DataSource = temp;
            };
            // Formatting changes only the displayed text, not the bound data. The upload, delete
            // and reset actions read cell Value, so they still see the raw numeric status and age.
            dgvData.CellFormatting += (s, e) =>
            {
                // Null and empty cells are left untouched, so the date conversions below never
                // receive a blank value.
                if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    // Columns are matched by header text: any name containing 日期 shows as a date
                    // only, and any name containing 时间 shows as date and time to the second.
                    if (dgvData.Columns[e.ColumnIndex].Name.Contains("日期"))
                    {
                        e.Value = e.Value.ObjectToDateString();
                    }
                    else if (dgvData.Columns[e.ColumnIndex].Name.Contains("时间"))
                    {
                        e.Value = e.Value.ObjectToDate().ToZrDateTimeAndSecond();
                    }
                    else if (dgvData.Columns[e.ColumnIndex].Name == "上传状态")
                    {
                        switch (e.Value.ToString())
                        {
                            case "0":
                                e.Value = "未处理";
                                break;
                            case "1":
                                e.Value = "已读无需上传";
                                break;
                            case "2":
                                e.Value = "已读需上传";
                                break;
                            case "3":
                                e.Value = "报告提取失败";
                                break;
                            case "4":
                                e.Value = "报告已提取";
                                break;
                            case "5":
                                e.Value = "报告文件签章失败";
                                break;
                            case "6":
                                e.Value = "报告文件已签章";
                                break;
                            case "7":
                                e.Value = "报告文件上传失败";
                                break;
                            case "8":
                                e.Value = "报告文件已上传";
                                break;
                            case "9":
                                e.Value = "数据上传失败";
                                break;
                            case "10":
                                e.Value = "数据已上传";
                                break;
                            default:
                                e.Value = "";
                                break;
                        }
                    }
                    else if (dgvData.Columns[e.ColumnIndex].Name.EndsWith("龄期"))
                    {
                        string Day = e.Value.ToString();
                        switch (Day)
                        {
                            case "0":
                                e.Value = "";
                                break;
                            default:
                                e.Value = Day;
                                break;
                        }
                    }
                }
            };
            // Adds the 30-pixel selection column that dgv_CellContentClick toggles at index 0.
            Helper.DGV_AddColumnSelect(this.dgvData, 30, false);
        }

        /// <summary>
        /// 查询按钮
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Each date pair is reduced to year, month and day before comparing, so two pickers on
            // the same day with different times never trigger the error.
            if (ckb委托日期.Checked)
            {
                DateTime dtpFrom = new DateTime(dtp委托日期From.Value.Year, dtp委托日期From.Value.Month, dtp委托日期From.Value.Day);
                DateTime dtpTo = new DateTime(dtp委托日期Tooo.Value.Year, dtp委托日期Tooo.Value.Month, dtp委托日期Tooo.Value.Day);

                if (dtpFrom > dtpTo)
                {
                    MessageBox.Show(
                        "日期的起始时间不能超过终止时间.", "委托日期", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dtp委托日期Tooo.Focus();
                    return;
                }
            }
            if (ckb报告日期.Checked)
            {
                DateTime dtpFrom = new DateTime(dtp报告日期From.Value.Year, dtp报告日期From.Value.Month, dtp报告日期From.Value.Day);
                DateTime dtpTo = new DateTime(dtp报告日期Tooo.Value.Year, dtp报告日期Tooo.Value.Month, dtp报告日期Tooo.Value.Day);

                if (dtpFrom > dtpTo)
                {
                    MessageBox.Show(
                        "日期的起始时间不能超过终止时间.", "报告日期", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dtp报告日期Tooo.Focus();
                    return;
                }
            }
            // The filter must be rebuilt before GetPageInfo reads it. nodeCodes adds the category
            // restriction chosen in btnShowTree_Click, and an empty list is passed as is.
            getWhere();
            PageInfo pri = bllFJJGUpload.GetPageInfo(where, this.nodeCodes);

            // Initialising the pager resets it to the new query, and GetPageData then returns the
            // first page for the grid.
            this.winFormPager1.Initial(pri);
            DataTable dt = this.winFormPager1.GetPageData();

            dgvData.DataSource = dt;
            // RowID and DataId stay in the bound table because delete, reset and upload read them
            // from the hidden cells.
            Helper.DGV_HideColumn(this.dgvData, "RowID");
            Helper.DGV_HideColumn(this.dgvData, "DataId");
        }

        /// <summary>
        /// WHERE条件
        /// </summary>
        private void getWhere()
        {
            where.Clear()
            .AppendFormat(" WHERE a.FC='{0}' AND a.IsDel=0", ApplicationData.FC1);
            where.AppendSqlWhereLike(txbreportId, "a")
            .AppendSqlWhereLike(txbdelegateId, "a")
            .AppendSqlWhereLike(txbprojectName, "a")
            .AppendSqlWhereLike(txbcheckUnitName, "a")
            .AppendSqlWhere(cmbresultName, "a")
            .AppendSqlWhereLike(cmbtrialDays, "a");

            // An empty status box adds no status condition, and so does "全部", because it matches
            // none of the branches. The text is trimmed, so the list entry "报告文件已上传 " with its
            // trailing space still maps to Status = 8. "未上传" selects every status below 10, and
            // each other label selects its exact code.
            if (!string.IsNullOrEmpty(cmb上传状态.Text.Trim()))
            {

                if (cmb上传状态.Text.Trim() == "未上传")
                {
                    where.Append(" and  a.Status < 10 ");
                }
                else if (cmb上传状态.Text.Trim() == "未处理")
                {
                    where.Append(" and  a.Status = 0 ");
                }
                else if (cmb上传状态.Text.Trim() == "已读无需上传")
                {
                    where.Append(" and  a.Status = 1 ");
                }
                else if (cmb上传状态.Text.Trim() == "已读需上传")
                {
                    where.Append(" and  a.Status = 2 ");
                }
                else if (cmb上传状态.Text.Trim() == "报告提取失败")
                {
                    where.Append(" and  a.Status = 3 ");
                }
                else if (cmb上传状态.Text.Trim() == "报告已提取")
                {
                    where.Append(" and  a.Status = 4 ");
                }
                else if (cmb上传状态.Text.Trim() == "报告文件签章失败")
                {
                    where.Append(" and  a.Status = 5 ");
                }
                else if (cmb上传状态.Text.Trim() == "报告文件已签章")
                {
                    where.Append(" and  a.Status = 6 ");
                }
                else if (cmb上传状态.Text.Trim() == "报告文件上传失败")
                {
                    where.Append(" and  a.Status = 7 ");
                }
                else if (cmb上传状态.Text.Trim() == "报告文件已上传")
                {
                    where.Append(" and  a.Status = 8 ");
                }
                else if (cmb上传状态.Text.Trim() == "数据上传失败")
                {
                    where.Append(" and  a.Status = 9 ");
                }
                else if (cmb上传状态.Text.Trim() == "数据已上传")
                {
                    where.Append(" and  a.Status = 10 ");
                }

            }

            where.AppendSqlWhereDateCheckBox(this.ckb委托日期, this.dtp委托日期From, this.dtp委托日期Tooo, "a", "delegateDate")
                  .AppendSqlWhereDateCheckBox(this.ckb报告日期, this.dtp报告日期From, this.dtp报告日期Tooo, "a", "reportDate")
                  .AppendSqlWhereDateCheckBox(this.ckbApproveDate, this.dtpApproveDateBegin, this.dtpApproveDateEnd, "a", "ApproveDate");
        }

        /// <summary>
        /// 日期筛选
        /// </summary>
        private void checkBox日期_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking disables the pickers, and getWhere is given the same check box, which
            // governs whether the date range enters the filter.
            dtp委托日期From.Enabled = ckb委托日期.Checked;
            dtp委托日期Tooo.Enabled = ckb委托日期.Checked;
        }
        /// <summary>
        /// 日期筛选
        /// </summary>
        private void ckb报告日期_CheckedChanged(object sender, EventArgs e)
        {
            dtp报告日期From.Enabled = ckb报告日期.Checked;
            dtp报告日期Tooo.Enabled = ckb报告日期.Checked;
        }


        /// <summary>
        /// grid列表的选择
        /// </summary>
        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on column 0 in a data row count; header clicks have RowIndex -1. The
            // cell flips between 1 and 0, and a null cell counts as unticked, so its first click
            // sets it to 1.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                if (dgvData.Rows[e.RowIndex].Cells[0].Value == null)
                {
                    dgvData.Rows[e.RowIndex].Cells[0].Value = 1;
                }
                else
                {
                    if (dgvData.Rows[e.RowIndex].Cells[0].Value.ToString() == "1")
                    {
                        dgvData.Rows[e.RowIndex].Cells[0].Value = 0;
                    }
                    else
                    {
                        dgvData.Rows[e.RowIndex].Cells[0].Value = 1;
                    }
                }
            }

        }

        /// <summary>
        /// Holds the items for the current action. The upload handler clears and refills it, delete
        /// and reset replace it, and backgroundWorker1_DoWork reads it by index. The IsBusy checks
        /// in delete and reset keep them from replacing it while the worker is looping over it.
        /// </summary>
        List<FJJG_UploadInfo> fjjgUploadInfoList = new List<FJJG_UploadInfo>();
        /// <summary>
        /// 数据上传
        /// </summary>
        private void tsb上传数据_Click(object sender, EventArgs e)
        {
            // Operates on the ticked rows gathered by Helper.DGV_GetSelectedRows. Unparsable age,
            // status or DataId cells fall back to 0 through TryParse.
            List<DataGridViewRow> selectedLine = Helper.DGV_GetSelectedRows(this.dgvData);
            if (selectedLine.NotHasItem())
            {
                MsgShow.MsgWarm("请选择要处理的行", "系统消息");
                return;
            }
            fjjgUploadInfoList.Clear();
            foreach (DataGridViewRow row in selectedLine)
            {
                int _ageDay = 0;
                int status = 0;
                int.TryParse(row.Cells["上传龄期"].Value.ToString(), out _ageDay);
                int.TryParse(row.Cells["上传状态"].Value.ToString(), out status);

                long dataId = 0;
                long.TryParse(row.Cells["DataId"].Value.ToString(), out dataId);
                // Rows sharing a report number and age are uploaded once. For example, three
                // ticked rows with the same report and age 28 become a single item.
                if (fjjgUploadInfoList.Exists(x => x.ReportId == row.Cells["报告编号"].Value.ToString() && x.AgeDay == _ageDay)) continue;

                fjjgUploadInfoList.Add(new FJJG_UploadInfo()
                {
                    ReportId = row.Cells["报告编号"].Value.ToString(),
                    TrustID = row.Cells["委托编号"].Value.ToString(),
                    AgeDay = _ageDay,
                    Status = status,
                    DataId = dataId
                });
            }
            if (fjjgUploadInfoList.Count == 0)
            {
                MessageBox.Show(
              "请勾择需上传到监管的数据.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // One already-uploaded item (Status 10) in the selection blocks the whole batch, not
            // just that row.
            if (fjjgUploadInfoList.Exists(x => x.Status == 10))
            {
                MessageBox.Show(
               "请勾择【未上传】到监管的数据再进行数据上传.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show("您确定需要对勾选的数据进行上传监管吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            TexBox_UploadProcessStatus.AppendText(string.Format("{0}{1}", "数据上传中.......", System.Environment.NewLine));

            if (backgroundWorker1.IsBusy) return;
            // The bar's maximum equals the item count, and DoWork reports i + 1 as its progress.
            // With 5 items the bar moves through 1 to 5, ending full and never exceeding the
            // maximum.
            progressBar1.Maximum = fjjgUploadInfoList.Count;
            // The buttons are swapped before starting, and only RunWorkerCompleted or the stop
            // button switches them back.
            tsb上传数据.Enabled = false;
            tsb停止上传数据.Enabled = true;
            backgroundWorker1.RunWorkerAsync();

        }
        private void appendUploadLog(string text)
        {
            // Invoke runs the append on the text box's own thread, so this can be called from the
            // worker thread, unlike direct AppendText.
            TexBox_UploadProcessStatus.Invoke(new Action(() =>
            {
                TexBox_UploadProcessStatus.AppendText(string.Format("{0}{1}", text, System.Environment.NewLine));
            }));
        }

        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the worker thread and uploads items one at a time in list order. It touches no
        /// control directly: each outcome goes to the UI as ReportProgress user state, a string the
        /// ProgressChanged handler appends to the log.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            for (int i = 0; i < fjjgUploadInfoList.Count(); i++)
            {
                int percent = i + 1;
                // Cancellation is checked only between items, so an upload already in progress
                // finishes first. If stop is pressed during item 2 of 5, the loop reaches i = 2
                // and logs item 3 as interrupted, with progress 3.
                if (this.backgroundWorker1.CancellationPending)
                {//用户申请中断
                    this.backgroundWorker1.ReportProgress(percent, string.Format("报告编号{0}，龄期{1},用户操作用户申请中断！", fjjgUploadInfoList[i].ReportId, fjjgUploadInfoList[i].AgeDay));
                    e.Cancel = true; break;
                }
                //上传数据

                var result = FJJGHelper.GetInstance(ApplicationData.CurrentUserCode, ApplicationData.CurrentUserName).FJJGReportUpload(fjjgUploadInfoList[i]);
                // A blank Error means success; any text returned in Result is appended to the
                // success line. Otherwise the error text is logged and the loop carries on with
                // the next item.
                if (result.Error.IsBlank())
                {
                    string msg = string.Format("报告编号{0}，龄期{1}，上传成功！", fjjgUploadInfoList[i].ReportId, fjjgUploadInfoList[i].AgeDay);
                    if (result.Result.IsNotBlank()) msg += result.Result;
                    this.backgroundWorker1.ReportProgress(percent, msg);
                }
                else
                {
                    this.backgroundWorker1.ReportProgress(percent, string.Format("报告编号{0}，龄期{1},上传失败:{2}！", fjjgUploadInfoList[i].ReportId, fjjgUploadInfoList[i].AgeDay, result.Error));
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread, so it updates the bar and log directly. UserState is always the
        /// message string built in DoWork.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar1.Value = e.ProgressPercentage;
            TexBox_UploadProcessStatus.AppendText(string.Format("{0}{1}", e.UserState.ToString(), System.Environment.NewLine));

        }
        /// <summary>
        /// Runs on the UI thread once DoWork ends. When DoWork threw, only the exception text is
        /// shown.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)//错误处理
            {
                MessageBox.Show(e.Error.ToString());
            }

            else
            {
                // Cancelled is true only when DoWork set e.Cancel, so the log tells a finished
                // batch from an interrupted one. The grid is then queried again to show the
                // statuses the upload changed.
                if (!e.Cancelled) TexBox_UploadProcessStatus.AppendText("处理完毕！"); else TexBox_UploadProcessStatus.AppendText("处理终止！");
                tsb上传数据.Enabled = true;
                tsb停止上传数据.Enabled = false;
                btnQuery_Click(null, null);
            }
        }
        /// <summary>
        /// 停止上传
        /// </summary>
        private void tsb停止上传数据_Click(object sender, EventArgs e)
        {
            // Stop only requests cancellation; the worker ends later at its next between-item
            // check, and RunWorkerCompleted then runs as usual.
            tsb上传数据.Enabled = true;
            tsb停止上传数据.Enabled = false;
            this.backgroundWorker1.CancelAsync();//取消上传
        }

        // 删除
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            // Builds the same item list as the upload, minus the de-duplication but plus RowID,
            // which the delete is given for every selected row.
            List<DataGridViewRow> selectedLine = Helper.DGV_GetSelectedRows(this.dgvData);
            if (selectedLine.NotHasItem())
            {
                MsgShow.MsgWarm("请选择要处理的行", "系统消息");
                return;
            }
            // Refused while uploading, because rebuilding fjjgUploadInfoList would change the list
            // the worker is iterating.
            if (backgroundWorker1.IsBusy) { MsgShow.MsgWarm("数据上传中，请稍后再试", "系统消息"); return; }
            this.fjjgUploadInfoList = new List<FJJG_UploadInfo>();
            foreach (DataGridViewRow row in selectedLine)
            {

                int _ageDay = 0;
                int status = 0;
                int rowId = 0;
                int.TryParse(row.Cells["上传龄期"].Value.ToString(), out _ageDay);
                int.TryParse(row.Cells["上传状态"].Value.ToString(), out status);
                int.TryParse(row.Cells["RowID"].Value.ToString(), out rowId);

                long dataId = 0;
                long.TryParse(row.Cells["DataId"].Value.ToString(), out dataId);
                this.fjjgUploadInfoList.Add(new FJJG_UploadInfo()
                {
                    RowID = rowId,
                    ReportId = row.Cells["报告编号"].Value.ToString(),
                    TrustID = row.Cells["委托编号"].Value.ToString(),
                    AgeDay = _ageDay,
                    Status = status,
                    DataId = dataId
                });
            }
            if (this.fjjgUploadInfoList.Count == 0)
            {
                MessageBox.Show(
                  "请勾择需上传到监管的数据.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Rows already uploaded (Status 10) block the deletion of the whole selection.
            if (this.fjjgUploadInfoList.Exists(x => x.Status == 10))
            {
                MessageBox.Show(
               "请勾择【未上传】到监管的数据,再进行数据删除.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only OK goes on to the delete; Cancel or closing the dialog returns.
            if (MessageBox.Show("是否确定删除？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK) { }
            else return;
            // The Boolean result only picks the message. The grid is re-queried either way, so it
            // shows what is actually stored.
            if (bllFJJGUpload.Delete_FJReportData(this.fjjgUploadInfoList))
            {
                MessageBox.Show("删除成功！");
            }
            else
            {
                MessageBox.Show("删除失败！");
            }
            btnQuery_Click(null, null);
        }

        /// <summary>
        /// Mirrors the delete flow, with the same selection, busy and Status 10 checks, but asks
        /// bllFJJGUpload to update the status of the selected rows instead of deleting them.
        /// </summary>
        private void tsb重置上传状态_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> selectedLine = Helper.DGV_GetSelectedRows(this.dgvData);
            if (selectedLine.NotHasItem())
            {
                MsgShow.MsgWarm("请选择要处理的行", "系统消息");
                return;
            }
            if (backgroundWorker1.IsBusy) { MsgShow.MsgWarm("数据上传中，请稍后再试", "系统消息"); return; }
            this.fjjgUploadInfoList = new List<FJJG_UploadInfo>();
            foreach (DataGridViewRow row in selectedLine)
            {

                int _ageDay = 0;
                int status = 0;
                int rowId = 0;
                int.TryParse(row.Cells["上传龄期"].Value.ToString(), out _ageDay);
                int.TryParse(row.Cells["上传状态"].Value.ToString(), out status);
                int.TryParse(row.Cells["RowID"].Value.ToString(), out rowId);

                long dataId = 0;
                long.TryParse(row.Cells["DataId"].Value.ToString(), out dataId);
                this.fjjgUploadInfoList.Add(new FJJG_UploadInfo()
                {
                    RowID = rowId,
                    ReportId = row.Cells["报告编号"].Value.ToString(),
                    TrustID = row.Cells["委托编号"].Value.ToString(),
                    AgeDay = _ageDay,
                    Status = status,
                    DataId = dataId
                });
            }
            if (this.fjjgUploadInfoList.Count == 0)
            {
                MessageBox.Show(
                  "请勾择需状态重置的数据.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (this.fjjgUploadInfoList.Exists(x => x.Status == 10))
            {
                MessageBox.Show(
               "请勾择【未上传】到监管的数据,再进行状态重置.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("是否确定状态重置？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK) { }
            else return;
            if (bllFJJGUpload.UpDate_FJReportDataStatus(this.fjjgUploadInfoList))
            {
                MessageBox.Show("重置成功！");
            }
            else
            {
                MessageBox.Show("重置失败！");
            }
            // Re-querying makes the grid show the statuses as stored after the update.
            btnQuery_Click(null, null);
        }

        /// <summary>
        /// 委托分类选择
        /// </summary>
        List<string> nodeCodes = new List<string>();
        /// <summary>
        /// The read-only category box opens the same picker as the tree button.
        /// </summary>
        private void txbCheckClass_Click(object sender, EventArgs e)
        {
            btnShowTree.PerformClick();
        }
        /// <summary>
        /// The picker returns the chosen codes and names. With no selection the box and nodeCodes
        /// are both cleared, so the next query is no longer limited by category. Otherwise both are
        /// handed to LorvoVel.Helper.SelectedZRCodesShowSomeText along with the text box.
        /// </summary>
        private void btnShowTree_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> selectedDic = FJJGHelper.GetInstance(ApplicationData.CurrentUserCode, ApplicationData.CurrentUserName).GetSelectedItems(false);
            if (selectedDic.NotHasItem())
            {
                this.txbCheckClass.Text = ""; this.nodeCodes.Clear();//没有选择项记得先清除
            }
            else
                LorvoVel.Helper.SelectedZRCodesShowSomeText(selectedDic, this.nodeCodes, this.txbCheckClass);
        }

        /// <summary>
        /// Same enable rule as the other date filters: the approval-date range is editable only
        /// while its box is ticked.
        /// </summary>
        private void ckbApproveDate_CheckedChanged(object sender, EventArgs e)
        {
            dtpApproveDateBegin.Enabled = ckbApproveDate.Checked;
            dtpApproveDateEnd.Enabled = ckbApproveDate.Checked;
        }

        /// <summary>
        /// nodeCodes is cleared separately because it is not a control on the panel, and the next
        /// query would still pass the old codes to GetPageInfo.
        /// </summary>
        private void btnClearWhere_Click(object sender, EventArgs e)
        {
            this.nodeCodes.Clear();
            AboutFormControls.InitControlsText(this.pnlQuery);
        }
    }
}

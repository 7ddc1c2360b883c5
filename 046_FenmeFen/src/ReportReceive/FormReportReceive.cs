/*
 * Shows a paged list of test reports with their collection status, lets the user filter it and
 * record that reports were collected, and exports the list for signing. Search rebuilds the shared
 * `where` text and `currentZrCodes` from the filter panel and passes them through GetPageInfo to
 * the pager; every page of data is then post-processed for issuance status before it reaches the
 * grid. Collection actions read the checked or selected rows into ItemReportReceive models, test
 * whether each report may be issued (offering an issuance application where needed), and open
 * FormReceive, whose save callback saves and then rebinds the grid. Exports reuse GetPageInfo, so
 * the file holds the same filters and sort as the screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using BRARITOR.Model;
using BRARITOR.Model.Other;
using BRARITOR.SystemExtendFunction;
using LorvoVel;
using ZrCommon;
using ZrRegistration;
using ZrResources.Properties;
using ZrUserFormBase;

namespace FenmeFen.ReportReceive
{
    /// <summary>
    /// 报告领取
    /// </summary>
    public partial class FormReportReceive : FormListBase, IQueryPaging, IExportExcelProcessColumn
    {
        /// <summary>
        /// Supplies the paging query and the list of codes offered in the check-item tree; it also
        /// appends amounts before a signing export.
        /// </summary>
        BllQueryReportReceive bllQueryReportReceive = new BllQueryReportReceive();
        /// <summary>
        /// Handles issuance checks: whether a project may issue reports, the per-report application
        /// status, filing applications, and rewriting status columns in a page of data.
        /// </summary>
        BllReportReceive bllReportReceive = new BllReportReceive();

        /// <summary>
        /// 业务类
        /// </summary>
        BllQuery bllQuery = new BllQuery();

        BllQueryBase bllQueryBase = new BllQueryBase();
        /// <summary>
        /// Filled once in Init and handed to the tree picker in btnSelectCheckClass_Click as the
        /// codes the user may choose from.
        /// </summary>
        private List<string> treeZrCodes;

        /// <summary>
        /// 共享（Where）
        /// </summary>
        List<string> currentZrCodes = new List<string>();

        /// <summary>
        /// 共享（Where）
        /// </summary>
        StringBuilder where = new System.Text.StringBuilder();

        public FormReportReceive(string modal)
        {
            // Controls must exist before InitFormStyle and the button changes below touch them.
            InitializeComponent();
            InitFormStyle(true);
            // The check-item button shows only the search image, so its designer caption is
            // cleared.
            btnSelectCheckClass.Text = "";
            btnSelectCheckClass.Image = ZrResources.Properties.Button.Search24;
            Init();
        }

        public override void Init()
        {
            // Base initialisation runs first, so the grid and pager set-up below is applied on top
            // of it.
            base.Init();

            // Index 0 is 全部, so the first search adds no status condition in getWhere.
            cmbStatus.SelectedIndex = 0;

            treeZrCodes = LorvoVel.Extend.GetZrCodeList(bllQueryReportReceive.GetNeedShowZrCodes(ZrApplicationMap.ApplicationData.FC1), ZrApplicationMap.ApplicationData.CurrentUserCode, "台帐", ZrApplicationMap.ApplicationData.FC1);
            // Must come before the next line: the pager raises PageIndexChanged to handlers in
            // subscription order, so the lambda from initFormPager runs first and
            // winFormPager1_PageIndexChanged then replaces its DataSource with the processed
            // table.
            initFormPager();

            winFormPager1.PageIndexChanged += winFormPager1_PageIndexChanged;

            // Overrides the designer's ReadOnly = true; a read-only grid would not let the user
            // tick the 选择 check boxes that later code reads through EditedFormattedValue.
            dgvData.ReadOnly = false;

            SetDataGridViewBinding(dgvData);

            // Display-only formatting: the bound DataTable keeps its raw values, which is why
            // ExportExcelProcessColumn has to map them again for export.
            dgvData.CellFormatting += (s, e) =>
            {
                if (!e.Value.IsDBNull())
                {
                    if (dgvData.Columns[e.ColumnIndex].Name == "允许领取")
                    {
                        // Any value other than 1 shows as 否. For example, 2 shows as 否, matching
                        // the export mapping.
                        e.Value = e.Value.ObjectToInt() == 1 ? "是" : "否";
                    }
                    else if (dgvData.Columns[e.ColumnIndex].Name.EndsWith("日期"))
                    {
                        // Covers every column whose name ends with 日期, so a new date column gets
                        // this formatting just by following that naming.
                        e.Value = e.Value.ObjectToDateString();
                    }
                }
            };

            // A fresh sort descriptor is filled when a column header is clicked; getAllDataTable
            // reads it so a full export keeps the on-screen sort.
            DataGridViewOrderColumnInfo = new DataGridViewOrderColumn();

            ZrUserFormBase.Helper.DGV_BindingColumnHeaderMouseClick(dgvData, DataGridViewOrderColumnInfo);

            // The plain 导出 button is wired by the helper; this form takes part through
            // IExportExcelProcessColumn.
            ZrUserFormBase.Helper.BindingExportEvent(this, btnExport, dgvData, Text);

            // Save and temp-save share one handler; it tells them apart by whether the clicked
            // item's Text ends with 暂存, so renaming these menu items changes behaviour.
            领取保存ToolStripMenuItem.Click += 领取保存ToolStripMenuItem_Click;
            领取暂存ToolStripMenuItem.Click += 领取保存ToolStripMenuItem_Click;
            // The batch pair works the same way, using the same Text test.
            批量领取保存ToolStripMenuItem.Click += 批量领取保存ToolStripMenuItem_Click;
            批量领取暂存ToolStripMenuItem.Click += 批量领取保存ToolStripMenuItem_Click;
        }

        private void initFormPager()
        {
            // 分页控件 事件 必须放在绑定之前
            // 不好的解决方法
            this.winFormPager1.PageIndexChanged += (s, e) =>
             {
                 // Binds the raw page without processColumnReportIssuanceStatus; the named handler
                 // subscribed after this one overwrites it.
                 DataTable dt = this.winFormPager1.GetPageData();
                 this.dgvData.DataSource = dt;
             };
        }

        private void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            // Runs on every page change after the lambda above; the status processing must happen
            // before binding so the grid shows converted values.
            DataTable dt = winFormPager1.GetPageData();
            processColumnReportIssuanceStatus(dt);
            dgvData.DataSource = dt;
        }

        /// <summary>
        /// 生成查询参数
        /// </summary>
        /// <returns></returns>
        public ZrDbComponent.PageInfo GetPageInfo()
        {
            // Rebuilds the shared `where` first, so every caller (search and full export) gets
            // conditions that match the current panel state.
            getWhere();
            // The issuance filter index is passed separately rather than put into `where`; the
            // query object decides how to use 0 全部, 1 是 or 2 否.
            return bllQueryReportReceive.GetPageInfo(currentZrCodes, where, ZrApplicationMap.ApplicationData.FC1, cmbReportIssuance.SelectedIndex);
        }

        /// <summary>
        /// 处理查询数据源
        /// </summary>
        private void bindingData()
        {
            // Order matters: Initial must receive the new PageInfo before GetPageData, or the
            // previous query's page would be returned.
            ZrDbComponent.PageInfo pageinfo = this.GetPageInfo();
            winFormPager1.Initial(pageinfo);
            DataTable dt = winFormPager1.GetPageData();
            // The same processing as page changes, so page 1 after a search looks like every later
            // page.
            processColumnReportIssuanceStatus(dt);
            this.dgvData.DataSource = dt;
            ZrUserFormBase.Helper.DGV_HideColumns(dgvData, "RowID", "ZRCode", "CreateTime", "ProjectGuid");
            // Adds the 30-pixel 选择 check-box column that every multi-row action below reads by
            // that name.
            ZrUserFormBase.Helper.DGV_AddColumnSelect(dgvData, 30);
        }

        /// <summary>
        /// 是否允许领取
        /// <para>允许领取  0-不允许，1-允许</para>
        /// <para>报告发放申请状态，没有发放的情况下 0-无申请，1-已申请，  2-已通过，3-已驳回</para>
        /// </summary>
        /// <param name="dt"></param>
        private void processColumnReportIssuanceStatus(DataTable dt)
        {
            // SelectedIndex -1 (nothing chosen) is treated like 0 (全部). Index 2 (否) leaves the
            // table unchanged.
            if (cmbReportIssuance.SelectedIndex <= 0)
            {
                //全部
                bllReportReceive.ProcessReportIssuanceStatus(dt, ZrApplicationMap.ApplicationData.FC1);
            }
            else if (cmbReportIssuance.SelectedIndex == 1)
            {
                //是：申请通过的情况下，报告领取自动成功。
                bllReportReceive.ProcessReportIssuanceStatusAllow(dt);
            }
        }

        /// <summary>
        /// 导出excel，正确处理列内容
        /// </summary>
        /// <param name="dt"></param>
        public void ExportExcelProcessColumn(DataTable dt)
        {
            // Returns early on an empty table so the processing and formatting calls never see it.
            if (dt.NotHasRows()) return;
            // Status processing runs before the formatting below; the mapping that follows expects
            // the 允许领取 values in the 0/1/2 form.
            processColumnReportIssuanceStatus(dt);
            dt.FormattingTypeBool("是", "否");

            // Maps 允许领取 to text for the file: 0 and 2 become 否, 1 becomes 是. Any other value is
            // left to the helper.
            dt.FormattingTypeKeyValuePair<int>(new KeyValuePair<string, Dictionary<int, string>>("允许领取", new Dictionary<int, string>() { { 0, "否" }, { 1, "是" }, { 2, "否" } }));
        }

        /// <summary>
        /// 生成Where条件
        /// </summary>
        private void getWhere()
        {
            where.Clear();
            // Only the first matching branch applies. Choosing 待领取 (index 1) therefore stops a
            // checked receive-date box from adding IsReceived=1, and a status of 已领取 or a checked
            // receive date takes precedence over temp-save.
            if (cmbStatus.SelectedIndex == 1)
            {
                where.Append(" AND (e.IsReceived is null or e.IsReceived=0) and (e.IsTempSave is null or e.IsTempSave=0 )");
            }
            else if (cmbStatus.SelectedIndex == 2 || dtp领取From.Checked == true || dtp领取Tooo.Checked == true)
            {
                where.Append(" AND e.IsReceived=1");
            }
            else if (cmbStatus.SelectedIndex == 3 || dtp暂存From.Checked == true || dtp暂存Tooo.Checked == true)
            {
                where.Append(" AND e.IsTempSave=1");
            }

            // Matches records whose trust has at least one sample whose ID contains the text,
            // limited to the same FC and ZRCode and to rows with IsDel=0.
            if (txbSampleID.Text.IsNotBlank())
            {
                where.AppendFormat(" AND b.TrustID IN(SELECT TrustID FROM T_CK_CheckCommonInfo WHERE T_CK_CheckCommonInfo.SampleID  LIKE '%{0}%' AND T_CK_CheckCommonInfo.FC=b.FC AND T_CK_CheckCommonInfo.ZRCode=b.ZRCode AND T_CK_CheckCommonInfo.IsDel=0)", txbSampleID.Text.Replace("'", "''"));
            }


            where.AppendSqlWhereLike(txbReportReceiver, "e", "领取人")
                 .AppendSqlWhereLike(txbTrustID, "a", "TrustID")
                 .AppendSqlWhereLike(txbReportID, "a", "ReportID")
                 .AppendSqlWhereLike(txb工程代码, "b", "ProjectCode")
                 .AppendSqlWhereLike(txb工程名称, "b", "ProjectName")
                 .AppendSqlWhereLike(txb施工单位, "b", "ConstructDepartmentName")
                 .AppendSqlWhereLike(txb委托单位, "b", "TrustDepartmentName")
                 .AppendSqlWhereLike(txb见证单位, "b", "JZDep")
                 .AppendSqlWhereDate(dtp委托From, dtp委托Tooo, "b", "TrustDate")
                 .AppendSqlWhereDate(dtp暂存From, dtp暂存Tooo, "e", "TempSaveDate")
                 .AppendSqlWhereDate(dtp报告From, dtp报告Tooo, "a", "ReportDate")
                 .AppendSqlWhereDate(dtpApproveStart, dtpApproveEnd, "a", "ApproveDate")
                 .AppendSqlWhereDate(dtp领取From, dtp领取Tooo, "e", "领取时间")
                 .AppendSqlWhereLike(txb委托人, "b", "委托人")
                 .AppendSqlWhereLike(txbButtCompanyName, "p", "ButtCompanyName")
                 ;

        }

        /// <summary>
        /// The helper collapses or restores the filter panel (Panel1) of splitContainer1, and
        /// receives the clicked button as sender.
        /// </summary>
        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            ZrUserFormBase.Helper.HideShowCKTree(sender, this.splitContainer1);
        }



        /// <summary> 预览报告 因客户现场没人用 所有把预览报告 改成查看领取信息
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnViewReport_Click(object sender, EventArgs e)
        {
            // Stops silently when the verification call returns false; that call does its own
            // messaging.
            if (!CodeVerification.JudgeCode(true, ZrApplicationMap.ApplicationData.FC1))
            {
                return;
            }

            // Ticked 选择 rows take priority. The highlighted row is used only when nothing is
            // ticked.
            List<ReportItem> items = new List<ReportItem>();

            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                // EditedFormattedValue includes a tick that is still being edited, so a box the
                // user just clicked counts before the cell commits.
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue == true)
                {
                    string trustID = dgvData.Rows[i].Cells["委托编号"].Value.ToString();
                    string reportID = dgvData.Rows[i].Cells["报告编号"].Value.ToString();
                    // 龄期 may be DBNull, so it goes through ObjectToString instead of
                    // Value.ToString().
                    string agedays = dgvData.Rows[i].Cells["龄期"].Value.ObjectToString();
                    items.Add(new ReportItem() { AgeDay = agedays, ReportID = reportID, TrustID = trustID, ZrCode = dgvData.Rows[i].Cells["ZRCode"].Value.ObjectToString() });
                }
            }

            //没有选择行且未选中行的情况下
            if (items.Count == 0 && dgvData.SelectedRows.Count == 0)
            {
                // Reached only when nothing is ticked and no row is highlighted.
                MsgShow.MsgInfo("请选择要查看的行", "系统消息");
                return;
            }
            else
            {
                //未选中行 且有当前行时
                if (items.Count == 0)
                {
                    // MultiSelect is off, so SelectedRows holds at most this one row.
                    string trustID = dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString();
                    string reportID = dgvData.SelectedRows[0].Cells["报告编号"].Value.ToString();
                    string agedays = dgvData.SelectedRows[0].Cells["龄期"].Value.ObjectToString();
                    items.Add(new ReportItem() { AgeDay = agedays, ReportID = reportID, TrustID = trustID, ZrCode = dgvData.SelectedRows[0].Cells["ZRCode"].Value.ObjectToString() });
                }


                // FormReportPrint receives every collected report at once.
                FormReportPrint frm = new FormReportPrint(items, true, BRARITOR.Base.SystemInfo.bratalinEnum.PrintTargetEnum.报告打印);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 创建条件查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Each range is checked in turn, and the first reversed one stops the search with its
            // own message. The grid is rebound only when all five pass.
            if (isCheckDate(dtp委托From, dtp委托Tooo))
            {
                MsgShow.MsgError("委托起始时间不能大于结束时间.", "系统消息");
                return;
            }
            if (isCheckDate(dtp领取From, dtp领取Tooo))
            {
                MsgShow.MsgError("领取起始时间不能大于结束时间.", "系统消息");
                return;
            }
            if (isCheckDate(dtp暂存From, dtp暂存Tooo))
            {
                MsgShow.MsgError("暂存起始时间不能大于结束时间.", "系统消息");
                return;
            }
            if (isCheckDate(dtp报告From, dtp报告Tooo))
            {
                MsgShow.MsgError("报告起始时间不能大于结束时间.", "系统消息");
                return;
            }
            if (isCheckDate(dtpApproveStart, dtpApproveEnd))
            {
                MsgShow.MsgError("批准起始时间不能大于结束时间.", "系统消息");
                return;
            }

            bindingData();
        }

        /// <summary>
        /// 检查时间格式
        /// </summary>
        /// <param name="date1"></param>
        /// <param name="date2"></param>
        /// <returns></returns>
        private bool isCheckDate(DateTimePicker date1, DateTimePicker date2)
        {
            // An unticked picker means no bound. A range is invalid only when both ends are
            // ticked.
            if (date1.Checked && date2.Checked)
            {
                // The start is taken at 00:00:00 and the end at 23:59:59, so the same day on both
                // sides is valid. A start on the 5th and an end on the 4th gives 5th 00:00 > 4th
                // 23:59:59, so the method returns true.
                DateTime dateFrom = Convert.ToDateTime((date1.Value.ToString("yyyy-MM-dd 00:00:00")).ToString());
                DateTime dateTo = Convert.ToDateTime((date2.Value.ToString("yyyy-MM-dd 23:59:59")).ToString());
                if (dateFrom > dateTo)
                {
                    // True means the range is invalid; callers show an error on true.
                    return true;
                }
            }
            return false;
        }

        private void btnSign_Click(object sender, EventArgs e)
        {
        }

        private string exportExcelSignToTemplate(DataTable dt, bool ispdf)
        {

            // Fetches the 委托模板 template for the current FC. A non-blank Error or a missing local
            // file stops the export with a message and a null result.
            var templateResult = ZrCommon.FtpFile.Helper.GetTemplate(TemplateClassifyEnum.委托模板.ToString(), ZrApplicationMap.ApplicationData.FC1);

            if (templateResult.Error.IsNotBlank())
            {
                MsgShow.MsgError(templateResult.Error, "系统消息");
                return null;
            }

            if (!System.IO.File.Exists(templateResult.Result))
            {
                MsgShow.MsgError("未知错误，没有取得模版文件。", "系统消息");
                return null;
            }

            // The amount columns are added to the table only when the user setting asks for them
            // at report collection.
            if (ZrApplicationMap.UserConfig.IsAppendAmount_AtReportReceive) bllQueryReportReceive.AppendAmount(dt);

            var mapper = new NoteMapper().GetNoteMappers(ZrApplicationMap.ApplicationData.FC1);

            // One exporter handles both outputs. PDF writes to a fresh path; Excel writes into the
            // template file itself, so the template's path becomes the result path.
            var operation = new BRARITOR.Base.CommonFunctions.ExcelExportTemplateList();

            //结果文件的路径
            string path = ispdf ? ZrReportCommon.ReportTool.GetNewPdfFilePath() : templateResult.Result;

            string errormsg;
            if (ispdf)
            {
                errormsg = operation.ExportTempolateListPdf(templateResult.Result, dt, mapper, ZrApplicationMap.ApplicationData.FC1, path);//导出报告到模板
            }
            else
            {
                errormsg = operation.ExportTempolateList(templateResult.Result, dt, mapper, ZrApplicationMap.ApplicationData.FC1);//导出报告到模板
            }

            // Any non-blank message from the exporter counts as failure. The user sees it, and the
            // caller receives null instead of a path.
            if (errormsg.IsNotBlank())
            {
                MsgShow.MsgError(errormsg, "系统消息");
                return null;
            }
            else
            {
                return path;
            }
        }

        private void exportExcelSign(DataTable dt)
        {
            // On failure the result is null, and File.Exists(null) is false, so the method stops
            // without a second message.
            string pathFile = exportExcelSignToTemplate(dt, false);
            if (!System.IO.File.Exists(pathFile)) return;

            #region logic file name to export 

            // The suggested name is the form caption, a millisecond timestamp and the template's
            // own extension, so the copy keeps the template's file type.
            string k = Text + DateTime.Now.ToZryyyyMMddHHmmssfff() + System.IO.Path.GetExtension(pathFile);
            string fileNameToExport = ZrUserFormBase.Helper.GetFileNameToExport(k);

            // A blank result from the name prompt means no file is written.
            if (fileNameToExport.IsNotBlank())
            {
                // The produced file is copied out, so the working file stays where the exporter
                // wrote it.
                System.IO.File.Copy(pathFile, fileNameToExport);
                ZrUserFormBase.Helper.ExportDoneAndOpenFolder(fileNameToExport);//导出成功后，弹出是否打开文件夹提示，如果用户选是，则打开目录
            }

            #endregion logic file name to export
        }

        /// <summary>
        /// 获取选中行集合
        /// </summary>
        /// <returns></returns>
        private List<ItemReportReceive> getSelectedModels()
        {
            // An empty grid returns null without a message. Callers treat null and an empty list
            // alike through NotHasItem.
            if (dgvData == null || dgvData.Rows.Count <= 0) return null;

            List<ItemReportReceive> itemReportReceive = new List<ItemReportReceive>();

            Func<DataGridViewRow, ItemReportReceive> dgvrToItemReportReceive = (dgvr) =>
            {
                // Both the text 已领取 and the string True count as already collected. Such a row
                // gets its own message and yields null.
                string receiveStatus = dgvr.Cells["报告领取状态"].Value.ToString();
                if (receiveStatus == "已领取" || receiveStatus == "True")
                {
                    MsgShow.MsgInfo(string.Format("该报告{0}已领取，无法重复领取！", dgvr.Cells["报告编号"].Value.ToString()), "系统消息");
                    return null;
                }
                var item = new ItemReportReceive();
                item.ZrCode = dgvr.Cells["ZrCode"].Value.ToString();
                item.TrustID = dgvr.Cells["委托编号"].Value.ToString();
                item.ReportID = dgvr.Cells["报告编号"].Value.ToString();
                item.委托单位 = dgvr.Cells["委托单位"].Value.ToString();
                item.AgeDay = dgvr.Cells["龄期"].Value.ToString();
                item.委托人 = dgvr.Cells["委托人"].Value.ToString();
                item.报告交接方式 = dgvr.Cells["报告交接方式"].Value.ToString();
                item.ProjectGuid = dgvr.Cells["ProjectGuid"].Value.ToString();
                item.ProjectName = dgvr.Cells["工程名称"].Value.ToString();
                return item;

            };

            //过滤掉未选中的数据行
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    var item = dgvrToItemReportReceive(dgvData.Rows[i]);
                    // A ticked row that is already collected is skipped, and the remaining ticked
                    // rows are still gathered.
                    if (item == null) continue;
                    itemReportReceive.Add(item);
                }
            }

            //没有选择行行的情况下,测选中行添加到集合
            if (itemReportReceive.Count == 0 && dgvData.SelectedRows.Count > 0)
            {
                //检测选中行是否某个委托报告已领取，
                var item = dgvrToItemReportReceive(dgvData.SelectedRows[0]);
                // In the highlighted-row fallback, an already collected row ends the whole call
                // with null, after its own message.
                if (item == null) return null;
                itemReportReceive.Add(item);
            }

            if (!itemReportReceive.HasItem())
            {
                // Reached when every ticked row was already collected, or when nothing was ticked
                // or highlighted.
                MsgShow.ShowSelectRowToUpdate();
                return null;
            }
            else
                return itemReportReceive;
        }

        /// <summary>
        /// 是否允许发放报告检测
        /// </summary>
        /// <param name="listItemReportReceive"></param>
        private List<ItemReportReceive> processList(List<ItemReportReceive> listItemReportReceive)
        {
            List<Tuple<string, string, string, string>> itemsFalse = new List<Tuple<string, string, string, string>>();

            List<string> itemsReject = new List<string>();

            List<string> itemsApplying = new List<string>();

            // Walks backwards so RemoveAt(i) only shifts items already visited. The list passed in
            // is changed in place, and callers rely on that.
            for (int i = listItemReportReceive.Count - 1; i >= 0; i--)
            {
                // Items whose project may issue reports skip the status lookup and stay in the
                // list.
                bool a = bllReportReceive.IsProjectCanIssuance(listItemReportReceive[i].ProjectGuid, ZrApplicationMap.ApplicationData.FC1);
                if (!a)
                {
                    var status = bllReportReceive.GetReportIssuanceApplyStatus(listItemReportReceive[i].ZrCode,
                        listItemReportReceive[i].ReportID, listItemReportReceive[i].AgeDay,
                        ZrApplicationMap.ApplicationData.FC1);

                    if (status == ReportIssuanceApplyStatusEnum.未申请)
                    {
                        Tuple<string, string, string, string> item = new Tuple<string, string, string, string>(listItemReportReceive[i].TrustID, listItemReportReceive[i].ZrCode, listItemReportReceive[i].ReportID, listItemReportReceive[i].AgeDay);
                        itemsFalse.Add(item);
                        // Reports that were never applied for leave the list and are queued in
                        // itemsFalse as an application of trust ID, code, report ID and age.
                        listItemReportReceive.RemoveAt(i);
                    }
                    else if (status == ReportIssuanceApplyStatusEnum.申请中)
                    {
                        itemsApplying.Add(listItemReportReceive[i].ReportID);
                        //已申请
                        listItemReportReceive.RemoveAt(i);
                    }
                    else if (status == ReportIssuanceApplyStatusEnum.已驳回)
                    {
                        itemsReject.Add(listItemReportReceive[i].ReportID);
                        //已驳回
                        listItemReportReceive.RemoveAt(i);
                    }
                    else if (status == ReportIssuanceApplyStatusEnum.已授权)
                    {
                        //已通过
                        continue;
                    }
                    else throw new Exception("未能识别的申请状态");
                }
            }

            List<string> listMsg = new List<string>();
            StringBuilder sb = new StringBuilder();
            if (itemsFalse.HasItem())
            {
                // Builds "R1,R2," from the report IDs; the trailing comma is dropped below.
                itemsFalse.ForEach(item => sb.Append(item.Item3).Append(","));

                //错误消息
                string a = string.Format("以下报告编号需要申请才能发放：{0}", sb.ToString());
                // Messages longer than 500 characters are cut at 500 and the list ends in "...".
                // Otherwise the last character (the trailing comma) becomes ". ". For example,
                // "…：R1,R2," becomes "…：R1,R2. 是否申请…".
                if (a.Length > 500) listMsg.Add(a.Substring(0, 500) + "... 是否申请发放（领取）报告？");
                else listMsg.Add(a.Substring(0, a.Length - 1) + ". 是否申请发放（领取）报告？");
                listMsg.Add(Environment.NewLine);
            }

            if (itemsReject.HasItem())
            {
                string a = string.Format("以下报告编号的发放申请已被驳回，暂不允许发放：{0}", string.Join(",", itemsReject));
                if (a.Length > 500) listMsg.Add(a.Substring(0, 500) + "...");
                else listMsg.Add(a);
                listMsg.Add(Environment.NewLine);
            }

            if (itemsApplying.HasItem())
            {
                string a = string.Format("以下报告编号已经申请发放，请等待审批：{0}", string.Join(",", itemsApplying));
                if (a.Length > 500) listMsg.Add(a.Substring(0, 500) + "...");
                else listMsg.Add(a);
                listMsg.Add(Environment.NewLine);
            }

            if (listMsg.HasItem())
            {
                // Everything left needs an application. The user may file it, but nothing can be
                // collected, so the result is null either way.
                if (itemsFalse.HasItem() && listItemReportReceive.NotHasItem())
                {
                    //没有可以发放的报告了。
                    listMsg.Add("没有可以发放的报告了。");
                    if (MsgShow.MsgOK(string.Join(Environment.NewLine, listMsg), "系统消息"))
                    {
                        string error = bllReportReceive.AddReportIssuanceApply(itemsFalse, ZrApplicationMap.ApplicationData.FC1);
                        if (error.IsNotBlank())
                        {
                            MsgShow.MsgError(error, "系统消息");
                        }
                    }
                    return null;
                }
                else if (itemsFalse.HasItem() && listItemReportReceive.HasItem())
                {
                    // Some reports need an application and others can go ahead. Cancel stops the
                    // action. Yes files the applications and then continues, unless filing fails.
                    // No continues without filing.
                    var drOk = MsgShow.MsgYesNoCancel(string.Join(Environment.NewLine, listMsg), "系统消息");

                    if (drOk == DialogResult.Cancel) { return null; }
                    else if (drOk == DialogResult.Yes)
                    {
                        string error = bllReportReceive.AddReportIssuanceApply(itemsFalse, ZrApplicationMap.ApplicationData.FC1);
                        if (error.IsNotBlank())
                        {
                            MsgShow.MsgError(error, "系统消息");
                            return null;
                        }
                    }
                }
                else
                {
                    // Only rejected or pending reports were found, so there is nothing to apply
                    // for. The message is informational, and the result depends on whether any
                    // reports remain.
                    if (itemsFalse.NotHasItem() && listItemReportReceive.NotHasItem())
                    {
                        listMsg.Add("没有可以发放的报告了。");
                        MsgShow.MsgInfo(string.Join(Environment.NewLine, listMsg), "系统消息");
                        return null;
                    }
                    else if (itemsFalse.NotHasItem() && listItemReportReceive.HasItem())
                    {
                        MsgShow.MsgInfo(string.Join(Environment.NewLine, listMsg), "系统消息");
                        return listItemReportReceive;
                    }
                }
            }

            // Reached when nothing was blocked, or after the Yes/No choice; the list now holds
            // only collectable reports.
            return listItemReportReceive;
        }

        /// <summary>
        ///查看领取信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnViewReceive_Click(object sender, EventArgs e)
        {
            // Works only on the highlighted row; ticked 选择 boxes are ignored here.
            if (dgvData == null || dgvData.Rows.Count <= 0 || dgvData.SelectedRows.Count == 0) return;
            var reportReceiveStatus = dgvData.SelectedRows[0].Cells["报告领取状态"].Value.ToString();
            // Blank, 待领取 and False all mean not yet collected, so there is no receipt record to
            // show.
            if (reportReceiveStatus.IsBlank() || reportReceiveStatus == "待领取" || reportReceiveStatus == "False")
            {
                MsgShow.MsgInfo("当前报告待领取,没有领取信息！", "系统消息");
                return;
            }

            // ReportID is not set here; FormReceive gets the trust, code and age of the row.
            ItemReportReceive model = new ItemReportReceive();
            model.TrustID = dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString();
            model.ZrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
            model.AgeDay = dgvData.SelectedRows[0].Cells["龄期"].Value.ToString();
            model.委托人 = dgvData.SelectedRows[0].Cells["委托人"].Value.ToString();
            model.ProjectGuid = dgvData.SelectedRows[0].Cells["ProjectGuid"].Value.ToString();
            model.ProjectName = dgvData.SelectedRows[0].Cells["工程名称"].Value.ToString();

            FormReceive frm = new FormReceive(model);
            frm.ShowDialog();
        }

        /// <summary>
        /// 显示报告领取窗口
        /// </summary>
        /// <param name="isscanned"></param>
        /// <param name="itemReportReceive"></param>
        /// <param name="isSaveTemp"></param>
        private void showFormReceive(bool isscanned, List<ItemReportReceive> itemReportReceive, bool isSaveTemp)
        {
            FormReceive frm = new FormReceive(isscanned, itemReportReceive, isSaveTemp);
            // Runs when FormReceive raises SaveDataEvent with the entries to save.
            frm.SaveDataEvent += (list) =>
            {
                ZrLog4Net.File.WriteLine("报告领取: add this.SaveDataEvent");
                // A new business object is created on every save, so its RefreshDataEvent
                // subscription lives only as long as this one save.
                BllReportReceive bll = new BllReportReceive();
                ZrLog4Net.File.WriteLine("报告领取: add RefreshDataEvent");
                // The refresh is sent through Invoke, because bindingData touches the grid and
                // must run on the UI thread.
                bll.RefreshDataEvent += (() => this.Invoke(new Action(() => bindingData())));
                ZrLog4Net.File.WriteLine("报告领取: call SavaInfo");
                try
                {
                    // Uses the MDI parent's handle as the owner when there is one, otherwise this
                    // form's own handle.
                    var ownwer = this.Handle;
                    if (this.MdiParent != null)
                    {
                        ZrLog4Net.File.WriteLine("报告领取: " + this.MdiParent.GetType().ToString());
                        ownwer = this.MdiParent.Handle;
                    }
                    else
                    {
                        ZrLog4Net.File.WriteLine("报告领取: this.MdiParent Is null.");
                    }

                    bll.SavaInfo(list, ownwer, ZrApplicationMap.ApplicationData.FC1);
                }
                catch (Exception ex)
                {
                    ZrLog4Net.File.WriteException(ex);
                    // Closes any loading indicator left open by the failed save before the error
                    // box appears.
                    Loading.KillLoading();
                    MsgShow.MsgError(ex.Message, "系统消息");
                }
                ZrLog4Net.File.WriteLine("报告领取: done");
            };
            // The grid is rebound only when FormReceive closes with OK.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                bindingData();
            }
        }

        /// <summary>
        /// 申请发放报告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            List<ItemReportReceive> itemReportReceive = getSelectedModels();
            // Stops when nothing usable was selected; getSelectedModels has already shown why.
            if (itemReportReceive.NotHasItem()) return;
            processApplyList(itemReportReceive);
        }

        /// <summary>
        /// 申请发放报告前的检测
        /// </summary>
        /// <param name="listItemReportReceive"></param>
        private void processApplyList(List<ItemReportReceive> listItemReportReceive)
        {
            List<Tuple<string, string, string, string>> itemsFalse = new List<Tuple<string, string, string, string>>();

            List<string> itemsReject = new List<string>();

            List<string> itemsApplying = new List<string>();

            List<string> applyed = new List<string>();

            // Unlike processList, this pass only sorts reports into groups and never removes any,
            // so the caller's list is left as it was.
            for (int i = listItemReportReceive.Count - 1; i >= 0; i--)
            {
                bool a = bllReportReceive.IsProjectCanIssuance(listItemReportReceive[i].ProjectGuid, ZrApplicationMap.ApplicationData.FC1);
                // A project that may issue reports needs no application, so the report is grouped
                // with already authorised ones under applyed.
                if (a)
                {
                    //正常发放的情况下，无需申请，忽略。
                    applyed.Add(listItemReportReceive[i].ReportID);
                    continue;
                }

                var status = bllReportReceive.GetReportIssuanceApplyStatus(listItemReportReceive[i].ZrCode,
                    listItemReportReceive[i].ReportID, listItemReportReceive[i].AgeDay,
                    ZrApplicationMap.ApplicationData.FC1);

                if (status == ReportIssuanceApplyStatusEnum.未申请)
                {
                    Tuple<string, string, string, string> item = new Tuple<string, string, string, string>(listItemReportReceive[i].TrustID, listItemReportReceive[i].ZrCode, listItemReportReceive[i].ReportID, listItemReportReceive[i].AgeDay);
                    itemsFalse.Add(item);
                }
                else if (status == ReportIssuanceApplyStatusEnum.申请中)
                {
                    itemsApplying.Add(listItemReportReceive[i].ReportID);
                }
                else if (status == ReportIssuanceApplyStatusEnum.已驳回)
                {
                    itemsReject.Add(listItemReportReceive[i].ReportID);
                }
                else if (status == ReportIssuanceApplyStatusEnum.已授权)
                {
                    applyed.Add(listItemReportReceive[i].ReportID);
                }
                else throw new Exception("未能识别的申请状态");
            }

            List<string> listMsg = new List<string>();
            StringBuilder sb = new StringBuilder();

            if (itemsReject.HasItem())
            {
                string a = string.Format("以下报告编号的发放申请已被驳回，暂不支持再次申请：{0}", string.Join(",", itemsReject));
                if (a.Length > 500) listMsg.Add(a.Substring(0, 500) + "...");
                else listMsg.Add(a);
                listMsg.Add(Environment.NewLine);
            }

            if (itemsApplying.HasItem())
            {
                string a = string.Format("以下报告编号已经申请发放，暂不支持再次申请：{0}", string.Join(",", itemsApplying));
                if (a.Length > 500) listMsg.Add(a.Substring(0, 500) + "...");
                else listMsg.Add(a);
                listMsg.Add(Environment.NewLine);
            }

            if (applyed.HasItem())
            {
                string a = string.Format("以下报告编号可以正常发放，无需申请发放：{0}", string.Join(",", applyed));
                if (a.Length > 500) listMsg.Add(a.Substring(0, 500) + "...");
                else listMsg.Add(a);
                listMsg.Add(Environment.NewLine);
            }

            if (itemsFalse.HasItem())
            {
                itemsFalse.ForEach(item => sb.Append(item.Item3).Append(","));
                //错误消息
                string a = string.Format("是否确定申请发放以下报告：{0}", sb.ToString());
                // Over 500 characters the text is cut with "..."; otherwise the trailing comma
                // becomes ".". For example, "…：R1,R2," becomes "…：R1,R2.".
                if (a.Length > 500) listMsg.Add(a.Substring(0, 500) + "...");
                else listMsg.Add(a.Substring(0, a.Length - 1) + ".");
            }

            // Empty only when the incoming list was empty, since every report lands in one group.
            if (listMsg.NotHasItem()) return;

            if (itemsFalse.HasItem())
            {
                // Applications are filed only after the user confirms. A failure is shown, but the
                // form does not refresh.
                if (MsgShow.MsgOK(string.Join(Environment.NewLine, listMsg), "系统消息"))
                {
                    string error = bllReportReceive.AddReportIssuanceApply(itemsFalse, ZrApplicationMap.ApplicationData.FC1);
                    if (error.IsNotBlank())
                    {
                        MsgShow.MsgError(error, "系统消息");
                    }
                }
            }
            else
            {
                //没有需要申请发放的报告。
                listMsg.Add("没有需要申请发放的报告。");
                MsgShow.MsgInfo(string.Join(Environment.NewLine, listMsg), "系统消息");
            }
        }


        private void btnSelectCheckClass_Click(object sender, EventArgs e)
        {
            // Filled by GetSelectEvent while the dialog is open; it stays null if the user never
            // confirms a selection.
            Dictionary<string, string> dict = null;
            var frm = new FormTreeForUser(false, treeZrCodes, null);
            frm.GetSelectEvent += (result) => { dict = result; };
            if (frm.ShowDialog() == DialogResult.OK && dict != null)
            {
                // An empty selection leaves the current filter codes and text unchanged.
                if (dict.Count == 0) return;
                // The helper receives currentZrCodes, the list GetPageInfo sends with the query,
                // together with the text box that shows the choice.
                LorvoVel.Helper.SelectedZRCodesShowSomeText(dict, currentZrCodes, txbCheckClass);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // currentZrCodes is not a control, so resetting the panel controls alone would keep
            // the old check-item filter.
            currentZrCodes.Clear();
            AboutFormControls.InitControlsText(splitContainer1.Panel1);
        }


        private void 领取保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var models = getSelectedModels();
            if (models.NotHasItem()) return;

            // Relies on the menu text: 领取暂存 ends with 暂存, 领取保存 does not.
            bool isSaveTemp = (sender as ToolStripMenuItem).Text.EndsWith("暂存");
            //处理是否允许 && 保存 ||暂存发放报告
            if (isSaveTemp == false)
            {
                // Only a real save is checked for issuance permission; temp-save skips it.
                // processList changes `models` in place, so FormReceive gets only the reports that
                // passed.
                var list = processList(models);
                if (list.NotHasItem()) return;
            }

            showFormReceive(false, models, isSaveTemp);
        }

        private void 批量领取保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool isSaveTemp = (sender as ToolStripMenuItem).Text.EndsWith("暂存");
            // Scan mode starts with an empty list; reports are added inside FormReceive.
            showFormReceive(true, new List<ItemReportReceive>(), isSaveTemp);
        }

        /// <summary>
        /// 获取所有行
        /// </summary>
        /// <returns></returns>
        private DataTable getAllDataTable()
        {
            // A separate page query is used so the pager's current page is left alone.
            ZrDbComponent.DbPage dbPage = new ZrDbComponent.DbPage();
            var pagemodel = this.GetPageInfo();
            // Applies the clicked header's sort only when a column was chosen; otherwise the
            // query's own order is kept.
            if (this.DataGridViewOrderColumnInfo != null && DataGridViewOrderColumnInfo.ColumnName.IsNotBlank())
                pagemodel.OrderByFields = DataGridViewOrderColumnInfo.ToString();
            int total = dbPage.GetCountTotal(pagemodel);
            // Refuses more than 65536 rows. For example, 70000 matches give a warning and null,
            // and the callers then report no data.
            if (total > 65536)
            {
                MsgShow.MsgWarm("很抱歉，当前查询数据结果太多，系统允许导出最大行数为 65536，请缩小查询范围后再导出。", "系统消息");
                return null;
            }
            // One page as large as the limit returns the full result in a single call.
            pagemodel.OnePageCount = 65536;
            return dbPage.GetDataTable(pagemodel);
        }

        /// <summary>
        /// 退台账导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 导出全部数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses every row matching the current filters, not just the page on screen.
            DataTable dt = getAllDataTable();
            if (dt.NotHasRows())
            {
                MsgShow.MsgWarm("没有数据。", "系统消息");
                return;
            }
            exportExcelSign(dt);
        }

        /// <summary>
        /// 退台账导出 Selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 导出选择的数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Separate messages distinguish an empty grid from a grid where nothing is ticked.
            if (dgvData.Rows.Count == 0)
            {
                MsgShow.MsgWarm("没有数据。", "系统消息");
                return;
            }
            DataTable dt = getSelectedDataTable();
            if (dt.NotHasRows())
            {
                MsgShow.MsgWarm("没有选择数据。", "系统消息");
                return;
            }
            exportExcelSign(dt);
        }

        /// <summary>
        /// 打印预览方法需要选择data 不需要 弹出 没有选中方法
        /// </summary>
        /// <returns></returns>
        private DataTable getSelectedDataTable()
        {
            // Works on a copy so that removing rows leaves the grid's bound table untouched.
            DataTable source = dgvData.DataSource as DataTable;
            if (source == null) return null;
            DataTable dt = source.Copy();
            // Ticked rows are keyed by RowID rather than by grid index, so the match still holds
            // after the grid has been re-sorted by clicking a header.
            var dic = new Dictionary<int, bool>();
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    dic.Add(dgvData.Rows[i].Cells["RowID"].Value.ObjectToInt(), true);
                }
            }
            // Returns null when nothing is ticked; callers either warn or fall back to all rows.
            if (dic.NotHasItem()) return null;
            // Runs backwards so RemoveAt does not skip the row that moves into a freed index.
            for (int i = dt.Rows.Count - 1; i > -1; i--)
            {
                if (!dic.ContainsKey(dt.Rows[i]["RowID"].ObjectToInt())) dt.Rows.RemoveAt(i);
            }
            return dt;
        }

        private void 打印预览ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Preview uses the ticked rows, or every row matching the filters when none are
            // ticked.
            DataTable dt = getSelectedDataTable();
            if (dt.NotHasRows()) dt = getAllDataTable();
            if (dt.NotHasRows())
            {
                MsgShow.MsgWarm("没有选择数据。", "系统消息");
                return;
            }

            // Writes a PDF from the template to a fresh path. A null result means an error was
            // already shown.
            string pathFile = exportExcelSignToTemplate(dt, true);
            if (!System.IO.File.Exists(pathFile)) return;

            // The generated PDF is handed to PdfPreview together with the application icon.
            new ZrSampleFlowCommon.PdfPreview(pathFile, ZrApplicationMap.ApplicationData.AppIcon);
        }
    }
}

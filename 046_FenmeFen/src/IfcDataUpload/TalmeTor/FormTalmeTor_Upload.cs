/*
 * A query-and-maintenance screen over upload records, split into three sections: approved reports,
 * automatic detection data and manually filled data. Each section builds a SQL WHERE fragment from
 * its filter controls into its own StringBuilder field. It passes that fragment to
 * bllTalmeTorUpload for a PageInfo, hands the PageInfo to a pager, and binds the current page to a
 * grid whose CellFormatting turns status codes and dates into display text. Row actions collect
 * the checked rows, skip those whose raw status forbids the action, confirm, call the business
 * layer, then rerun the section's query to refresh. Init must run before any query, because it
 * creates bllTalmeTorUpload and the status dictionaries.
 */
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model.TalmeTor;
using BRARITOR.SystemExtendFunction;
using ZrCommon.FJJGOperate;
using ZrUserFormBase;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Model;
using ZrApplicationMap;
using FenmeFen;

namespace FenmeFen.IfcDataUpload.TalmeTor
{
    public partial class FormTalmeTor_Upload : FormListBase
    {
        #region 变量

        /// <summary>
        /// Created in Init, so it is null until the form has been shown; every query and update
        /// handler depends on it.
        /// </summary>
        BllTalmeTorUpload bllTalmeTorUpload;
        /// <summary>
        /// Reused for every approval query; getWhere clears it before rebuilding, so no condition
        /// from a previous query carries over.
        /// </summary>
        StringBuilder where = new StringBuilder();
        /// <summary>
        /// Maps each DataTalmeTorStatusEnum value to its member name, so the approval grid can show
        /// a name in place of the stored integer in the 上传状态 column.
        /// </summary>
        Dictionary<int, string> dictStatus;
        /// <summary>
        /// Codes from the tree selection, sent to GetPageInfo beside the WHERE text. It is emptied
        /// when the tree returns nothing or the filters are cleared.
        /// </summary>
        List<string> nodeCodes = new List<string>();

        #endregion


        /// <summary>
        /// Grid context menus and Init are deferred to Shown. WinForms raises Shown only on the
        /// first display, so this setup runs once per form instance.
        /// </summary>
        public FormTalmeTor_Upload()
        {
            InitializeComponent();
            InitFormStyle();
            this.Shown += delegate
            {
                Helper.DGV_AddContextMenuStrip(dgvData);
                Helper.DGV_AddContextMenuStrip(dgvData_Check);
                Helper.DGV_AddContextMenuStrip(dgvData_NoAuto);
                Init();
            };
        }

        /// <summary>
        /// Gives all three grids the same read-only, single-row, full-row-select behaviour. It then
        /// puts each filter panel in its default state: blank status and date pickers enabled only
        /// when their checkbox is checked. It must run after Init has filled the combo boxes,
        /// because SelectedIndex = 0 on an empty combo throws.
        /// </summary>
        private void AdjustControls()
        {
            #region 批准-查询信息

            this.dgvData.RowHeadersVisible = false;
            this.dgvData.ReadOnly = true;
            this.dgvData.GridColor = Color.LightGray;
            this.dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeColumns = true;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.MultiSelect = false;
            // Cancelling DataError stops the grid from raising its default error dialog when a
            // cell value cannot be displayed.
            this.dgvData.DataError += delegate (object sender, DataGridViewDataErrorEventArgs e) { e.Cancel = true; };

            // Index 0 is the blank item Init adds first, so the default is "no status filter".
            this.cmbStatus.SelectedIndex = 0;
            this.dtp委托日期From.Enabled = ckb委托日期.Checked;
            this.dtp委托日期Tooo.Enabled = ckb委托日期.Checked;
            this.dtp报告日期From.Enabled = ckb报告日期.Checked;
            this.dtp报告日期Tooo.Enabled = ckb报告日期.Checked;

            #endregion

            #region 检测-查询信息

            this.dgvData_Check.RowHeadersVisible = false;
            this.dgvData_Check.ReadOnly = true;
            this.dgvData_Check.GridColor = Color.LightGray;
            this.dgvData_Check.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvData_Check.AllowUserToAddRows = false;
            this.dgvData_Check.AllowUserToDeleteRows = false;
            this.dgvData_Check.AllowUserToResizeColumns = true;
            this.dgvData_Check.AllowUserToResizeRows = false;
            this.dgvData_Check.MultiSelect = false;
            this.dgvData_Check.DataError += delegate (object sender, DataGridViewDataErrorEventArgs e) { e.Cancel = true; };

            this.cmbStatus_Check.SelectedIndex = 0;
            this.dtp试验日期From_Check.Enabled = ckb试验日期_Check.Checked;
            this.dtp试验日期Tooo_Check.Enabled = ckb试验日期_Check.Checked;

            #endregion

            #region 填报-查询信息

            this.dgvData_NoAuto.RowHeadersVisible = false;
            this.dgvData_NoAuto.ReadOnly = true;
            this.dgvData_NoAuto.GridColor = Color.LightGray;
            this.dgvData_NoAuto.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvData_NoAuto.AllowUserToAddRows = false;
            this.dgvData_NoAuto.AllowUserToDeleteRows = false;
            this.dgvData_NoAuto.AllowUserToResizeColumns = true;
            this.dgvData_NoAuto.AllowUserToResizeRows = false;
            this.dgvData_NoAuto.MultiSelect = false;
            this.dgvData_NoAuto.DataError += delegate (object sender, DataGridViewDataErrorEventArgs e) { e.Cancel = true; };

            this.cmbStatus_NoAuto.SelectedIndex = 0;
            this.dtp创建日期From.Enabled = ckb创建日期_Check.Checked;
            this.dtp创建日期Tooo.Enabled = ckb创建日期_Check.Checked;

            #endregion
        }

        /// <summary>
        /// Sets up each section in turn: status dictionary and combo items, a pager handler that
        /// rebinds the grid on page change, the grid's CellFormatting rules and its selection
        /// column. It ends with AdjustControls.
        /// </summary>
        public override void Init()
        {
            #region 批准

            #region 加载界面

            // Enum.GetValues lists every member, so two members sharing one integer value would
            // make Add throw on the duplicate key.
            dictStatus = new Dictionary<int, string>();
            foreach (DataTalmeTorStatusEnum item in Enum.GetValues(typeof(DataTalmeTorStatusEnum)))
            {
                dictStatus.Add((int)item, item.ToString());
            }

            // The leading blank entry means "any status"; getWhere adds a status condition only
            // when the combo text is not blank.
            cmbStatus.Items.Add("");
            cmbStatus.Items.AddRange(Enum.GetNames(typeof(DataTalmeTorStatusEnum)));

            bllTalmeTorUpload = new BllTalmeTorUpload();

            // Page changes only swap the DataSource to the rows of the new page; the WHERE text
            // and nodeCodes stay as given to Initial by the last query.
            winFormPager1.PageIndexChanged += delegate
            {
                DataTable dt = winFormPager1.GetPageData();
                dgvData.DataSource = dt;
            };

            // Changes only the displayed text. Cell values keep the raw data, which is why the row
            // actions can cast the 上传状态 cell straight to the enum.
            dgvData.CellFormatting += delegate (object s, DataGridViewCellFormattingEventArgs e)
            {
                // Null and empty values are left alone, so missing dates or statuses show as blank
                // cells.
                if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    // The 日期 test comes before 时间, so a column whose name contains both words gets
                    // the date-only format.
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
                        // A stored value with no enum member is shown with its number, e.g. 99
                        // becomes "[99]未定义的状态", rather than leaving the raw integer.
                        int st = (e.Value).CastTo<int>();
                        if (dictStatus.ContainsKey(st))
                        {
                            e.Value = dictStatus[st];
                        }
                        else
                        {
                            e.Value = string.Format("[{0}]未定义的状态", st);
                        }
                    }
                    else if (dgvData.Columns[e.ColumnIndex].Name == "报告龄期")
                    {
                        // An age of "0" is shown blank; any other value such as "28" passes
                        // through unchanged.
                        string day = e.Value.ToString();
                        switch (day)
                        {
                            case "0":
                                e.Value = "";
                                break;
                            default:
                                e.Value = day;
                                break;
                        }
                    }
                }
            };

            // The CellContentClick handlers treat column 0 as this selection column.
            Helper.DGV_AddColumnSelect(dgvData, 30);

            #endregion

            #endregion

            #region 检测数据

            #region 加载界面

            // Status names for the detection grid and its status combo, built the same way as
            // dictStatus.
            dictStatus_AutoCheck = new Dictionary<int, string>();
            foreach (AutoDataTalmeTorStatusEnum item in Enum.GetValues(typeof(AutoDataTalmeTorStatusEnum)))
            {
                dictStatus_AutoCheck.Add((int)item, item.ToString());
            }

            cmbStatus_Check.Items.Add("");
            cmbStatus_Check.Items.AddRange(Enum.GetNames(typeof(AutoDataTalmeTorStatusEnum)));

            // Built in this section but used only by the manual-fill grid's formatting and its
            // status combo.
            dictStatus_FillingData = new Dictionary<int, string>();
            foreach (FillingDataTalmeTorStatusEnum item in Enum.GetValues(typeof(FillingDataTalmeTorStatusEnum)))
            {
                dictStatus_FillingData.Add((int)item, item.ToString());
            }

            cmbStatus_NoAuto.Items.Add("");
            cmbStatus_NoAuto.Items.AddRange(Enum.GetNames(typeof(FillingDataTalmeTorStatusEnum)));

            winFormPager2.PageIndexChanged += delegate
            {
                DataTable dt = winFormPager2.GetPageData();
                dgvData_Check.DataSource = dt;
            };

            // Same formatting rules as the approval grid, but status codes are looked up in
            // dictStatus_AutoCheck.
            dgvData_Check.CellFormatting += delegate (object s, DataGridViewCellFormattingEventArgs e)
            {
                if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    if (dgvData_Check.Columns[e.ColumnIndex].Name.Contains("日期"))
                    {
                        e.Value = e.Value.ObjectToDateString();
                    }
                    else if (dgvData_Check.Columns[e.ColumnIndex].Name.Contains("时间"))
                    {
                        e.Value = e.Value.ObjectToDate().ToZrDateTimeAndSecond();
                    }
                    else if (dgvData_Check.Columns[e.ColumnIndex].Name == "上传状态")
                    {
                        int st = (e.Value).CastTo<int>();
                        if (dictStatus_AutoCheck.ContainsKey(st))
                        {
                            e.Value = dictStatus_AutoCheck[st];
                        }
                        else
                        {
                            e.Value = string.Format("[{0}]未定义的状态", st);
                        }
                    }
                    else if (dgvData_Check.Columns[e.ColumnIndex].Name == "报告龄期")
                    {
                        string day = e.Value.ToString();
                        switch (day)
                        {
                            case "0":
                                e.Value = "";
                                break;
                            default:
                                e.Value = day;
                                break;
                        }
                    }
                }
            };

            Helper.DGV_AddColumnSelect(dgvData_Check, 30);

            #endregion

            #endregion

            #region 手工填报

            #region 加载界面

            // The manual-fill section needs no dictionary of its own here; its dictionary was
            // built above.
            winFormPager3.PageIndexChanged += delegate
            {
                DataTable dt = winFormPager3.GetPageData();
                dgvData_NoAuto.DataSource = dt;
            };

            // Same rules again, with statuses resolved through dictStatus_FillingData.
            dgvData_NoAuto.CellFormatting += delegate (object s, DataGridViewCellFormattingEventArgs e)
            {
                if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    if (dgvData_NoAuto.Columns[e.ColumnIndex].Name.Contains("日期"))
                    {
                        e.Value = e.Value.ObjectToDateString();
                    }
                    else if (dgvData_NoAuto.Columns[e.ColumnIndex].Name.Contains("时间"))
                    {
                        e.Value = e.Value.ObjectToDate().ToZrDateTimeAndSecond();
                    }
                    else if (dgvData_NoAuto.Columns[e.ColumnIndex].Name == "上传状态")
                    {
                        int st = (e.Value).CastTo<int>();
                        if (dictStatus_FillingData.ContainsKey(st))
                        {
                            e.Value = dictStatus_FillingData[st];
                        }
                        else
                        {
                            e.Value = string.Format("[{0}]未定义的状态", st);
                        }
                    }
                    else if (dgvData_NoAuto.Columns[e.ColumnIndex].Name == "报告龄期")
                    {
                        string day = e.Value.ToString();
                        switch (day)
                        {
                            case "0":
                                e.Value = "";
                                break;
                            default:
                                e.Value = day;
                                break;
                        }
                    }
                }
            };

            Helper.DGV_AddColumnSelect(dgvData_NoAuto, 30);

            #endregion

            #endregion

            // Called last because it selects index 0 in the status combos, which only exists once
            // the items above are added.
            AdjustControls();
        }
        
        #region 批准

        /// <summary>
        /// Compares only the year, month and day of each picker. A range from 5 March 18:00 to 5
        /// March 09:00 passes, because both ends become midnight of 5 March. Then it rebuilds the
        /// filter, starts the pager on the new result and binds the current page.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            #region 日期判断

            if (this.ckb委托日期.Checked)
            {
                DateTime bDate = new DateTime(dtp委托日期From.Value.Year, dtp委托日期From.Value.Month, dtp委托日期From.Value.Day);
                DateTime eDate = new DateTime(dtp委托日期Tooo.Value.Year, dtp委托日期Tooo.Value.Month, dtp委托日期Tooo.Value.Day);
                if (bDate > eDate)
                {
                    MessageBox.Show("日期的起始时间不能超过终止时间.", "委托日期", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dtp委托日期Tooo.Focus();
                    return;
                }
            }
            if (this.ckb报告日期.Checked)
            {
                DateTime bDate = new DateTime(dtp报告日期From.Value.Year, dtp报告日期From.Value.Month, dtp报告日期From.Value.Day);
                DateTime eDate = new DateTime(dtp报告日期Tooo.Value.Year, dtp报告日期Tooo.Value.Month, dtp报告日期Tooo.Value.Day);
                if (bDate > eDate)
                {
                    MessageBox.Show("日期的起始时间不能超过终止时间.", "报告日期", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dtp报告日期Tooo.Focus();
                    return;
                }
            }
            
            #endregion

            getWhere();
            
            // The tree selection is not written into the WHERE text; it travels to the business
            // layer as nodeCodes.
            ZrDbComponent.PageInfo page = bllTalmeTorUpload.GetPageInfo( where, nodeCodes);
            winFormPager1.Initial(page);
            DataTable dt = winFormPager1.GetPageData();
            dgvData.DataSource = dt;
            // RowID and DataId are only hidden. They stay in the bound table, and
            // resetStatusOrDelete reads RowID from it.
            Helper.DGV_HideColumn(dgvData, "RowID");
            Helper.DGV_HideColumn(dgvData, "DataId");

        }

        /// <summary>
        /// Every condition uses alias a except the status test, which uses alias b. The fixed part
        /// limits rows to ApplicationData.FC1 and to IsDel=0; the extension calls add one condition
        /// per filled control. A status whose enum value is 2, for example, appends " AND
        /// b.TalmeTorStatus='2'".
        /// </summary>
        private void getWhere()
        {
            var fc = ApplicationData.FC1;
            where.Clear().AppendFormat(" WHERE a.FC='{0}' AND a.IsDel=0", fc).AppendSqlWhereLike(txbreportId, "a")
                            .AppendSqlWhereLike(txbdelegateId, "a")
                            .AppendSqlWhereLike(txbprojectName, "a")
                            .AppendSqlWhereLike(txbcheckUnitName, "a").AppendSqlWhere(cmbresultName, "a")
                            .AppendSqlWhereLike(cmbtrialDays, "a");

            // The combo text is turned back into the enum and then into its integer, so the query
            // compares stored codes, not names.
            if (!string.IsNullOrEmpty(cmbStatus.Text.Trim()))
            {
                DataTalmeTorStatusEnum st = cmbStatus.Text.Trim().CastTo<DataTalmeTorStatusEnum>();
                where.AppendFormat(" AND b.TalmeTorStatus='{0}'", (int)st);
            }

            where.AppendSqlWhereDateCheckBox(ckb委托日期, dtp委托日期From, dtp委托日期Tooo, "a", "delegateDate")
                .AppendSqlWhereDateCheckBox(ckb报告日期, dtp报告日期From, dtp报告日期Tooo, "a", "reportDate")
                .AppendSqlWhereDateCheckBox(ckbApproveDate, dtpApproveDateBegin, dtpApproveDateEnd, "a", "ApproveDate")
                ;

        }

        /// <summary>
        /// Keeps the delegate-date pickers usable only while their checkbox is checked, the same
        /// rule AdjustControls applies at start-up.
        /// </summary>
        private void checkBox日期_CheckedChanged(object sender, EventArgs e)
        {
            dtp委托日期From.Enabled = ckb委托日期.Checked;
            dtp委托日期Tooo.Enabled = ckb委托日期.Checked;
        }

        private void ckb报告日期_CheckedChanged(object sender, EventArgs e)
        {
            dtp报告日期From.Enabled = ckb报告日期.Checked;
            dtp报告日期Tooo.Enabled = ckb报告日期.Checked;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {

            MsgShow.MsgWarm("暂不支持","系统消息");
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Passes true, so UpdateData receives the reset flag for every selected id.
            resetStatusOrDelete(true);
        }

        /// <summary>
        /// Clicking the text box opens the same tree selection as the button.
        /// </summary>
        private void txbCheckClass_Click(object sender, EventArgs e)
        {
            btnShowTree.PerformClick();
        }

        /// <summary>
        /// An empty selection clears both the displayed text and nodeCodes, so the next query has
        /// no tree filter. Otherwise the helper receives nodeCodes and the text box to show the
        /// chosen codes.
        /// </summary>
        private void btnShowTree_Click(object sender, EventArgs e)
        {
            var hashClassAll = FJJGHelper.GetInstance(ApplicationData.CurrentUserCode, ApplicationData.CurrentUserName)
                .GetSelectedItems(false);
            if (hashClassAll.NotHasItem())
            {
                this.txbCheckClass.Text = "";
                this.nodeCodes.Clear();
                return;
            }
            LorvoVel.Helper.SelectedZRCodesShowSomeText(hashClassAll, nodeCodes, txbCheckClass);
        }

        private void ckbApproveDate_CheckedChanged(object sender, EventArgs e)
        {
            this.dtpApproveDateBegin.Enabled = ckbApproveDate.Checked;
            this.dtpApproveDateEnd.Enabled = ckbApproveDate.Checked;
        }

        private void btnClearWhere_Click(object sender, EventArgs e)
        {
            // InitControlsText resets only the controls inside the panel. nodeCodes is not a
            // control, so it has to be cleared here or the old tree filter would survive.
            this.nodeCodes.Clear();
            AboutFormControls.InitControlsText(splitContainer1.Panel1);
        }

        /// <summary>
        /// Collects the RowID of each selected row whose status is not 报告上传成功; rows already
        /// uploaded are dropped without notice. With three rows selected and one uploaded, two ids
        /// are sent. It warns when nothing is selected or nothing is left, asks for confirmation,
        /// then reports the result.
        /// </summary>
        private void resetStatusOrDelete(bool isReset)
        {
            var rows = Helper.DGV_GetSelectedRows(dgvData);
            if (rows.NotHasItem())
            {
                MsgShow.MsgWarm("请选择要处理的行", "系统消息");
                return;
            }
            List<long> sels = new List<long>();
            foreach (var dr in rows)
            {
                // Reads the raw cell value; CellFormatting changes only the displayed text, so the
                // cast sees the stored integer.
                DataTalmeTorStatusEnum st = dr.Cells["上传状态"].Value.CastTo<DataTalmeTorStatusEnum>();
                if (st == DataTalmeTorStatusEnum.报告上传成功)
                {
                    continue;
                }
                // RowID is cast to long here, while the other sections send string ids.
                sels.Add(dr.Cells["RowID"].Value.CastTo<long>());
            }
            if (sels.NotHasItem())
            {
                MsgShow.MsgWarm("请勾择【未上传成功】到的数据处理.", "系统消息");
                return;
            }
            if (!MsgShow.MsgOK("是否确定操作？", "系统消息"))
                return;
            bool isok = bllTalmeTorUpload.UpdateData(sels, isReset);
            if (isok)
            {
                MsgTips.Show("操作成功.");
            }
            else
            {
                MsgShow.MsgError("操作失败！");
            }
            // Runs even when the update fails. Because it calls the query handler, dates are
            // validated again and the WHERE text is rebuilt from the current controls, not from
            // those used by the last query.
            btnQuery_Click(null, null);
        }

        #endregion

        #region 检测数据

        private void btnReset_Check_Click(object sender, EventArgs e)
        {
            resetStatusOrDelete_AutoCheck();
        }

        /// <summary>
        /// Same flow as resetStatusOrDelete, but it skips rows in 上传成功, sends AutoID values as
        /// strings to UpdateData_AutoCheck and refreshes the detection grid.
        /// </summary>
        private void resetStatusOrDelete_AutoCheck()
        {
            var rows = Helper.DGV_GetSelectedRows(dgvData_Check);
            if (rows.NotHasItem())
            {
                MsgShow.MsgWarm("请选择要处理的行", "系统消息");
                return;
            }
            List<string> sels = new List<string>();
            foreach (var dr in rows)
            {
                AutoDataTalmeTorStatusEnum st = dr.Cells["上传状态"].Value.CastTo<AutoDataTalmeTorStatusEnum>();
                if (st == AutoDataTalmeTorStatusEnum.上传成功)
                {
                    continue;
                }
                sels.Add(dr.Cells["AutoID"].Value.CastTo<string>());
            }
            if (sels.NotHasItem())
            {
                MsgShow.MsgWarm("请勾择【未上传成功】到的数据处理.", "系统消息");
                return;
            }
            if (!MsgShow.MsgOK("是否确定操作？", "系统消息"))
                return;
            bool isok = bllTalmeTorUpload.UpdateData_AutoCheck(sels);
            if (isok)
            {
                MsgTips.Show("操作成功.");
            }
            else
            {
                MsgShow.MsgError("操作失败！");
            }
            btnQuery_Check_Click(null, null);
        }

        private void ckb试验日期_Check_CheckedChanged(object sender, EventArgs e)
        {
            dtp试验日期From_Check.Enabled = ckb试验日期_Check.Checked;
            dtp试验日期Tooo_Check.Enabled = ckb试验日期_Check.Checked;
        }

        /// <summary>
        /// Filter text for the detection section, rebuilt by getWhere_AutoCheck before each query.
        /// </summary>
        private StringBuilder where_AutoCheck = new StringBuilder();
        /// <summary>
        /// Filled in Init and read by the detection grid's CellFormatting.
        /// </summary>
        private Dictionary<int, string> dictStatus_AutoCheck;

        /// <summary>
        /// Uses alias T1 for the main table, T2 for TrustID and T3 for the name fields;
        /// TalmeTorStatus&gt;=0 keeps negative status codes out of every result. Single quotes are
        /// doubled before insertion, so O'Neil becomes O''Neil. The blank test trims the text but
        /// the inserted value is untrimmed, so " 12" searches for "% 12%".
        /// </summary>
        private void getWhere_AutoCheck()
        {
            where_AutoCheck.Clear().AppendFormat(" WHERE T1.FC='{0}'  AND T1.TalmeTorStatus>=0 ", ApplicationData.FC1);

            if (!string.IsNullOrEmpty(cmbStatus_Check.Text.Trim()))
            {
                AutoDataTalmeTorStatusEnum st = cmbStatus_Check.Text.Trim().CastTo<AutoDataTalmeTorStatusEnum>();
                where_AutoCheck.AppendFormat(" AND T1.TalmeTorStatus={0}", (int)st);
            }
            if (!string.IsNullOrEmpty(txbSampleID.Text.Trim()))
            {
                where_AutoCheck.AppendFormat(" AND T1.SampleID like '%{0}%'", txbSampleID.Text.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(txbZrCodeName_Auto.Text.Trim()))
            {
                // One search box matches either Name or CustomName; the parentheses keep the OR
                // from escaping the surrounding AND conditions.
                where_AutoCheck.AppendFormat(" AND ( T3.Name like '%{0}%' OR  T3.CustomName like '%{0}%' )", txbZrCodeName_Auto.Text.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(txbTrustID_Auto.Text.Trim()))
            {
                where_AutoCheck.AppendFormat(" AND T2.TrustID like '%{0}%'", txbTrustID_Auto.Text.Replace("'", "''"));
            }
            // The test date range filters on T1.CreateDateTime.
            where_AutoCheck.AppendSqlWhereDateCheckBox(ckb试验日期_Check, dtp试验日期From_Check, dtp试验日期Tooo_Check, "T1", "CreateDateTime");
        }

        private void btnQuery_Check_Click(object sender, EventArgs e)
        {
            #region 日期判断

            if (this.ckb试验日期_Check.Checked)
            {
                DateTime bDate = new DateTime(dtp试验日期From_Check.Value.Year, dtp试验日期From_Check.Value.Month, dtp试验日期From_Check.Value.Day);
                DateTime eDate = new DateTime(dtp试验日期Tooo_Check.Value.Year, dtp试验日期Tooo_Check.Value.Month, dtp试验日期Tooo_Check.Value.Day);
                if (bDate > eDate)
                {
                    MessageBox.Show("日期的起始时间不能超过终止时间.", "试验日期", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dtp试验日期Tooo_Check.Focus();
                    return;
                }
            }


            #endregion

            getWhere_AutoCheck();

            ZrDbComponent.PageInfo page = bllTalmeTorUpload.GetPageInfo_AutoCheck(where_AutoCheck);
            // A null PageInfo ends the handler before the pager and grid are touched, so the grid
            // keeps the rows of the previous query.
            if (page == null) return;
            winFormPager2.Initial(page);
            DataTable dtBase = winFormPager2.GetPageData();
            dgvData_Check.DataSource = dtBase;
            // AutoID stays in the table for resetStatusOrDelete_AutoCheck to read.
            Helper.DGV_HideColumn(dgvData_Check, "AutoID");
        }
        #endregion

        #region 手工填报

        private void btnClearWhere_Check_Click(object sender, EventArgs e)
        {
            // Only the detection filter panel is reset; this section has no node list to clear.
            AboutFormControls.InitControlsText(splitContainer2.Panel1);
        }

        /// <summary>
        /// Cycles the value in column 0: null becomes 1, "1" becomes 0, and any other value, such
        /// as "0", becomes 1.
        /// </summary>
        private void dgvData_Check_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)//选择
            {
                if (dgvData_Check.Rows[e.RowIndex].Cells[0].Value == null)
                {
                    dgvData_Check.Rows[e.RowIndex].Cells[0].Value = 1;
                }
                else
                {
                    if (dgvData_Check.Rows[e.RowIndex].Cells[0].Value.ToString() == "1")
                    {
                        dgvData_Check.Rows[e.RowIndex].Cells[0].Value = 0;
                    }
                    else
                    {
                        dgvData_Check.Rows[e.RowIndex].Cells[0].Value = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Same toggle rule for the approval grid's column 0.
        /// </summary>
        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)//选择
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

        private void ckb创建日期_Check_CheckedChanged(object sender, EventArgs e)
        {
            dtp创建日期From.Enabled = ckb创建日期_Check.Checked;
            dtp创建日期Tooo.Enabled = ckb创建日期_Check.Checked;
        }

        /// <summary>
        /// Filter text for the manual-fill section, rebuilt by getWhere_FillingData before each
        /// query.
        /// </summary>
        private StringBuilder where_FillingData = new StringBuilder();
        /// <summary>
        /// Filled in Init and read by the manual-fill grid's CellFormatting and its status combo.
        /// </summary>
        private Dictionary<int, string> dictStatus_FillingData;

        /// <summary>
        /// Uses aliases T1 to T4. T1 holds status, report id, age and creation time; T2 holds the
        /// trust id, report date and approval date; T3 holds the project; T4 holds the name fields.
        /// Age is an exact quoted match, while the other text fields use LIKE with quotes doubled.
        /// TalmeTorStatus&gt;=0 applies here as in the detection query.
        /// </summary>
        private void getWhere_FillingData()
        {
            where_FillingData.Clear().AppendFormat(" WHERE T1.FC='{0}'  AND T1.TalmeTorStatus>=0 ", ApplicationData.FC1);

            if (!string.IsNullOrEmpty(cmbStatus_NoAuto.Text.Trim()))
            {
                FillingDataTalmeTorStatusEnum st = cmbStatus_NoAuto.Text.Trim().CastTo<FillingDataTalmeTorStatusEnum>();
                where_FillingData.AppendFormat(" AND T1.TalmeTorStatus={0}", (int)st);
            }
            if (!string.IsNullOrEmpty(txbreportId_NoAuto.Text.Trim()))
            {
                where_FillingData.AppendFormat(" AND T1.ReportID like '%{0}%'", txbreportId_NoAuto.Text.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(txbTrustID_NoAuto.Text.Trim()))
            {
                where_FillingData.AppendFormat(" AND T2.TrustID like '%{0}%'", txbTrustID_NoAuto.Text.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(ageDay_NoAuto.Text.Trim()))
            {
                where_FillingData.AppendFormat(" AND T1.AgeDay='{0}'", ageDay_NoAuto.Text.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(txbprojectName_NoAuto.Text.Trim()))
            {
                where_FillingData.AppendFormat(" AND T3.ProjectName like '%{0}%'", txbprojectName_NoAuto.Text.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(txbZRCodeName.Text.Trim()))
            {
                where_FillingData.AppendFormat(" AND ( T4.CustomName like '%{0}%' OR T4.Name like '%{0}%' )", txbZRCodeName.Text.Replace("'", "''"));
            }

            // Three independent date ranges, each applied only when its own checkbox is checked.
            where_FillingData.AppendSqlWhereDateCheckBox(ckb创建日期_Check, dtp创建日期From, dtp创建日期Tooo, "T1", "CreateDateTime");

            where_FillingData.AppendSqlWhereDateCheckBox(ckb报告日期NoAuto_Check, dtp报告日期From_NoAuto, dtp报告日期Tooo_NoAuto, "T2", "ReportDate");

            where_FillingData.AppendSqlWhereDateCheckBox(ckb批准日期NoAuto_Check, dtp批准日期From_NoAuto, dtp批准日期Tooo_NoAuto, "T2", "ApproveDate");
        }

        /// <summary>
        /// Validates the creation-date range only, then queries and binds the manual-fill grid. It
        /// returns early on a null PageInfo, as the detection query does.
        /// </summary>
        private void btnQuery_NoAuto_Click(object sender, EventArgs e)
        {
            #region 日期判断

            if (this.ckb创建日期_Check.Checked)
            {
                DateTime bDate = new DateTime(dtp创建日期From.Value.Year, dtp创建日期From.Value.Month, dtp创建日期From.Value.Day);
                DateTime eDate = new DateTime(dtp创建日期Tooo.Value.Year, dtp创建日期Tooo.Value.Month, dtp创建日期Tooo.Value.Day);
                if (bDate > eDate)
                {
                    MessageBox.Show("日期的起始时间不能超过终止时间.", "创建日期", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dtp创建日期Tooo.Focus();
                    return;
                }
            }


            #endregion

            getWhere_FillingData();

            ZrDbComponent.PageInfo page = bllTalmeTorUpload.GetPageInfo_FillingData(where_FillingData);
            if (page == null) return;
            winFormPager3.Initial(page);
            DataTable dt = winFormPager3.GetPageData();
            dgvData_NoAuto.DataSource = dt;
            // DataId and ZrCode are hidden but still read by the reset, allow-upload, item-setting
            // and delete handlers.
            Helper.DGV_HideColumns(dgvData_NoAuto, new string[] { "DataId", "ZrCode" });
        }

        private void btnClearWhere_NoAuto_Click(object sender, EventArgs e)
        {
            AboutFormControls.InitControlsText(splitContainer3.Panel1);
        }

        /// <summary>
        /// Sends the DataId of every selected row not in 上传成功 to UpdateData_NoAuto after
        /// confirmation, then refreshes even if the update failed.
        /// </summary>
        private void btnReset_NoAuto_Click(object sender, EventArgs e)
        {
            var rows = Helper.DGV_GetSelectedRows(dgvData_NoAuto);
            if (rows.NotHasItem())
            {
                MsgShow.MsgWarm("请选择要处理的行", "系统消息");
                return;
            }
            List<string> sels = new List<string>();
            foreach (var dr in rows)
            {
                FillingDataTalmeTorStatusEnum st = dr.Cells["上传状态"].Value.CastTo<FillingDataTalmeTorStatusEnum>();
                if (st == FillingDataTalmeTorStatusEnum.上传成功)
                {
                    continue;
                }
                sels.Add(dr.Cells["DataId"].Value.CastTo<string>());
            }
            if (sels.NotHasItem())
            {
                MsgShow.MsgWarm("请勾择【未上传成功】到的数据处理.", "系统消息");
                return;
            }
            if (!MsgShow.MsgOK("是否确定操作？", "系统消息"))
                return;
            bool isok = bllTalmeTorUpload.UpdateData_NoAuto(sels);
            if (isok)
            {
                MsgTips.Show("操作成功.");
            }
            else
            {
                MsgShow.MsgError("操作失败！");
            }
            btnQuery_NoAuto_Click(null, null);
        }

        private void dgvData_NoAuto_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)//选择
            {
                if (dgvData_NoAuto.Rows[e.RowIndex].Cells[0].Value == null)
                {
                    dgvData_NoAuto.Rows[e.RowIndex].Cells[0].Value = 1;
                }
                else
                {
                    if (dgvData_NoAuto.Rows[e.RowIndex].Cells[0].Value.ToString() == "1")
                    {
                        dgvData_NoAuto.Rows[e.RowIndex].Cells[0].Value = 0;
                    }
                    else
                    {
                        dgvData_NoAuto.Rows[e.RowIndex].Cells[0].Value = 1;
                    }
                }
            }
        }

        #region 设置允许上传

        /// <summary>
        /// getSelectedDataIds4SetCanUpload has already warned or asked for confirmation when it
        /// returns nothing, so this handler adds no message. The grid is refreshed only after a
        /// successful update.
        /// </summary>
        private void btnSetCanUpload_Click(object sender, EventArgs e)
        {
            var sels = getSelectedDataIds4SetCanUpload();
            if (sels.NotHasItem()) return;
            bool isok = bllTalmeTorUpload.UpdateData_SetCanUpload(sels);
            if (isok)
            {
                MsgTips.Show("操作成功.");
                btnQuery_NoAuto_Click(null, null);
            }
            else
            {
                MsgShow.MsgError("操作失败！");
            }
        }

        /// <summary>
        /// 获取所选的项，为了将当前界面设为允许上传
        /// </summary>
        /// <returns></returns>
        private List<string> getSelectedDataIds4SetCanUpload()
        {
            // Returns null when nothing is selected, when every selected row is already allowed,
            // or when the user declines the confirmation. Otherwise it returns the DataId of each
            // row whose 是否允许上传 is false.
            var rows = Helper.DGV_GetSelectedRows(dgvData_NoAuto);
            if (rows.NotHasItem())
            {
                MsgShow.MsgWarm("请选择要处理的行", "系统消息");
                return null;
            }
            List<string> sels = new List<string>();

            foreach (var dr in rows)
            {
                // The cell value is cast to bool, so rows already allowed are skipped rather than
                // sent again.
                bool isCanUpload = dr.Cells["是否允许上传"].Value.CastTo<bool>();
                if (isCanUpload)
                {
                    continue;
                }
                sels.Add(dr.Cells["DataId"].Value.CastTo<string>());
            }

            if (sels.NotHasItem())
            {
                MsgShow.MsgWarm("请勾择【禁止上传】的数据处理.", "系统消息");
                return null;
            }
            if (!MsgShow.MsgOK("是否确定设为允许上传操作？", "系统消息"))
                return null;
            return sels;
        }

        #endregion

        #region 设置海迈项目

        /// <summary>
        /// 设置海迈项目——直属封装的海迈设置窗体。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetTalmeTorItem_Click(object sender, EventArgs e)
        {
            // Stricter than the reset handlers: one selected row not in 待设置 aborts the whole
            // action instead of being skipped. All selected rows must also share one ZrCode.
            var rows = Helper.DGV_GetSelectedRows(dgvData_NoAuto);
            if (rows.NotHasItem())
            {
                MsgShow.MsgWarm("请选择要处理的行", "系统消息");
                return;
            }
            List<string> sels = new List<string>();
            List<string> sampleCheckClasses = new List<string>();
            foreach (var dr in rows)
            {
                FillingDataTalmeTorStatusEnum st = dr.Cells["上传状态"].Value.CastTo<FillingDataTalmeTorStatusEnum>();
                if (st != FillingDataTalmeTorStatusEnum.待设置)
                {
                    MsgShow.MsgWarm("请选择待设置的检测项目");
                    return;
                }
                sels.Add(dr.Cells["DataId"].Value.CastTo<string>());
                sampleCheckClasses.Add(dr.Cells["ZrCode"].Value.CastTo<string>());
            }

            //重复
            var cc = sampleCheckClasses.Distinct();
            // For example, codes A, A, B give two distinct values, so the action stops.
            if (cc.Count() > 1)
            {
                MsgShow.MsgWarm("请选择同一个检测项目");
                return;
            }
            if (sels.NotHasItem())
            {
                return;
            }

            // Loads the class settings for the shared code under ApplicationData.FC1, then the
            // full list from the helper; both are needed before the picker can be shown.
            var classs = bllTalmeTorUpload.GetT_CK_CheckClass_NonAuto(sampleCheckClasses[0], ApplicationData.FC1);
            var talmeTorInstance = ZrCommon.TalmeTorHelper.GetInstance(ApplicationData.FC1);
            var data = talmeTorInstance.get_detectionTest();

            // If the list is empty or the class is not found, the handler ends with no message and
            // nothing changes.
            if (data != null && data.data.HasItem() && classs != null)
            {
                //选中本级
                string parentId = classs.HaiMaidetectionTestParentId.IsNotBlank() ? classs.HaiMaidetectionTestParentId : classs.HaiMaidetectionTestId;
                var bottom = data.data.Where(x => x.id == parentId).FirstOrDefault();
                var selectInTalmeTor = ZrCheckClassSetting.FormDetectionTestTalmeTor.BindTalmeTorDetectionTest("", null, new List<detectionTestData>() { bottom }, false);
                // A null result means nothing was chosen, so no update or refresh happens.
                if (selectInTalmeTor != null)
                {
                    if (!MsgShow.MsgOK("设置完成后会进行上传，是否继续该操作？"))
                        return;
                    // The chosen entry's id, parentId and name are converted to strings and
                    // written to every selected DataId in one call.
                    bool isok = bllTalmeTorUpload.UpdateData_SetHaiMaidetection(sels, selectInTalmeTor.id.ObjectToString(), selectInTalmeTor.parentId.ObjectToString(), selectInTalmeTor.name.ObjectToString());
                    if (isok)
                    {
                        MsgTips.Show("操作成功.");
                    }
                    else
                    {
                        MsgShow.MsgError("操作失败！");
                    }
                    btnQuery_NoAuto_Click(null, null);
                }
            }

        }

        #endregion

        

        #endregion

        /// <summary>
        /// Enables the manual-fill report-date pickers only while their checkbox is checked.
        /// </summary>
        private void ckb报告日期NoAuto_Check_CheckedChanged(object sender, EventArgs e)
        {
            dtp报告日期From_NoAuto.Enabled = ckb报告日期NoAuto_Check.Checked;
            dtp报告日期Tooo_NoAuto.Enabled = ckb报告日期NoAuto_Check.Checked;
        }

        /// <summary>
        /// Enables the manual-fill approval-date pickers only while their checkbox is checked.
        /// </summary>
        private void ckb批准日期NoAuto_Check_CheckedChanged(object sender, EventArgs e)
        {
            dtp批准日期From_NoAuto.Enabled = ckb批准日期NoAuto_Check.Checked;
            dtp批准日期Tooo_NoAuto.Enabled = ckb批准日期NoAuto_Check.Checked;
        }

        /// <summary>
        /// Only rows in 上传失败 may be deleted. One selected row in any other state aborts the whole
        /// action before confirmation.
        /// </summary>
        private void btnDelete_Noauto_Click(object sender, EventArgs e)
        {
            var rows = Helper.DGV_GetSelectedRows(dgvData_NoAuto);
            if (rows.NotHasItem())
            {
                MsgShow.MsgWarm("请选择要处理的行", "系统消息");
                return;
            }
            List<string> sels = new List<string>();
            foreach (var dr in rows)
            {
                FillingDataTalmeTorStatusEnum st = dr.Cells["上传状态"].Value.CastTo<FillingDataTalmeTorStatusEnum>();
                if (st != FillingDataTalmeTorStatusEnum.上传失败)
                {
                    MsgShow.MsgWarm("请选择上传失败的检测项目");
                    return;
                }
                sels.Add(dr.Cells["DataId"].Value.ToString());
            }

           // The empty OK branch simply continues; Cancel returns before anything is deleted.
           if(MessageBox.Show("是否确定删除？","系统提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
            }
            else
            {
                return;
            }

           if(bllTalmeTorUpload.UpdateData_Delete(sels))
            {
                MessageBox.Show("删除成功！");
            }
           else
            {
                MessageBox.Show("删除失败！");
            }
           // Refreshes after success or failure alike, so the grid shows what remains.
           btnQuery_NoAuto_Click(null, null);

        }
    }
}

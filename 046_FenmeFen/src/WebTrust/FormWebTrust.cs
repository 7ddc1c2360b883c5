/*
 * Reviews trust records submitted over the web. The left panel builds a SQL filter, a pager loads
 * pages of matching rows, and the grid colours each row by its acceptance state. The selected row,
 * or one found by scanning, can be viewed, audited in the trust form, or returned with a reason;
 * its attachments can be downloaded and previewed, and its trust or inspection reports can be
 * rendered as PDFs locally or through the web API. Several methods share state: currentZrCodes
 * narrows every page query, the reused where builder is rebuilt before each query, and
 * currentRowID lets the scan path skip the grid selection. Init runs on Shown. It loads the tree
 * codes, hooks the pager and grid events and does the first load, so queries depend on it having
 * run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Linq;

using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrUserFormBase;

using LorvoVel;
using BRARITOR.Model;
using ZrSampleFlowCommon;

using Newtonsoft.Json;
using SelviLia;


namespace FenmeFen.WebTrust
{
    public class FormWebTrust : ZrUserFormBase.FormListBase, IQueryPaging
    {

        /// <summary>
        /// Classify key for the trust-book template. It is looked up in the sample-file config and
        /// also passed as the report type for trust-book reports.
        /// </summary>
        private const string SAMPLE_FILE_CLASSIFY = "委托书";
        /// <summary>
        /// Classify key for the web inspection sheet. It is used for reports found by the web trust
        /// serial number rather than by trust ID.
        /// </summary>
        private const string SAMPLE_FILE_CLASSIFY_NO_TRSUST_ID = "web送检单";
        /// <summary>
        /// Set in the constructor to the inverse of the config's IsPrivateTemplate. It stays false
        /// when the trust-book classify has no config entry.
        /// </summary>
        private bool isCommonModelTemplate;
        private Label label4;
        private ComboBox cmbStatus;
        private Button btnSelectUser;
        private DateTimePicker dtpTrustDateEnd;
        private DateTimePicker dtpTrustDateBegin;
        private Button btnQuery;
        private Label label9;
        private Label label11;
        private TextBox txbTrustPerson;
        private Label label10;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnView;
        private ToolStripButton btnBack;
        private ToolStripButton btnAudit;
        private ZrDbComponent.WinFormPager winFormPager1;
        private DataGridView dgvData;
        private TextBox txtUserCode;
        private ToolStripButton btnViewFile;
        private ToolStripDropDownButton btnPrintInspect;
        private ToolStripMenuItem 本地委托书ToolStripMenuItem;
        private ToolStripMenuItem webapi委托书ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 本地web送检单ToolStripMenuItem;
        private ToolStripMenuItem webapiWeb送检单ToolStripMenuItem;
        private Label label1;
        private TextBox txbTrustID;
        private ToolStripButton btnViewTrustBook;
        private ToolStripButton btnView1;
        private SplitContainer splitContainer1;
        private Button btnSelectCheckClass;
        private Label label6;
        private TextBox txbCheckClass;
        private DateTimePicker dtpAcceptDateEnd;
        private DateTimePicker dtpAcceptDateBegin;
        private Label label15;
        private DateTimePicker dtpCreateDateEnd;
        private DateTimePicker dtpCreateDateBegin;
        private Label label13;
        private TextBox txbComponentPosition;
        private Label label7;
        private TextBox txbButtCompanyName;
        private Label label3;
        private Label label12;
        private Button btnProject;
        private TextBox txbProjectName;
        private Label label5;
        private TextBox txbEntrustOrg;
        private Label label2;
        private TextBox txbProjectCode;
        private Label label8;
        private Label label14;
        private ComboBox cmbDetectionType;
        private Label label16;
        private Button btnClear;

        /// <summary>
        /// Item codes chosen in the tree dialog. They are passed to every page query and emptied by
        /// the clear button.
        /// </summary>
        private List<string> currentZrCodes = new List<string>();
        /// <summary>
        /// Background colour for rows whose 受理状态 is 已受理. It is applied in the DataBindingComplete
        /// handler.
        /// </summary>
        private Color colorDone = Color.LightGreen;
        /// <summary>
        /// Background colour for rows whose 受理状态 is 未通过.
        /// </summary>
        private Color colorback = Color.LightYellow;
        private readonly BllQueryBase bllQueryBase = new BllQueryBase();
        private readonly BllWebTrust bllWebTrust = new BllWebTrust();
        /// <summary>
        /// Row ID set by the scan path. While it is not blank, the return and attachment code use
        /// it instead of the grid selection, and each user resets it to null after use.
        /// </summary>
        private string currentRowID = null;
        private ToolStripButton btnChangeShow;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripButton btnScan;
        /// <summary>
        /// Filter fragment shared between getWhere and GetPageInfo. It is cleared and rebuilt on
        /// each query instead of being allocated again.
        /// </summary>
        private StringBuilder where = new StringBuilder();
        /// <summary>
        /// Codes offered in the item-tree dialog, computed once in Init.
        /// </summary>
        private List<string> treeZrCodes;
        private System.ComponentModel.IContainer components = null;

        public FormWebTrust()
        {
            InitializeComponent();
            
            this.InitFormStyle(true);
            btnProject.Text = "";
            btnSelectCheckClass.Text = "";
            btnSelectUser.Text = "";

            btnProject.Image = ZrResources.Properties.Button.Search24;
            btnSelectCheckClass.Image = ZrResources.Properties.Button.Search24;
            btnSelectUser.Image = ZrResources.Properties.Button.Search24;

            // The lookup is guarded, so a missing config entry leaves isCommonModelTemplate at its
            // default of false.
            if (ZrApplicationMap.ApplicationData.DictSampleFileConfig.ContainsKey(SAMPLE_FILE_CLASSIFY))
            {
                SampleFileConfig config = ZrApplicationMap.ApplicationData.DictSampleFileConfig[SAMPLE_FILE_CLASSIFY];
                isCommonModelTemplate = !config.IsPrivateTemplate;
            }

            // The report drop-down, with local and web API variants, is shown only to super
            // administrators.
            btnPrintInspect.Visible = ZrApplicationMap.ApplicationData.IsSuperAdmin;

            // Init is deferred to the Shown event, so the filter controls, pager and grid are
            // fully created before the first query runs.
            this.Shown += (s, e) =>
            {
                this.Init();
            };
        }
        public override void Init()
        {
            // Builds the code list for the item tree from the codes the business layer says should
            // be shown, the current user, the 台帐 category and FC1.
            treeZrCodes = LorvoVel.Extend.GetZrCodeList(bllWebTrust.GetNeedShowZrCodes(ZrApplicationMap.ApplicationData.FC1), ZrApplicationMap.ApplicationData.CurrentUserCode, "台帐", ZrApplicationMap.ApplicationData.FC1);

            // Detection types come from a comma-separated setting. For example, "A,B" adds two
            // entries after the designer's empty entry, and the empty entry means no filter.
            string DecectionType = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.DetectTypeAll, null, null, ZrApplicationMap.ApplicationData.FC1);
            string[] items = DecectionType.Split(',');
            if (items != null)
            {
                cmbDetectionType.Items.AddRange(items);
            }

            // Only the begin values are moved back seven days. The designer leaves the pickers
            // unchecked, and setting Value does not tick them.
            dtpTrustDateBegin.Value = DateTime.Now.AddDays(-7);
            dtpCreateDateBegin.Value = DateTime.Now.AddDays(-7);

            // The pager event is wired here, not in the designer, so page changes only start
            // working after Init.
            winFormPager1.PageIndexChanged += new System.EventHandler(this.winFormPager1_PageIndexChanged);
            // The grid is made editable so the checkbox column added later can be ticked;
            // addColumn then locks every other column.
            dgvData.ReadOnly = false;

            //禁用自动列宽
            dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            SetDataGridViewBinding(dgvData, null);

            ZrUserFormBase.Helper.DGV_ShowRowNumber(dgvData);
            ZrUserFormBase.Helper.DGV_BindingCellFormattingForDate(dgvData);

            // Runs after every rebind and colours each row by its 受理状态 cell. Rows in other states,
            // such as 未受理, keep the default colour, so the result column must always contain 受理状态.
            dgvData.DataBindingComplete += new DataGridViewBindingCompleteEventHandler((s, e) =>
            {
                for (int i = 0; i < dgvData.Rows.Count; i++)
                {
                    if (dgvData.Rows[i].Cells["受理状态"].Value.ToString() == "已受理")
                    {
                        dgvData.Rows[i].DefaultCellStyle.BackColor = colorDone;
                    }
                    else if (dgvData.Rows[i].Cells["受理状态"].Value.ToString() == "未通过")
                    {
                        dgvData.Rows[i].DefaultCellStyle.BackColor = colorback;
                    }
                }
            });

            // First load, using whatever filters are in place when the form is shown.
            bindingData();
        }

        /// <summary>
        /// Page changes reuse the pager's current PageInfo. The filter is not rebuilt here, so
        /// edits to the filter panel take effect only after the query button is clicked.
        /// </summary>
        private void winFormPager1_PageIndexChanged(object sender, System.EventArgs e)
        {
            DataTable dt= winFormPager1.GetPageData();
            processEntrustOrg(dt);
            dgvData.DataSource = dt;
        }


        /// <summary>
        /// 处理委托单位
        /// </summary>
        /// <param name="dt"></param>
        private void processEntrustOrg(DataTable dt)
        {
            //处理"委托单位"
            if (dt != null)
            {
                // Merges the two organisation columns. When 委托单位 is DB null and 委托单位1 has a value,
                // that value is copied across. For example, (null, "X") becomes ("X") and ("Y",
                // "Z") stays "Y".
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["委托单位"].IsDBNull() && !dt.Rows[i]["委托单位1"].IsDBNull())
                    {
                        dt.Rows[i]["委托单位"] = dt.Rows[i]["委托单位1"];
                    }
                }
                // The helper column is dropped so the grid shows a single organisation column.
                // DataColumnCollection.Remove throws when the name is absent, so every page must
                // contain 委托单位1.
                dt.Columns.Remove("委托单位1");
            }
        }

        #region IQueryPaging 成员

        /// <summary>
        /// The pager calls this to get the total count and query settings. It rebuilds the where
        /// text from the panel first, so the count and the rows use the same filter.
        /// </summary>
        public ZrDbComponent.PageInfo GetPageInfo()
        {
            this.getWhere();
            return this.bllWebTrust.GetPageInfo(currentZrCodes, this.where,ZrApplicationMap.ApplicationData.FC1);
        }

        #endregion



        #region 加载数据
        
        
        /// <summary>
        /// Reloads from page one. Each date range is checked only when both of its pickers are
        /// ticked, and only the date parts are compared. For example, a begin of the 5th and an end
        /// of the 3rd shows a warning and skips the query; the same day with different times
        /// passes.
        /// </summary>
        private void bindingData()
        {
            if (this.dtpTrustDateBegin.Checked && this.dtpTrustDateEnd.Checked && this.dtpTrustDateBegin.Value.Date > this.dtpTrustDateEnd.Value.Date)
            {
                MsgShow.MsgWarm("委托日期开始日期不能大于结束日期。", "系统消息");
                return;
            }

            if (this.dtpCreateDateBegin.Checked && this.dtpCreateDateEnd.Checked && this.dtpCreateDateBegin.Value.Date > this.dtpCreateDateEnd.Value.Date)
            {
                MsgShow.MsgWarm("创建日期开始日期不能大于结束日期。", "系统消息");
                return;
            }

            if (this.dtpAcceptDateBegin.Checked && this.dtpAcceptDateEnd.Checked && this.dtpAcceptDateBegin.Value.Date > this.dtpAcceptDateEnd.Value.Date)
            {
                MsgShow.MsgWarm("受理日期开始日期不能大于结束日期。", "系统消息");
                return;
            }

            // Order matters here: the page info, which rebuilds the filter, must be initialised
            // into the pager before GetPageData can return rows.
            ZrDbComponent.PageInfo pageInfo = this.GetPageInfo();
            winFormPager1.Initial(pageInfo);
            DataTable dt = winFormPager1.GetPageData();
            processEntrustOrg(dt);
            dgvData.DataSource = dt;

            // Columns needed by the audit path are hidden but kept in the row, because
            // showTrustInfoOneByOne reads ProjectGuid from the cells.
            ZrUserFormBase.Helper.DGV_HideColumns(dgvData, new string[] { "zrcode" , "ProjectGuid" });

            addColumn();
        }
        /// <summary>
        /// 增加列
        /// </summary>
        private void addColumn()
        {
            // The checkbox column is inserted only once. Later rebinds find it by name and skip
            // this block, so the column and its ReadOnly settings persist across pages.
            if (!this.dgvData.Columns.Contains("选择"))
            {
                DataGridViewCheckBoxColumn chkCol = new DataGridViewCheckBoxColumn(false);
                chkCol.Name = "选择";
                chkCol.HeaderText = "选择";
                this.dgvData.Columns.Insert(0, chkCol);
                this.dgvData.Columns["选择"].Width = 60;
                this.dgvData.Enabled = true;
                this.dgvData.ReadOnly = false;
                this.dgvData.Columns["选择"].ReadOnly = false;
                // Starts at 1 to skip the checkbox column at index 0, leaving it the only editable
                // column.
                for (int i = 1; i < this.dgvData.Columns.Count; i++)
                {
                    this.dgvData.Columns[i].ReadOnly = true;
                }
            }
            // Runs on every bind so ZrCode stays hidden, although its value is still read from the
            // selected row.
            this.dgvData.Columns["ZrCode"].Visible = false;
        }


        /// <summary>
        /// Each helper appends a condition for its control using the given table alias and column.
        /// The aliases a, b and c must match the aliases in the SQL that the business layer wraps
        /// around this fragment.
        /// </summary>
        private void getWhere()
        {
            where.Clear();
            where
                .AppendSqlWhereLike(this.txbTrustID, "a", "TrustID")//委托单号
                .AppendSqlWhere(this.cmbStatus, "a", "AcceptState")//受理状态
                .AppendSqlWhereLike(this.cmbDetectionType, "c", "DetectionType")//检测类别
                .AppendSqlWhereLike(this.txbEntrustOrg, "c", "EntrustOrg")//委托单位
                .AppendSqlWhereLike(this.txbProjectCode, "c", "ProjectCode")//工程代码
                .AppendSqlWhereLike(this.txbProjectName, "c", "ProjectName")//工程名称
                .AppendSqlWhereLike(this.txbComponentPosition, "a", "ComponentPosition")//结构部位
                .AppendSqlWhereLike(this.txbButtCompanyName, "c", "ButtCompanyName")//对接公司
                .AppendSqlWhereDate(this.dtpTrustDateBegin, dtpTrustDateEnd, "a", "TrustDate")//委托日期
                .AppendSqlWhereDate(this.dtpCreateDateBegin, dtpCreateDateEnd, "a", "CreateDateTime")//创建日期
                .AppendSqlWhereDate(this.dtpAcceptDateBegin, dtpAcceptDateEnd, "a", "AcceptDateTime")//受理日期

                ;

            // When a user was picked from the dialog, the hidden code gives an exact match on
            // a.CreateUser. When the name was typed, a LIKE on b.UserName is used. Single quotes
            // are doubled, so ab'c becomes 'ab''c'.
            if (txbTrustPerson.Text.IsNotBlank())
            {
                if(this.txtUserCode.Text.IsBlank())
                    this.where.AppendFormat(" AND b.UserName like '%{0}%'", this.txbTrustPerson.Text.Replace("'", "''"));
                else
                    this.where.AppendFormat(" AND a.CreateUser ='{0}'", this.txtUserCode.Text.Replace("'", "''"));
            }

        }

        #endregion
        #region 界面操作
        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.bindingData();
        }

        private void btnSelectUser_Click(object sender, EventArgs e)
        {
            // Picker that fills both the visible name and the hidden user code, which switches the
            // filter to the exact-match branch.
            ZrSystemManage.FormWT_UserInfoList frm = new ZrSystemManage.FormWT_UserInfoList(true);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.txbTrustPerson.Text = frm.userName;
                this.txtUserCode.Text = frm.userCode;
            }
           
        }
        /// <summary>
        /// Any keypress in the name box clears the hidden code, so edited text falls back to the
        /// LIKE search.
        /// </summary>
        private void txbTrustPerson_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.txtUserCode.Text = "";
        }

        //退回
        private void btnBack_Click(object sender, EventArgs e)
        {
            // The row comes from currentRowID, set by the scan path and the audit window's return
            // button, when it is not blank; that value is consumed. Otherwise it comes from the
            // grid selection.
            string rowID = null;
            if (currentRowID.IsBlank())
            {
                if (this.dgvData.SelectedRows.Count == 0)
                {
                    MsgShow.ShowSelectRowToUpdate();
                    return;
                }
                rowID = dgvData.SelectedRows[0].Cells["RowID"].Value.ToString();
            }
            else
            {
                rowID = currentRowID;
                currentRowID = null;
            }
            // The status is read from the database rather than the grid, so a row another user has
            // already accepted is refused even if the grid is out of date.
            string stutes = bllWebTrust.GetAcceptStatus(rowID);
            if (stutes != "未受理")
            {
                MsgShow.MsgInfo("该数据不是未受理状态，不允许退回，请选择其他数据。", "系统消息");
                return;
            }

            FormReason frm = new FormReason();
            // A blank reason, including a cancelled dialog, stops the return without changing
            // anything.
            string back=frm.MyShowDialog();
            if (back.IsBlank()) return;

            // The grid is reloaded only on success, so the returned row shows its new state.
            bool result = bllWebTrust.Back(rowID, back);
            if (result)
                bindingData();
            else
                MsgShow.MsgError("退回失败。", "系统消息");
        }
        //审批
        private void btnAudit_Click(object sender, EventArgs e)
        {
            // Audit mode, which enforces the state, concurrency and numbering checks.
            showTrustInfo(false);
        }
        //查看
        private void btnView_Click(object sender, EventArgs e)
        {
            // View-only mode, which skips the state, concurrency and numbering checks.
            showTrustInfo(true);
        }

        private void showTrustInfo(bool isViewOnly)
        {
            showTrustInfoOneByOne(isViewOnly);
        }
        

        /// <summary>
        /// 以单个的方式展示在线委托详细内容
        /// </summary>
        /// <param name="isViewOnly"></param>
        private void showTrustInfoOneByOne(bool isViewOnly)
        {
            //检查控件是否填写完整
            if (this.dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行", "系统消息");
                return;
            }
            // Reads the keys the audit path needs from the single selected row. The grid has
            // MultiSelect off and full-row selection, so index 0 is the row the user clicked.
            string rowID = this.dgvData.SelectedRows[0].Cells["RowID"].Value.ToString();
            string zrCode = this.dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
            DateTime trustDate = this.dgvData.SelectedRows[0].Cells["委托日期"].Value.ObjectToDate();
            string trustNum = this.dgvData.SelectedRows[0].Cells["委托流水号"].Value.ToString();
            string projectGuid = this.dgvData.SelectedRows[0].Cells["ProjectGuid"].Value.ToString();
            showTrustInfoOneByOne(isViewOnly, rowID, zrCode, trustDate, trustNum, projectGuid);
        }

        /// <summary>
        /// Shared by the grid and scan paths. It checks the record's state and its project, claims
        /// the record for auditing, opens the trust form, then releases the claim and refreshes.
        /// currentRowID is always reset at the end.
        /// </summary>
        private void showTrustInfoOneByOne(bool isViewOnly,string rowID, string zrCode, DateTime trustDate, string trustNum, string projectGuid)
        {
            #region 检查工程

            // On the scan path currentRowID is set, so no grid selection is required.
            if (currentRowID.IsBlank() && this.dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行", "系统消息");
                return;
            }
            //1、判断状态是否正确；
            string acceptState = this.bllWebTrust.GetAcceptStatus(rowID);

            // Only 未受理 records can be audited. The message includes the actual state, for example
            // "该行已受理".
            if (!isViewOnly)
            {
                if (acceptState != "未受理")
                {
                    MsgShow.MsgInfo("该行" + acceptState + "，请选择其他行", "系统消息");
                    return;
                }
            }

            

            //2、工程是否存在内部项目表 只查台帐
            bool existsProject = this.bllWebTrust.ExistsProject(projectGuid, ZrApplicationMap.ApplicationData.FC1);
            // The web project must exist in the internal project table. If it does not, the user
            // can open the project editor; the check is repeated after OK, and the method aborts
            // if the project is still missing.
            if (!existsProject)
            {
                if (!MsgShow.MsgOK("当前委托方录入的工程不存在内部系统，必须先审核工程，是否继续？", "系统消息"))
                    return;

                ZrProjectManage.FormProjectEdit frmEdit = new ZrProjectManage.FormProjectEdit(projectGuid, rowID);
                if (frmEdit.ShowDialog() != DialogResult.OK) return;
                existsProject = this.bllWebTrust.ExistsProject(projectGuid, ZrApplicationMap.ApplicationData.FC1);
                if (!existsProject) return;
            }



            #endregion


            bool isCallWebApi = false;

            if (!isViewOnly)
            {
                #region 检查并发
                // Soft lock. A recorded audit start that is younger than the timeout, measured by
                // the server clock, blocks a second auditor. For example, with a timeout of 10
                // minutes the limit is 600 s: a start 300 s ago blocks and one 700 s ago is
                // treated as stale.
                DateTime? startAuditDateTime = bllWebTrust.GetStartAuditDateTime(rowID);
                if (startAuditDateTime != null)
                {
                    double seconds = BRARITOR.Runtime.SQLObbeVik.GetServerDateTime().Subtract(startAuditDateTime.Value).TotalSeconds;
                    if (seconds < ZrApplicationMap.ApplicationData.WebTrustStartAuditTimeout * 60)
                    {
                        MsgShow.MsgWarm("当前记录已有用户在审批.", "系统消息");
                        return;
                    }
                }
                #endregion

                #region 检查编号问题
                // When the code already has a trust date later than this record's, auto-numbering
                // would go backwards in date. The user chooses Yes for the web API path
                // (isCallWebApi true), No for automatic numbering, or Cancel to abort.
                DateTime maxTrustDate = BRARITOR.Sample.Helpers.Trust.GetMaxTrustDate(zrCode, true, ZrApplicationMap.ApplicationData.FC1);
                if (maxTrustDate.Date > trustDate.Date)
                {
                    //是否进入手动编号
                    string warm = @"请注意，当前所选数据（共同流水）项目的委托日期为：{0}，系统中已存在的最大委托日期为：{1}，是否转到手工编号进行委托审批？{2}{2}{2}{2} 点击是，则进入手工编号继续委托。{2}{2} 点击否，则进入自动编号继续委托。{2}{2} 点击取消，则取消当前操作。";
                    string message = string.Format(warm, trustDate.ToZrDate(), maxTrustDate.ToZrDate(), Environment.NewLine);
                    DialogResult r = MsgShow.MsgYesNoCancel(message, "系统消息");
                    if (r == DialogResult.Yes)
                    {
                        isCallWebApi = true;
                    }
                    else
                    if (r == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                #endregion


                //UpdateStartAuditDateTime

                bool isEmp = bllWebTrust.UpdateStartAuditDateTime(rowID, false);
                // The audit start time has just been recorded with the false flag. If that fails,
                // the form is not opened, so no unlocked edit can happen.
                if (!isEmp)
                {
                    MsgShow.MsgWarm("开始审批时间更新失败。", "系统消息");
                    return;
                }
            }

            // View-only opens in ViewOnly mode with isCallWebApi still false. Audit opens in Edit
            // mode, and isCallWebApi carries the numbering choice.
            ZrTrust.FormTrsut frmEd = new ZrTrust.FormTrsut(isCallWebApi, rowID, trustNum, zrCode, 1,isViewOnly ? ZrCHKFormBase.OperationTypeEnum.ViewOnly : ZrCHKFormBase.OperationTypeEnum.Edit);

             ZrSampleFlowCommon.FormPreview frmPreview = null;

            // Only audits get the extra return button and the attachment preview pane.
            if (!isViewOnly)
            {
                appendButton(frmEd);
                frmPreview= appendPreview(frmEd, trustNum);
            }

            // Modal. Only OK counts as success; closing through the added return button does not.
            bool success = frmEd.ShowDialog() == DialogResult.OK;

            if (!isViewOnly)
            {
                //放在此处是为了"保存并以其他样本审批"的目的；
                bllWebTrust.UpdateStartAuditDateTime(rowID, true);

                // The start time has just been cleared with the true flag whatever the result, so
                // other users are not blocked after this window closes. The grid is reloaded only
                // when the form returned OK.
                if (success)
                {
                    this.bindingData();
                }
            }

            currentRowID = null;
        }
        /// <summary>
        /// Adds a 退回 button to the trust form's toolbar, found by name and assumed to exist. A
        /// click first runs this form's return handler, which uses currentRowID or the same
        /// selected row, and then closes the trust form.
        /// </summary>
        private void appendButton(Form f)
        {
            ToolStrip toolStripOperate = f.Controls.Find("toolStripOperate", true)[0] as ToolStrip;

            ToolStripButton toolStripButton = new System.Windows.Forms.ToolStripButton();
            toolStripButton.Name = "btnBack";
            toolStripButton.Text = "退回";
            toolStripOperate.Items.Add(toolStripButton);
            toolStripButton.Click += (s, e) => this.btnBack.PerformClick();
            toolStripButton.Click += (s, e) => f.Close();
        }
        /// <summary>
        /// Returns null without touching the layout when no attachments download. Otherwise it
        /// opens the trust form's second split panel at half width and embeds a borderless,
        /// non-top-level preview form that fills it.
        /// </summary>
        private ZrSampleFlowCommon.FormPreview appendPreview(Form frm,string trustNum)
        {
            string[] files = this.downFiles(trustNum);
            if (!files.HasItem())
                return null;

            SplitContainer splitContainer2 = frm.Controls.Find("splitContainer2", true)[0] as SplitContainer;
            splitContainer2.Panel2Collapsed = false;
            splitContainer2.SplitterDistance = splitContainer2.Width / 2;
            splitContainer2.SplitterIncrement = 10;

            //Panel2.Controls下添加窗体
            ZrSampleFlowCommon.FormPreview FormPreview1 =null;
            if (files.HasItem())
            {
                FormPreview1 = new ZrSampleFlowCommon.FormPreview(files);
                FormPreview1.TopLevel = false;
                FormPreview1.FormBorderStyle = FormBorderStyle.None;
                
            }

            if (FormPreview1 != null)
            {
                // The host is maximised so each half of the split is wide enough for the form and
                // the preview.
                frm.WindowState = FormWindowState.Maximized;
                FormPreview1.Left = frm.Width + 1;
                FormPreview1.Top = frm.Top;
                FormPreview1.Width = frm.Width / 2;
                FormPreview1.Height = frm.Height;
                FormPreview1.Parent = splitContainer2.Panel2;
                FormPreview1.Dock = DockStyle.Fill;
                FormPreview1.Show();
            }
            return FormPreview1;
        }
        /// <summary>
        /// The 附件 cell holds a JSON array of relative paths; blank or "[]" means none. The chosen
        /// path is added to URL_WebObbeVik to form the download URL, and the file is saved under
        /// its own name in the report temp folder.
        /// </summary>
        private void btnViewFile_Click(object sender, EventArgs e)
        {
            //检查控件是否填写完整
            if (this.dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行", "系统消息");
                return;
            }
            //2、该登录记录中是否上传附件
            string strAttachment = this.dgvData.SelectedRows[0].Cells["附件"].Value.ToString();
            if (strAttachment.IsBlank( )|| strAttachment == "[]")
            {
                MsgShow.MsgInfo("没有上传附件。", "系统消息");
                return;
            }
           
            // Deserialising, for example ["/f/a.pdf"], gives one path. An empty or null result is
            // reported as missing or unparsable.
            string[] attachments = JsonConvert.DeserializeObject<string[]>(strAttachment);
            if (!attachments.HasItem())
            {
                MsgShow.MsgInfo("没有上传附件，或者附件地址解析错误。", "系统消息");
                return;
            }
            if (ZrApplicationMap.ApplicationData.URL_WebObbeVik.IsBlank())
            {
                MsgShow.MsgInfo("请先配置参数：检测业务软件web地址", "系统消息");
                return;
            }
            //3、让用户选择附件：

            FormSelectItem frm = new FormSelectItem(attachments, null);
            if (frm.ShowDialog() != DialogResult.OK) return;

            // FormSelectItem returns the chosen path through Tag after OK.
            string urlImg1 = frm.Tag.ToString();
            string file1 = Path.GetFileName(urlImg1);
            string ext = Path.GetExtension(file1).ToLower();
            string tempFile = Path.Combine(ZrApplicationMap.ApplicationData.ReportTempFolder, file1);
            //如果下载的文件已存，则提示用户。
            if (File.Exists(tempFile))
            {
                if (!MsgShow.MsgOK("附件已存在本地，是否重新下载？", "系统消息"))
                {
                    openFile(tempFile);
                    return;
                }
            }
            string url = ZrApplicationMap.ApplicationData.URL_WebObbeVik + urlImg1;

            string error = this.downFile(url, tempFile);
            if (error.IsBlank())//完成
            {
                openFile(tempFile);
            }
            else
            {
                MsgShow.MsgError(error, "系统消息");
            }

        }


        /// <summary>
        /// 下载附件到临时目录
        /// </summary>
        /// <param name="trustNum"></param>
        /// <returns></returns>
        private string[] downFiles(string trustNum)
        {
            if (ZrApplicationMap.ApplicationData.URL_WebObbeVik.IsBlank())
                return null;


            string[] attachments = null;

                string strAttachment = currentRowID.IsBlank() ? this.dgvData.SelectedRows[0].Cells["附件"].Value.ToString() : null;
            if (strAttachment.IsBlank() || strAttachment == "[]")
            {
                attachments = bllWebTrust.GetFiles(trustNum);
            }
            else
            {
                attachments = JsonConvert.DeserializeObject<string[]>(strAttachment);
            }
            if (!attachments.HasItem())
                return null;

            string[] tempFiles = new string[attachments.Length];
            string[] urlImgs = new string[attachments.Length];
            for (int i = 0; i < attachments.Length; i++)
            {
                urlImgs[i] = ZrApplicationMap.ApplicationData.URL_WebObbeVik + attachments[i];
                string file1 = Path.GetFileName(attachments[i]);
                string ext = Path.GetExtension(file1).ToLower();
                tempFiles[i] = Path.Combine(ZrApplicationMap.ApplicationData.ReportTempFolder, Guid.NewGuid().ToString() + ext);
                string happenException = downFile(urlImgs[i], tempFiles[i]);
                // A single failed download logs the error and returns null, so the preview pane is
                // skipped rather than showing a partial set.
                if (happenException.IsNotBlank())
                {
                    ZrLog4Net.File.WriteLine("在线委托审批下载附件出错：" + happenException);
                    return null;
                }
            }
            return tempFiles;
        }

        /// <summary>
        /// Returns the helper's error text; a blank result means the download succeeded.
        /// </summary>
        private string downFile(string url, string tempFile)
        {
            return ZrWebApi.Helper.DownloadHttpFile(url, tempFile);
        }

        /// <summary>
        /// PDFs open in the built-in viewer. Other types are passed to Process.Start, which opens
        /// them with the program associated with their extension.
        /// </summary>
        private void openFile(string file)
        {
            if (file.ToLower().EndsWith("pdf"))
            {
                new PdfPreview(file, ZrApplicationMap.ApplicationData.AppIcon, null);
            }
            else
            {
                Process.Start(file);
            }
        }

        /// <summary>
        /// Renders the trust book locally from the record's trust ID. Records without a trust ID
        /// are refused before a report is attempted.
        /// </summary>
        private void 本地委托书ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region 检查
            if (this.dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行", "系统消息");
                return;
            }

            string trustID = this.dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString();
            if (trustID.IsBlank())
            {
                MsgShow.MsgInfo("没有委托编号。", "系统消息");
                return;
            }
            #endregion
            string zrCode = this.dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
            string trustRowID = this.dgvData.SelectedRows[0].Cells["RowID"].Value.ToString();

            // The report instance is chosen by the row's ZrCode, and br.Result is the path of the
            // PDF that is previewed.
            BaseResult br = BRARITOR.Report.ReportFactory.CreataInstance(zrCode).CreateReportByTrustID(zrCode,"","","", trustID, SAMPLE_FILE_CLASSIFY, ZrApplicationMap.ApplicationData.FC1);
            if (br.Error.IsBlank())
                new PdfPreview(br.Result, ZrApplicationMap.ApplicationData.AppIcon, this.MdiParent);
            else
                MsgShow.MsgError(br.Error, "系统消息");
        }

       

        /// <summary>
        /// Same checks as the local trust book, but the report is generated through the web API.
        /// </summary>
        private void webapi委托书ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region 检查
            if (this.dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行", "系统消息");
                return;
            }

            string trustID = this.dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString();
            if (trustID.IsBlank())
            {
                MsgShow.MsgInfo("没有委托编号。", "系统消息");
                return;
            }
            #endregion
            getWebApi(SAMPLE_FILE_CLASSIFY, trustID);
        }

        /// <summary>
        /// The web inspection sheet is keyed by the 委托流水号 serial rather than the trust ID, so it
        /// also works for rows without a trust ID.
        /// </summary>
        private void 本地web送检单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region 检查
            if (this.dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行", "系统消息");
                return;
            }

            string webTrustSerialID = this.dgvData.SelectedRows[0].Cells["委托流水号"].Value.ToString();
            if (webTrustSerialID.IsBlank())
            {
                MsgShow.MsgInfo("没有委托流水号，请联系客服。", "系统消息");
                return;
            }


            #endregion

            string zrCode = this.dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
            string trustRowID = this.dgvData.SelectedRows[0].Cells["RowID"].Value.ToString();

            BaseResult br = BRARITOR.Report.ReportFactory.CreataInstance(zrCode).CreateReportByWebTrustSerialID(zrCode, SAMPLE_FILE_CLASSIFY_NO_TRSUST_ID,  webTrustSerialID,  ZrApplicationMap.ApplicationData.FC1);
            if (br.Error.IsBlank())
                new PdfPreview(br.Result, ZrApplicationMap.ApplicationData.AppIcon, this.MdiParent);
            else
                MsgShow.MsgError(br.Error, "系统消息");
        }

        /// <summary>
        /// Web API variant of the inspection sheet, keyed by the same serial number.
        /// </summary>
        private void webapiWeb送检单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region 检查
            if (this.dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行", "系统消息");
                return;
            }

            string webTrustSerialID = this.dgvData.SelectedRows[0].Cells["委托流水号"].Value.ToString();
            if (webTrustSerialID.IsBlank())
            {
                MsgShow.MsgInfo("没有委托流水号，请联系客服。", "系统消息");
                return;
            }
            #endregion
            getWebApi(SAMPLE_FILE_CLASSIFY_NO_TRSUST_ID, webTrustSerialID);
        }

        /// <summary>
        /// Available only on a CloudServer connection. trustKey is either a trust ID or a serial
        /// number, depending on the classify passed in.
        /// </summary>
        private void getWebApi(string classify,string trustKey)
        {
            if (BRARITOR.Runtime.DBConnInfo.DBConnClassify != BRARITOR.DB.DBConnClassify.CloudServer)
            {
                MsgShow.MsgWarm("当前连接方式不支持此操作。", "系统消息");
                return;
            }

            string zrCode = this.dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();

            SampleFile<Sample> sampleFile = default(SampleFile<Sample>);
            sampleFile.Sample = new Sample(
            this.dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString(),
            "", "", "", ZrApplicationMap.ApplicationData.FC1, trustKey);
            // The classify doubles as the report type name that the web API renders.
            sampleFile.ReportType = classify;   // RDLC表名



            Tuple<string,List<string>> result = new ZrWebApi.Sample().GetSampleFile(sampleFile);

            // A null result or an empty file list is reported as nothing generated before the
            // error text is examined.
            if (result == null||!result.Item2.HasItem())
            {
                MsgShow.MsgError("没有生成" + classify, "系统消息");
                return;
            }



            if (result.Item1.IsNotBlank())
            {
                MsgShow.MsgError(result.Item1, "系统消息");
                return;
            }

            // Every non-empty returned path opens in its own PDF preview.
            foreach (var file in result.Item2)
            {
                if (string.IsNullOrEmpty(file))
                {
                    continue;
                }
                new PdfPreview(file, ZrApplicationMap.ApplicationData.AppIcon, this.MdiParent);
            }
        }
        #endregion

        /// <summary>
        /// Toolbar shortcut to the local trust-book report, with the same checks.
        /// </summary>
        private void btnViewTrustBook_Click(object sender, EventArgs e)
        {
            本地委托书ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Toolbar shortcut to the local web inspection sheet.
        /// </summary>
        private void btnView1_Click(object sender, EventArgs e)
        {
            本地web送检单ToolStripMenuItem_Click(sender, e);
        }


        /// <summary>
        /// 选择工程！
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnProject_Click(object sender, EventArgs e)
        {
            // A RowID of 0 means no project was chosen. Otherwise the project's fields, including
            // the detection type, are copied into the filters.
            ZrProjectManage.Helper hlp = new ZrProjectManage.Helper();
            ZrProjectManage.T_SYS_Project model = hlp.SelectProjectModel();
            if (model.RowID == 0)
                return;

            this.txbEntrustOrg.Text = model.EntrustOrg;
            this.txbProjectCode.Text = model.ProjectCode;
            this.txbProjectName.Text = model.ProjectName;
            this.txbButtCompanyName.Text = model.ButtCompanyName;

            this.cmbDetectionType.Text = model.DetectionType;
        }


        /// <summary>
        /// 选择项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectCheckClass_Click(object sender, EventArgs e)
        {
            // The tree dialog reports its selection through an event before it closes. A null or
            // empty selection leaves the current codes and text unchanged.
            Dictionary<string, string> dict = null;
            FormTreeForUser frm = new FormTreeForUser(false, treeZrCodes, null);
            frm.GetSelectEvent += delegate(Dictionary<string, string> result)
            {
                dict = result;
            };

            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (dict == null) return;
                if (dict.Count == 0) return;
                LorvoVel.Helper.SelectedZRCodesShowSomeText(dict,currentZrCodes, txbCheckClass);
            }
        }

        /// <summary>
        /// Clears the tree codes as well as the panel text, since currentZrCodes is not a control
        /// and would otherwise keep filtering.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            currentZrCodes.Clear();
            AboutFormControls.InitControlsText(this.splitContainer1.Panel1);
        }

        /// <summary>
        /// Shows or hides the filter panel of splitContainer1.
        /// </summary>
        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            ZrUserFormBase.Helper.HideShowCKTree(sender, splitContainer1);
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Back-fills missing acceptance dates from the linked T_CK record's CreateDateTime,
            // matching on IsDel and FC. It only touches rows where AcceptDateTime is null and
            // reports the number of rows affected.
            string sql = "UPDATE a SET a.AcceptDateTime=b.CreateDateTime FROM T_CUS_CheckCommonInfo a INNER JOIN T_CK_CheckCommonInfo b ON a.RowID=b.CUSCheckCommonInfoRowID  AND a.IsDel=b.IsDel AND a.FC=b.FC WHERE a.AcceptDateTime IS NULL";
            int count =BRARITOR.Runtime.SQLObbeVik.ExecuteSql(sql);
            MsgShow.MsgInfo(string.Format("操作完成，更新数量：{0}.",count), "系统消息");
        }
        /// <summary>
        /// Audits a record found by scanning instead of the grid. currentRowID is set so the
        /// checks, attachment lookup and return button use this row; it is cleared again
        /// afterwards.
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            FormScan frm = new FormScan();
            if (frm.ShowDialog() != DialogResult.OK || frm.CUSRowInfo.NotHasRows()) return;
            currentRowID = frm.CUSRowInfo.Rows[0]["RowID"].ToString();
            string zrCode = frm.CUSRowInfo.Rows[0]["ZrCode"].ToString();
            DateTime trustDate = frm.CUSRowInfo.Rows[0]["TrustDate"].ObjectToDate();
            string trustNum = frm.CUSRowInfo.Rows[0]["TrustNum"].ToString();
            string projectGuid = frm.CUSRowInfo.Rows[0]["ProjectGuid"].ToString();
            showTrustInfoOneByOne(false, currentRowID, zrCode, trustDate, trustNum, projectGuid);
            currentRowID = null;

        }

        /// <summary>
        /// Releases designer components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer layout. cmbStatus offers an empty item for no filter; all date pickers start
        /// unchecked with a checkbox; the grid allows only single full-row selection, which the
        /// SelectedRows[0] reads depend on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWebTrust));
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbTrustPerson = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnSelectUser = new System.Windows.Forms.Button();
            this.dtpTrustDateEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpTrustDateBegin = new System.Windows.Forms.DateTimePicker();
            this.btnQuery = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnChangeShow = new System.Windows.Forms.ToolStripButton();
            this.btnView = new System.Windows.Forms.ToolStripButton();
            this.btnBack = new System.Windows.Forms.ToolStripButton();
            this.btnAudit = new System.Windows.Forms.ToolStripButton();
            this.btnViewFile = new System.Windows.Forms.ToolStripButton();
            this.btnViewTrustBook = new System.Windows.Forms.ToolStripButton();
            this.btnView1 = new System.Windows.Forms.ToolStripButton();
            this.btnPrintInspect = new System.Windows.Forms.ToolStripDropDownButton();
            this.本地委托书ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webapi委托书ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.本地web送检单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webapiWeb送检单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.txbTrustID = new System.Windows.Forms.TextBox();
            this.txtUserCode = new System.Windows.Forms.TextBox();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnClear = new System.Windows.Forms.Button();
            this.cmbDetectionType = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.dtpAcceptDateEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpAcceptDateBegin = new System.Windows.Forms.DateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.dtpCreateDateEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpCreateDateBegin = new System.Windows.Forms.DateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.txbComponentPosition = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txbButtCompanyName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnProject = new System.Windows.Forms.Button();
            this.txbProjectName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txbEntrustOrg = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbProjectCode = new System.Windows.Forms.TextBox();
            this.btnSelectCheckClass = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txbCheckClass = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnScan = new System.Windows.Forms.ToolStripButton();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "",
            "未受理",
            "已受理",
            "未通过"});
            this.cmbStatus.Location = new System.Drawing.Point(76, 104);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(155, 20);
            this.cmbStatus.TabIndex = 99;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(20, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 98;
            this.label4.Text = "确认状态";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbTrustPerson
            // 
            this.txbTrustPerson.Location = new System.Drawing.Point(76, 75);
            this.txbTrustPerson.Name = "txbTrustPerson";
            this.txbTrustPerson.Size = new System.Drawing.Size(155, 21);
            this.txbTrustPerson.TabIndex = 122;
            this.txbTrustPerson.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbTrustPerson_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 80);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 123;
            this.label10.Text = "委托人员";
            // 
            // btnSelectUser
            // 
            this.btnSelectUser.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSelectUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectUser.Location = new System.Drawing.Point(239, 74);
            this.btnSelectUser.Name = "btnSelectUser";
            this.btnSelectUser.Size = new System.Drawing.Size(34, 23);
            this.btnSelectUser.TabIndex = 118;
            this.btnSelectUser.Text = "选择";
            this.btnSelectUser.UseVisualStyleBackColor = true;
            this.btnSelectUser.Click += new System.EventHandler(this.btnSelectUser_Click);
            // 
            // dtpTrustDateEnd
            // 
            this.dtpTrustDateEnd.Checked = false;
            this.dtpTrustDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTrustDateEnd.Location = new System.Drawing.Point(184, 305);
            this.dtpTrustDateEnd.Name = "dtpTrustDateEnd";
            this.dtpTrustDateEnd.ShowCheckBox = true;
            this.dtpTrustDateEnd.Size = new System.Drawing.Size(98, 21);
            this.dtpTrustDateEnd.TabIndex = 107;
            // 
            // dtpTrustDateBegin
            // 
            this.dtpTrustDateBegin.Checked = false;
            this.dtpTrustDateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTrustDateBegin.Location = new System.Drawing.Point(76, 305);
            this.dtpTrustDateBegin.Name = "dtpTrustDateBegin";
            this.dtpTrustDateBegin.ShowCheckBox = true;
            this.dtpTrustDateBegin.Size = new System.Drawing.Size(100, 21);
            this.dtpTrustDateBegin.TabIndex = 108;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(72, 401);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 111;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 311);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 109;
            this.label9.Text = "委托日期";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(172, 310);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 110;
            this.label11.Text = "—";
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangeShow,
            this.btnView,
            this.btnBack,
            this.btnAudit,
            this.btnViewFile,
            this.btnViewTrustBook,
            this.btnView1,
            this.btnPrintInspect,
            this.toolStripDropDownButton1,
            this.btnScan});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(958, 31);
            this.toolStripOperate.TabIndex = 55;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Size = new System.Drawing.Size(44, 28);
            this.btnChangeShow.Text = "隐藏";
            this.btnChangeShow.Click += new System.EventHandler(this.btnChangeShow_Click);
            // 
            // btnView
            // 
            this.btnView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(44, 28);
            this.btnView.Text = "查看";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnBack
            // 
            this.btnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(44, 28);
            this.btnBack.Text = "退回";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnAudit
            // 
            this.btnAudit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAudit.Name = "btnAudit";
            this.btnAudit.Size = new System.Drawing.Size(44, 28);
            this.btnAudit.Text = "审批";
            this.btnAudit.Click += new System.EventHandler(this.btnAudit_Click);
            // 
            // btnViewFile
            // 
            this.btnViewFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnViewFile.Name = "btnViewFile";
            this.btnViewFile.Size = new System.Drawing.Size(76, 28);
            this.btnViewFile.Text = "查看附件";
            this.btnViewFile.Click += new System.EventHandler(this.btnViewFile_Click);
            // 
            // btnViewTrustBook
            // 
            this.btnViewTrustBook.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnViewTrustBook.Name = "btnViewTrustBook";
            this.btnViewTrustBook.Size = new System.Drawing.Size(92, 28);
            this.btnViewTrustBook.Text = "查看委托书";
            this.btnViewTrustBook.Click += new System.EventHandler(this.btnViewTrustBook_Click);
            // 
            // btnView1
            // 
            this.btnView1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnView1.Name = "btnView1";
            this.btnView1.Size = new System.Drawing.Size(116, 28);
            this.btnView1.Text = "查看web送检单";
            this.btnView1.Click += new System.EventHandler(this.btnView1_Click);
            // 
            // btnPrintInspect
            // 
            this.btnPrintInspect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.本地委托书ToolStripMenuItem,
            this.webapi委托书ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.本地web送检单ToolStripMenuItem,
            this.webapiWeb送检单ToolStripMenuItem});
            this.btnPrintInspect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintInspect.Name = "btnPrintInspect";
            this.btnPrintInspect.Size = new System.Drawing.Size(101, 28);
            this.btnPrintInspect.Text = "委托送检单";
            // 
            // 本地委托书ToolStripMenuItem
            // 
            this.本地委托书ToolStripMenuItem.Name = "本地委托书ToolStripMenuItem";
            this.本地委托书ToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.本地委托书ToolStripMenuItem.Text = "本地委托书";
            this.本地委托书ToolStripMenuItem.Click += new System.EventHandler(this.本地委托书ToolStripMenuItem_Click);
            // 
            // webapi委托书ToolStripMenuItem
            // 
            this.webapi委托书ToolStripMenuItem.Name = "webapi委托书ToolStripMenuItem";
            this.webapi委托书ToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.webapi委托书ToolStripMenuItem.Text = "webapi 委托书";
            this.webapi委托书ToolStripMenuItem.Click += new System.EventHandler(this.webapi委托书ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(201, 6);
            // 
            // 本地web送检单ToolStripMenuItem
            // 
            this.本地web送检单ToolStripMenuItem.Name = "本地web送检单ToolStripMenuItem";
            this.本地web送检单ToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.本地web送检单ToolStripMenuItem.Text = "本地web送检单";
            this.本地web送检单ToolStripMenuItem.Click += new System.EventHandler(this.本地web送检单ToolStripMenuItem_Click);
            // 
            // webapiWeb送检单ToolStripMenuItem
            // 
            this.webapiWeb送检单ToolStripMenuItem.Name = "webapiWeb送检单ToolStripMenuItem";
            this.webapiWeb送检单ToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.webapiWeb送检单ToolStripMenuItem.Text = "webapi web送检单";
            this.webapiWeb送检单ToolStripMenuItem.Click += new System.EventHandler(this.webapiWeb送检单ToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2});
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(53, 28);
            this.toolStripDropDownButton1.Text = "帮助";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItem2.Text = "更新受理日期";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 126;
            this.label1.Text = "委托编号";
            // 
            // txbTrustID
            // 
            this.txbTrustID.Location = new System.Drawing.Point(76, 46);
            this.txbTrustID.Name = "txbTrustID";
            this.txbTrustID.Size = new System.Drawing.Size(155, 21);
            this.txbTrustID.TabIndex = 125;
            // 
            // txtUserCode
            // 
            this.txtUserCode.Location = new System.Drawing.Point(180, 75);
            this.txtUserCode.Name = "txtUserCode";
            this.txtUserCode.Size = new System.Drawing.Size(28, 21);
            this.txtUserCode.TabIndex = 124;
            this.txtUserCode.Visible = false;
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("winFormPager1.BackgroundImage")));
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F);
            this.winFormPager1.Location = new System.Drawing.Point(0, 520);
            this.winFormPager1.Margin = new System.Windows.Forms.Padding(2);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(958, 27);
            this.winFormPager1.TabIndex = 57;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(0, 31);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(958, 489);
            this.dgvData.TabIndex = 58;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnClear);
            this.splitContainer1.Panel1.Controls.Add(this.cmbDetectionType);
            this.splitContainer1.Panel1.Controls.Add(this.label16);
            this.splitContainer1.Panel1.Controls.Add(this.dtpAcceptDateEnd);
            this.splitContainer1.Panel1.Controls.Add(this.dtpAcceptDateBegin);
            this.splitContainer1.Panel1.Controls.Add(this.label15);
            this.splitContainer1.Panel1.Controls.Add(this.dtpCreateDateEnd);
            this.splitContainer1.Panel1.Controls.Add(this.dtpCreateDateBegin);
            this.splitContainer1.Panel1.Controls.Add(this.label13);
            this.splitContainer1.Panel1.Controls.Add(this.txbComponentPosition);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.txbButtCompanyName);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.label12);
            this.splitContainer1.Panel1.Controls.Add(this.btnProject);
            this.splitContainer1.Panel1.Controls.Add(this.txbProjectName);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.txbEntrustOrg);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.txbProjectCode);
            this.splitContainer1.Panel1.Controls.Add(this.btnQuery);
            this.splitContainer1.Panel1.Controls.Add(this.dtpTrustDateEnd);
            this.splitContainer1.Panel1.Controls.Add(this.btnSelectCheckClass);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.dtpTrustDateBegin);
            this.splitContainer1.Panel1.Controls.Add(this.cmbStatus);
            this.splitContainer1.Panel1.Controls.Add(this.label9);
            this.splitContainer1.Panel1.Controls.Add(this.btnSelectUser);
            this.splitContainer1.Panel1.Controls.Add(this.txbCheckClass);
            this.splitContainer1.Panel1.Controls.Add(this.label10);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.txbTrustID);
            this.splitContainer1.Panel1.Controls.Add(this.txbTrustPerson);
            this.splitContainer1.Panel1.Controls.Add(this.txtUserCode);
            this.splitContainer1.Panel1.Controls.Add(this.label11);
            this.splitContainer1.Panel1.Controls.Add(this.label8);
            this.splitContainer1.Panel1.Controls.Add(this.label14);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvData);
            this.splitContainer1.Panel2.Controls.Add(this.winFormPager1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new System.Drawing.Size(1250, 547);
            this.splitContainer1.SplitterDistance = 288;
            this.splitContainer1.TabIndex = 59;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(153, 401);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 881;
            this.btnClear.Text = "清空条件";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // cmbDetectionType
            // 
            this.cmbDetectionType.FormattingEnabled = true;
            this.cmbDetectionType.Items.AddRange(new object[] {
            ""});
            this.cmbDetectionType.Location = new System.Drawing.Point(76, 249);
            this.cmbDetectionType.Name = "cmbDetectionType";
            this.cmbDetectionType.Size = new System.Drawing.Size(155, 20);
            this.cmbDetectionType.TabIndex = 880;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(20, 252);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 879;
            this.label16.Text = "检测类别";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpAcceptDateEnd
            // 
            this.dtpAcceptDateEnd.Checked = false;
            this.dtpAcceptDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAcceptDateEnd.Location = new System.Drawing.Point(184, 363);
            this.dtpAcceptDateEnd.Name = "dtpAcceptDateEnd";
            this.dtpAcceptDateEnd.ShowCheckBox = true;
            this.dtpAcceptDateEnd.Size = new System.Drawing.Size(98, 21);
            this.dtpAcceptDateEnd.TabIndex = 875;
            // 
            // dtpAcceptDateBegin
            // 
            this.dtpAcceptDateBegin.Checked = false;
            this.dtpAcceptDateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAcceptDateBegin.Location = new System.Drawing.Point(76, 363);
            this.dtpAcceptDateBegin.Name = "dtpAcceptDateBegin";
            this.dtpAcceptDateBegin.ShowCheckBox = true;
            this.dtpAcceptDateBegin.Size = new System.Drawing.Size(100, 21);
            this.dtpAcceptDateBegin.TabIndex = 876;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 368);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 877;
            this.label15.Text = "受理日期";
            // 
            // dtpCreateDateEnd
            // 
            this.dtpCreateDateEnd.Checked = false;
            this.dtpCreateDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpCreateDateEnd.Location = new System.Drawing.Point(184, 334);
            this.dtpCreateDateEnd.Name = "dtpCreateDateEnd";
            this.dtpCreateDateEnd.ShowCheckBox = true;
            this.dtpCreateDateEnd.Size = new System.Drawing.Size(98, 21);
            this.dtpCreateDateEnd.TabIndex = 871;
            // 
            // dtpCreateDateBegin
            // 
            this.dtpCreateDateBegin.Checked = false;
            this.dtpCreateDateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpCreateDateBegin.Location = new System.Drawing.Point(76, 334);
            this.dtpCreateDateBegin.Name = "dtpCreateDateBegin";
            this.dtpCreateDateBegin.ShowCheckBox = true;
            this.dtpCreateDateBegin.Size = new System.Drawing.Size(100, 21);
            this.dtpCreateDateBegin.TabIndex = 872;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(20, 338);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 873;
            this.label13.Text = "创建日期";
            // 
            // txbComponentPosition
            // 
            this.txbComponentPosition.Location = new System.Drawing.Point(76, 276);
            this.txbComponentPosition.Name = "txbComponentPosition";
            this.txbComponentPosition.Size = new System.Drawing.Size(155, 21);
            this.txbComponentPosition.TabIndex = 870;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(20, 279);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 869;
            this.label7.Text = "结构部位";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbButtCompanyName
            // 
            this.txbButtCompanyName.Location = new System.Drawing.Point(76, 220);
            this.txbButtCompanyName.Name = "txbButtCompanyName";
            this.txbButtCompanyName.Size = new System.Drawing.Size(155, 21);
            this.txbButtCompanyName.TabIndex = 868;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(20, 223);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 867;
            this.label3.Text = "对接单位";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(20, 165);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 866;
            this.label12.Text = "工程代码";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnProject
            // 
            this.btnProject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProject.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnProject.FlatAppearance.BorderSize = 0;
            this.btnProject.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnProject.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnProject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProject.Location = new System.Drawing.Point(239, 134);
            this.btnProject.Name = "btnProject";
            this.btnProject.Size = new System.Drawing.Size(34, 23);
            this.btnProject.TabIndex = 865;
            this.btnProject.Text = "选择";
            this.btnProject.UseVisualStyleBackColor = true;
            this.btnProject.Click += new System.EventHandler(this.btnProject_Click);
            // 
            // txbProjectName
            // 
            this.txbProjectName.Location = new System.Drawing.Point(76, 191);
            this.txbProjectName.Name = "txbProjectName";
            this.txbProjectName.Size = new System.Drawing.Size(155, 21);
            this.txbProjectName.TabIndex = 863;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(20, 194);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 862;
            this.label5.Text = "工程名称";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbEntrustOrg
            // 
            this.txbEntrustOrg.Location = new System.Drawing.Point(76, 133);
            this.txbEntrustOrg.Name = "txbEntrustOrg";
            this.txbEntrustOrg.Size = new System.Drawing.Size(155, 21);
            this.txbEntrustOrg.TabIndex = 861;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(20, 138);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 860;
            this.label2.Text = "委托单位";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbProjectCode
            // 
            this.txbProjectCode.Location = new System.Drawing.Point(76, 162);
            this.txbProjectCode.Name = "txbProjectCode";
            this.txbProjectCode.Size = new System.Drawing.Size(155, 21);
            this.txbProjectCode.TabIndex = 864;
            // 
            // btnSelectCheckClass
            // 
            this.btnSelectCheckClass.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSelectCheckClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectCheckClass.Location = new System.Drawing.Point(239, 15);
            this.btnSelectCheckClass.Name = "btnSelectCheckClass";
            this.btnSelectCheckClass.Size = new System.Drawing.Size(34, 23);
            this.btnSelectCheckClass.TabIndex = 129;
            this.btnSelectCheckClass.Text = "选择";
            this.btnSelectCheckClass.UseVisualStyleBackColor = true;
            this.btnSelectCheckClass.Click += new System.EventHandler(this.btnSelectCheckClass_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 128;
            this.label6.Text = "检测项目";
            // 
            // txbCheckClass
            // 
            this.txbCheckClass.Location = new System.Drawing.Point(76, 17);
            this.txbCheckClass.Name = "txbCheckClass";
            this.txbCheckClass.ReadOnly = true;
            this.txbCheckClass.Size = new System.Drawing.Size(155, 21);
            this.txbCheckClass.TabIndex = 127;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(172, 340);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 874;
            this.label8.Text = "—";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(172, 368);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 12);
            this.label14.TabIndex = 878;
            this.label14.Text = "—";
            // 
            // btnScan
            // 
            this.btnScan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(76, 28);
            this.btnScan.Text = "扫描审批";
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // FormWebTrust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1250, 547);
            this.Controls.Add(this.splitContainer1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormWebTrust";
            this.Text = "在线委托审批";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

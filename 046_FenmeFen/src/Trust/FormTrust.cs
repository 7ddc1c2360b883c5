/*
 * Shows a paged grid of sample and trust records and opens the dialogs that view, edit, confirm,
 * upload for or re-enter the selected record. The constructor defers all grid and query setup to
 * the first Shown event, which builds the custom-condition helper and grid helpers and then calls
 * Init. Init fills the department list, loads the codes for the tree selector, builds the custom
 * conditions through loadWhere and runs the first query through bindingData. Each query goes from
 * getWhere, which rebuilds the shared where builder from the left-panel filters, through
 * GetPageInfo to the pager, whose page data becomes the grid's DataSource. Toolbar handlers read
 * cells by column header name, so the query must return columns with those names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Base.ZrLog;
using BRARITOR.Model;
using static BRARITOR.Model.Sample;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrCHKFormBase;
using LorvoVel;
using ZrControl;
using ZrDbComponent;
using ZrLog;
using ZrLog4Net;
using ZrProjectManage;
using ZrResources;
using ZrSampleFlowCommon;
using ObbeVik.SampleFlowingReport;
using ZrTrust;
using ZrUserFormBase;
using Helper = ZrUserFormBase.Helper;

namespace FenmeFen.Trust
{
    /// <summary>
    /// 台账 - 样品信息
    /// 函数列表 ： 
    ///             
    ///             bindingData                 --以ZrCode为前提查询数据
    ///            
    ///             
    ///             getSampleIDAndZrCode        --获取选中行的SampleID和ZrCode
    ///             
    ///             btnSearch_Click             --查询按钮
    ///             btnChangeShow_Click         --显示隐藏按钮
    ///             btnAddSameInspect_Click     --同送检增加
    ///             btnAddSameTrust_Click       --同委托增加
    ///             getSampleKeyInfo            --获取同委托或同送检增加SampleKeyinfo
    ///             btnCheckLog_Click           --检测日志 按钮
    ///             btnConfirm_Click            --委托书签字
    ///             btnConfirmView_Click        --委托书确认
    ///             btnQuery_Click              --点击查询
    ///             btnClear_Click              --点击清空条件
    ///         
    ///             loadWhere                   --加载查询条件配置
    ///                 
    ///             chkCustomWhere_CheckedChanged   --自定义条件选择事件
    ///             
    ///             btnSelectCheckClass_Click       --选择检测类型
    ///             btnUploadTrust_Click            --委托书附件上传
    ///             btnModifyManualCode_Click       --修改手工编号
    /// </summary>
    public partial class FormTrust : FormListBase, IQueryPaging
    {
        /// <summary>
        /// Started in the constructor and stopped at the end of Init, so the logged time covers
        /// construction, the wait for Shown and the first data load.
        /// </summary>
        private Stopwatch _watch;
        /// <summary>
        /// Created once, with the query-type name taken from the enum member's ToString, and used
        /// for departments, visible codes, paging and manual-code checks.
        /// </summary>
        private readonly BllQueryTrust bllQueryTrust;
        /// <summary>
        /// Rebuilt by loadWhere whenever the selected codes change, and passed to GetPageInfo
        /// together with chkCustomWhere.Checked.
        /// </summary>
        private UserQueryWhere userQueryWhere;//自定义条件
        /// <summary>
        /// Assigned only in the Shown handler; loadWhere and the FormClosed handler both
        /// dereference it, and they are reached only after Init runs from that handler.
        /// </summary>
        private UserQueryWhereHelper userQueryWhereHelper;
        /// <summary>
        /// Codes picked in btnSelectCheckClass_Click and emptied by btnClear_Click; the same list
        /// drives both the custom conditions and the page query.
        /// </summary>
        private List<string> currentZrCodes = new List<string>();
        private List<UserQueryWhereControlInfo> userQueryWherePrivate = new List<UserQueryWhereControlInfo>();
        /// <summary>
        /// Computed once in Init and handed to the tree dialog in btnSelectCheckClass_Click as the
        /// set of codes to offer.
        /// </summary>
        private List<string> treeZrCodes;
        /// <summary>
        /// True selects LikeOperator.Llike for the project name in getWhere, false selects
        /// LikeEqual; btnSelectProject_Click sets it false, and any later typing sets it back to
        /// true.
        /// </summary>
        private bool whereIsLikeProject = true;
        private bool whereIsLikeEntrustOrg = true;
        /// <summary>
        /// Shared between getWhere, which clears and refills it, and GetPageInfo, which passes its
        /// text on.
        /// </summary>
        private StringBuilder where = new StringBuilder();

        /// <summary>
        /// Only starts the timer, styles the form and creates the query object here; everything
        /// touching the grid or the query helpers waits for Shown.
        /// </summary>
        public FormTrust()
        {
            InitializeComponent();
            _watch = new Stopwatch();
            _watch.Start();
            this.InitFormStyle(true);

            bllQueryTrust = new BllQueryTrust(((QueryTypeEnum)QueryTypeEnum.委托台账).ToString());
            // Runs on the first Shown event; Init is called last so that userQueryWhereHelper
            // already exists when loadWhere uses it.
            this.Shown += (s, e) =>
            {

                userQueryWhereHelper = new UserQueryWhereHelper(this.GetType().FullName, QueryTypeEnum.委托台账
                    , ApplicationData.MSLView);

                Helper.BingDataGridViewColumnsSort(btnColumnsSort, dgvData);//绑定数据列排序按钮

                //dgvData是DataSoure之前调用该方法，增加右键菜单
                Helper.DGV_AddContextMenuStrip(dgvData);

                // An ordering-info object is created and bound to header clicks here, and again in
                // Init.
                DataGridViewOrderColumnInfo = new DataGridViewOrderColumn();
                Helper.DGV_BindingColumnHeaderMouseClick(dgvData, this.DataGridViewOrderColumnInfo);

                Helper.DGV_LoadSaveColumnWidth(dgvData);

                Helper.BindingExportEvent(this, btnExport, dgvData, this.Text);

                Init();

            };
        }

        /// <summary>
        /// Sets toolbar visibility from application flags, fills the department list, wires grid
        /// and pager events, and then loads the conditions and runs the first query in that order.
        /// </summary>
        public override void Init()
        {
            btnAddSameTrust.Visible = ApplicationData.IsUsingAddGroupAtTrustInput;
            btnAddSameInspect.Visible = ApplicationData.IsUsingInspectID;
            btnAddSameInspectReportID.Visible = ApplicationData.IsUsingInspectID;

            // "全部" goes in first; getWhere treats it, like empty text, as no department filter.
            cmbCheckDepartment.Items.Add("全部");

            var item = bllQueryTrust.GetCheckDeparment(ApplicationData.FC1);
            // A null or empty department list leaves "全部" as the only choice.
            if (item != null && item.Count > 0)
            {
                cmbCheckDepartment.Items.AddRange(item.ToArray());
            }

            treeZrCodes = LorvoVel.Extend.GetZrCodeList(bllQueryTrust.GetNeedShowZrCodes(ApplicationData.FC1), ApplicationData.CurrentUserCode, "台帐", ApplicationData.FC1);

            // Page changes only fetch another page from the pager; they do not call getWhere, so
            // edited filters take effect only after 查询.
            winFormPager1.PageIndexChanged += winFormPager1_PageIndexChanged;

            // Overrides the designer's ReadOnly = true; the confirm handlers read the "选择"
            // checkbox column added in bindingData through EditedFormattedValue.
            dgvData.ReadOnly = false;
            dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            this.SetDataGridViewBinding(dgvData);

            // On close, the custom-condition controls created in groupCustomWhere are handed back
            // to the helper for removal.
            this.FormClosed += (s, e) =>
            {

                userQueryWhereHelper.RemoveControl(this.groupCustomWhere);

            };

            Helper.DGV_BindingCellFormattingForDate(dgvData);
            // Rewrites the "数据来源" column from its stored integer to the
            // CheckCommonInfoDataSourceEnum member name; an integer with no matching member is
            // shown as the number itself, as enum ToString does. Null or blank cells are left
            // unchanged.
            dgvData.CellFormatting += (s1, e1) =>
            {
                if (e1.Value == null || e1.Value.ToString().IsBlank()) return;

                if (dgvData.Columns[e1.ColumnIndex].Name == "数据来源")
                {
                    e1.Value = e1.Value = ((CheckCommonInfoDataSourceEnum)e1.Value.ObjectToInt()).ToString();
                }

            };
            DataGridViewOrderColumnInfo = new DataGridViewOrderColumn();
            Helper.DGV_BindingColumnHeaderMouseClick(dgvData, this.DataGridViewOrderColumnInfo);

            btnAddSameInspect.Visible = ApplicationData.IsUsingInspectID;

            // Must come before bindingData, because GetPageInfo passes userQueryWhere, which
            // loadWhere builds.
            loadWhere();

            bindingData();

            // Typing in either box switches that filter back to partial matching, undoing an exact
            // match set by btnSelectProject_Click.
            txbProjectName.TextChanged += (s, e) => whereIsLikeProject = true;
            txbEntrustOrg.TextChanged += (s, e) => whereIsLikeEntrustOrg = true;

            ZrLogFactory.SaveOperationLog(LogTypeEnum.任务模块, this.GetType().FullName + "初始打开耗时：" + _watch.ElapsedMilliseconds, ApplicationData.FC1);
            _watch.Stop();
        }

        /// <summary>
        /// Shows the requested page of the query the pager was last initialised with.
        /// </summary>
        private void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            var data = winFormPager1.GetPageData();
            dgvData.DataSource = data;
        }

        /// <summary>
        /// 以ZrCode为前提查询数据
        /// </summary>
        private void bindingData()
        {
            var pageInfo = GetPageInfo();

            winFormPager1.Initial(pageInfo);
            var source = winFormPager1.GetPageData();

            this.dgvData.DataSource = source;

            //增加DataGridView中. 委托台账 增加删除的主键
            Helper.DGV_HideColumn(this.dgvData, "zrcode");

            // The 30-wide "选择" checkbox column is added after each rebinding; btnConfirm_Click and
            // btnConfirmView_Click read it to collect several rows.
            Helper.DGV_AddColumnSelect(this.dgvData, 30);
        }

        /// <summary>
        /// Called by bindingData; getWhere runs first so the where text always matches the current
        /// filter controls.
        /// </summary>
        public PageInfo GetPageInfo()
        {
            getWhere();
            return bllQueryTrust.GetPageInfo(this.currentZrCodes, this.where.ToString(), userQueryWhere, chkCustomWhere.Checked, ApplicationData.FC1);

        }

        /// <summary>
        /// Clears the where builder and appends one clause per filled filter. Sample and trust IDs
        /// use left-anchored like; the trust date uses the two checkbox pickers, which start
        /// unchecked.
        /// </summary>
        private void getWhere()
        {
            this.where.Clear();
            this.where.AppendSqlWhereLike(txbSampleID, "T_CK_CheckCommonInfo", LikeOperator.Llike);
            this.where.AppendSqlWhereLike(txbTrustID, "T_CK_CheckCommonInfo", LikeOperator.Llike);

            this.where.AppendSqlWhereDate(this.dtp委托From, this.dtp委托To, "T_CK_CheckCommonInfo", "TrustDate");

            // Project name and trust department are matched partially unless a project was picked
            // from the project dialog, which switches both to LikeEqual.
            this.where.AppendSqlWhereLike(txbProjectName, "T_CK_CheckCommonInfo", "ProjectName", whereIsLikeProject ? LikeOperator.Llike : LikeOperator.LikeEqual);
            this.where.AppendSqlWhereLike(txbEntrustOrg, "T_CK_CheckCommonInfo", "TrustDepartmentName", whereIsLikeEntrustOrg ? LikeOperator.Llike : LikeOperator.LikeEqual);

            // "已确认" adds isConfirm='1', "待确认" adds isConfirm is null, and the blank first item
            // adds nothing.
            if (this.cmbStatus.Text == "已确认")
            {
                this.where.Append(" and T_CK_TrustConfirm.isConfirm='1'");
            }
            else if (this.cmbStatus.Text == "待确认")
            {
                this.where.Append(" and T_CK_TrustConfirm.isConfirm  is null ");
            }
            if (this.cmbCheckDepartment.Text != "" && this.cmbCheckDepartment.Text != "全部")
            {
                // Single quotes in the department name are doubled before it is placed in the SQL
                // text, e.g. A'B becomes A''B.
                this.where.AppendFormat(" and T_CK_CheckCommonInfo.CheckDepartment = '{0}' ", cmbCheckDepartment.Text.Replace("'", "''"));
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行", "系统消息");
                return;
            }

            var stepName = dgvData.SelectedRows[0].Cells["当前阶段"].Value.ToString();

            // Report-stage samples are blocked only when the application setting forbids modifying
            // at report step.
            if (!ApplicationData.IsAllowReportStepModify)
            {
                if (BRARITOR.Sample.Extend.Extend.StepIsReport(stepName))
                {
                    MsgShow.MsgWarm("该样品已经到报告阶段无法修改，请点击退回再修改！", "系统消息");
                    return;
                }
            }

            var sampleID = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
            var reportID = dgvData.SelectedRows[0].Cells["报告编号"].Value.ToString();
            var currentDay = dgvData.SelectedRows[0].Cells["当前天数"].Value.ToString();
            var zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();

            var dataSourceCode = dgvData.SelectedRows[0].Cells["当前阶段"].Value.ToString();

            var trustGuid = BRARITOR.Sample.Extend.Extend.GetTrustGuidBySampleID(sampleID, zrCode, ApplicationData.FC1);

            var reason = string.Empty;
            // Rows in "暂存" get a fixed reason without prompting; any other stage must supply one
            // through FormReason, and an empty reason stops the edit.
            if (dataSourceCode == "暂存")
            {
                reason = "暂存修改";
            }
            else
            {
                var fr = new FormReason();
                reason = fr.MyShowDialog();
            }

            if (!string.IsNullOrEmpty(reason))
            {
                var sampleGuid = BRARITOR.Sample.Extend.Extend.GetSampleGuid(sampleID, zrCode, ApplicationData.FC1);
                var fc = new FormTrsut(sampleID, reportID, zrCode, OperationTypeEnum.修改, currentDay, stepName, sampleGuid, trustGuid);
                fc.ModifyReason = reason;
                fc.ShowDialog();
            }
        }

        /// <summary>
        /// 查看
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行", "系统消息");
                return;
            }

            var sampleID = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
            var reportID = dgvData.SelectedRows[0].Cells["报告编号"].Value.ToString();
            var currentDay = dgvData.SelectedRows[0].Cells["当前天数"].Value.ToString();
            var dataSourceCode = dgvData.SelectedRows[0].Cells["当前阶段"].Value.ToString();
            var zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();

            var sampleGuid = BRARITOR.Sample.Extend.Extend.GetSampleGuid(sampleID, zrCode, ApplicationData.FC1);
            var trustGuid = BRARITOR.Sample.Extend.Extend.GetTrustGuidBySampleID(sampleID, zrCode, ApplicationData.FC1);

            var fc = new FormTrsut(sampleID, reportID, zrCode, OperationTypeEnum.查看, currentDay, dataSourceCode, sampleGuid, trustGuid);
            fc.ShowDialog();
        }

        /// <summary>
        /// 获取选中行的SampleID和ZrCode,主要是对于绑定为其他位置做兼容（CompZrprint）
        /// </summary>
        /// <returns></returns>
        public Tuple<string, string> getSampleIDAndZrCode()
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行", "系统消息");
                return null;
            }

            var sampleID = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
            var zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();

            return new Tuple<string, string>(sampleID, zrCode);
        }

        /// <summary>
        /// 查询按钮
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            bindingData();
        }

        /// <summary>
        /// 显示隐藏按钮
        /// </summary>
        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            this.splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
            btnChangeShow.Text = btnChangeShow.Text == "显示" ? "隐藏" : "显示";
        }

        /// <summary>
        /// 同送检增加
        /// </summary>
        private void btnAddSameInspect_Click(object sender, EventArgs e)
        {
            addSameInspect(false);
        }

        /// <summary>
        /// 同委托增加按钮
        /// </summary>
        private void btnAddSameTrust_Click(object sender, EventArgs e)
        {
            var sampleKeyInfo = getSampleKeyInfo();
            if (sampleKeyInfo == null) return;

            ZrLog4Net.File.WriteLine($"委托录入操作:委托台帐 同委托增加：{Newtonsoft.Json.JsonConvert.SerializeObject(sampleKeyInfo)}");

            var trustGuid = BRARITOR.Sample.Extend.Extend.GetTrustGuidBySampleID(sampleKeyInfo.SampleID, sampleKeyInfo.ZRCode, ZrApplicationMap.ApplicationData.FC1);
            var frm = new FormTrsut(sampleKeyInfo, trustGuid);
            frm.AddSameTrust();

            frm.MdiParent = this.MdiParent;

            frm.Show();
        }

        /// <summary>
        /// 获取同委托或同送检增加SampleKeyinfo
        /// </summary>
        private SampleKeyInfo getSampleKeyInfo()
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgWarm("请选择要查看的行", "系统消息");
                return null;
            }

            var sampleKeyinfo = BRARITOR.Sample.Extend.Extend.GetSampleKeyInfo(dgvData.SelectedRows[0], false, ZrApplicationMap.ApplicationData.FC1);

            if (sampleKeyinfo == null)
            {
                MsgShow.MsgWarm("未能正确返回 ZR.Model.SampleKeyInfo 对象，请联系管理员。", "系统消息");
                return null;
            }

            if (sampleKeyinfo.TrustID.IsBlank())
            {
                MsgShow.MsgWarm("未生成编号的委托不能进行同委托。", "系统消息");
                return null;
            }

            if (BRARITOR.Sample.Extend.Extend.SampleIsOnReportByTrustID(sampleKeyinfo.TrustID, sampleKeyinfo.ZRCode, ZrApplicationMap.ApplicationData.FC1))
            {
                MsgShow.MsgWarm("当前委托下已有样品到达报告阶段，不允许再进行同委托。", "系统消息");
                return null;
            }

            // The original report ID is looked up from the sample ID and attached, so the new
            // entry carries it.
            var originalReportID = BRARITOR.Sample.Extend.Extend.SampleID2OriginalReportID(sampleKeyinfo.SampleID, sampleKeyinfo.ZRCode, ZrApplicationMap.ApplicationData.FC1);
            sampleKeyinfo.OriginalReportID = originalReportID;

            return sampleKeyinfo;
        }

        /// <summary>
        /// 检测日志 按钮
        /// </summary>
        private void btnCheckLog_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows == null || dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgError("请选择要查看的行。", "系统消息");

                return;
            }

            var sampleID = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
            var zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();

            ZrLogFactory.ShowCheckLog(sampleID, zrCode);

        }

        /// <summary>
        /// 委托书签字
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows == null || dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要确认的行。", "系统消息");
                return;
            }
            ItemConfirm info = new ItemConfirm();
            List<ItemConfirm> infoList = new List<ItemConfirm>();

            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    info = new ItemConfirm();
                    var isConfirm = dgvData.Rows[i].Cells["委托确认"].Value.ToString();

                    if (isConfirm == "已确认")
                    {
                        MsgShow.MsgInfo("已确认委托,不能重复确认！", "系统消息");
                        return;
                    }

                    var currentDay = dgvData.Rows[i].Cells["当前天数"].Value.ToString();
                    var stepName = dgvData.Rows[i].Cells["当前阶段"].Value.ToString();
                    var passDay = dgvData.Rows[i].Cells["经历天数"].Value.ToString();

                    // "收样确认" rows always pass; other rows must be at "试验" with passDay starting
                    // with currentDay. E.g. currentDay "7" with passDay "7" passes, while passDay
                    // "28" gives IndexOf -1 and is rejected.
                    if (stepName == "收样确认")
                    {
                        //不做处理
                    }
                    else if (passDay.IndexOf(currentDay) != 0 || stepName != "试验")
                    {
                        MsgShow.MsgInfo("正在试验或试验完成的委托无需确认！", "系统消息");
                        return;
                    }

                    info.SampleID = dgvData.Rows[i].Cells["样品编号"].Value.ToString();
                    info.ZrCode = dgvData.Rows[i].Cells["ZrCode"].Value.ToString();
                    info.TrustID = dgvData.Rows[i].Cells["委托编号"].Value.ToString();
                    info.Day = dgvData.Rows[i].Cells["当前天数"].Value.ToString();
                    infoList.Add(info);
                }
            }
            // No row was checked, so the first selected row goes through the same confirmed and
            // step checks.
            if (infoList.Count == 0)
            {
                var isConfirm = dgvData.SelectedRows[0].Cells["委托确认"].Value.ToString();

                if (isConfirm == "已确认")
                {
                    MsgShow.MsgInfo("已确认委托,不能重复确认！", "系统消息");
                    return;
                }

                var currentDay = dgvData.SelectedRows[0].Cells["当前天数"].Value.ToString();
                var stepName = dgvData.SelectedRows[0].Cells["当前阶段"].Value.ToString();
                var passDay = dgvData.SelectedRows[0].Cells["经历天数"].Value.ToString();

                if (stepName == "收样确认")
                {
                    //不做处理
                }
                else if (passDay.IndexOf(currentDay) != 0 || stepName != "试验")
                {
                    MsgShow.MsgInfo("正在试验或试验完成的委托无需确认！", "系统消息");
                    return;
                }

                info = new ItemConfirm();
                info.SampleID = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
                info.ZrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
                info.TrustID = dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString();
                infoList.Add(info);
            }

            // The dialog runs in "Confirm" mode, and the grid is requeried only when it returns
            // OK, so the new status shows.
            FormConfirm f = new FormConfirm(infoList, "Confirm");

            if (f.ShowDialog() == DialogResult.OK)
            {
                bindingData();
            }
        }

        /// <summary>
        /// 委托书确认
        /// </summary>
        private void btnConfirmView_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows == null || dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgError("请选择要查看的行。", "系统消息");
                return;
            }

            ItemConfirm info = new ItemConfirm();
            List<ItemConfirm> infoList = new List<ItemConfirm>();

            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    info = new ItemConfirm();

                    var isConfirm = dgvData.Rows[i].Cells["委托确认"].Value.ToString();
                    if (isConfirm == "待确认")
                    {
                        MsgShow.MsgInfo("该委托待确认，无法查看委托确认信息！", "系统消息");
                        return;
                    }

                    info.SampleID = dgvData.Rows[i].Cells["样品编号"].Value.ToString();
                    info.ZrCode = dgvData.Rows[i].Cells["ZrCode"].Value.ToString();
                    info.TrustID = dgvData.Rows[i].Cells["委托编号"].Value.ToString();
                    infoList.Add(info);
                }
            }

            if (infoList.Count == 0 && dgvData.Rows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要确认的行", "系统消息");
                return;
            }
            else
            {
                if (infoList.Count == 0)
                {
                    var isConfirm = dgvData.SelectedRows[0].Cells["委托确认"].Value.ToString();
                    if (isConfirm == "待确认")
                    {
                        MsgShow.MsgInfo("该委托待确认，无法查看委托确认信息！", "系统消息");
                        return;
                    }

                    info = new ItemConfirm();

                    info.SampleID = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
                    info.ZrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
                    info.TrustID = dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString();
                    infoList.Add(info);
                }
                FormConfirm frm = new FormConfirm(infoList, "View");

                frm.Show();
            }
        }

        /// <summary>
        /// 点击查询
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            bindingData();
        }

        /// <summary>
        /// 点击清空条件
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            currentZrCodes.Clear();
            AboutFormControls.InitControlsText(this.splitContainer1.Panel1);
            loadWhere();
        }

        /// <summary>
        /// 加载查询条件配置
        /// </summary>
        private void loadWhere()
        {
            userQueryWhere = userQueryWhereHelper.GetUserQueryWhere(currentZrCodes, groupCustomWhere, ApplicationData.FC1);
            this.groupCustomWhere.AutoSize = true;
            groupCustomWhere.Visible = false;
            this.chkCustomWhere_CheckedChanged(null, null);
        }

        /// <summary>
        /// 自定义条件选择事件
        /// </summary>
        private void chkCustomWhere_CheckedChanged(object sender, EventArgs e)
        {
            groupCustomWhere.Visible = chkCustomWhere.Checked;
            var top = groupCustomWhere.Visible ? this.groupCustomWhere.Top + this.groupCustomWhere.Height : this.groupCustomWhere.Top + 20;
            this.btnQuery.Top = top + 10;
            this.btnClear.Top = this.btnQuery.Top;
        }

        /// <summary>
        /// 选择检测类型
        /// </summary>
        private void btnSelectCheckClass_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> dict = null;
            FormTreeForUser frm = new FormTreeForUser(true, treeZrCodes, null);

            frm.GetSelectEvent += delegate (Dictionary<string, string> result)
            {
                dict = result;
            };
            if (frm.ShowDialog() == DialogResult.OK && dict != null)
            {
                if (dict.Count == 0) return;
                LorvoVel.Helper.SelectedZRCodesShowSomeText(dict, currentZrCodes, txbCheckClass);
                this.loadWhere();
            }
        }

        /// <summary>
        /// 委托书附件上传
        /// </summary>
        private void btnUploadTrust_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows == null || dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgError("请选择要操作的行。", "系统消息");
                return;
            }

            var sampleID = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
            var zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();

            if (BRARITOR.Sample.Extend.Extend.IsUploadTrust(zrCode, ApplicationData.FC1))
            {
                var fc = new FormUploadTrust(sampleID, zrCode, false);
                fc.ShowDialog();
                return;
            }
            BRARITOR.Base.CommonFunctions.MsgShow.MsgInfo("该项目未开启委托书附件上传功能", "系统消息");
            return;
        }

        /// <summary>
        /// 修改手工编号
        /// </summary>
        private void btnModifyManualCode_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows == null || dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgError("请选择要操作的行。", "系统消息");
                return;
            }

            ModifyManualCodeInfo info = new ModifyManualCodeInfo
            {
                SampleID = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString(),
                TrustID = dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString(),
                ReportID = dgvData.SelectedRows[0].Cells["报告编号"].Value.ToString(),
                ZrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString()
            };

            if (!bllQueryTrust.IsManualCode(info, ApplicationData.FC1))
            {
                MsgShow.MsgError("请选择属于手工编号的样品信息。", "系统消息");
                return;
            }

            FormModifyManualCode frm = new FormModifyManualCode(info, ApplicationData.FC1);
            if (frm.ShowDialog() == DialogResult.OK) this.bindingData();
        }

        /// <summary>
        /// Bound to the grid's DoubleClick in the designer; behaves as 查看.
        /// </summary>
        private void dgvData_Click(object sender, EventArgs e)
        {
            btnView_Click(null, null);
        }

        private void btnAddSameInspectReportID_Click(object sender, EventArgs e)
        {
            addSameInspect(true);
        }

        /// <summary>
        /// Requires a "送检编号" column and a non-blank value in the current row, then the same checks
        /// as getSampleKeyInfo. The inspect ID comes from CurrentRow, while the key info and task
        /// ID come from SelectedRows[0].
        /// </summary>
        private void addSameInspect(bool isSameReportID)
        {
            //需配置查询表头：xlmAdd_示例 to 送检编号
            if (!dgvData.Columns.Contains("送检编号"))
            {
                MsgShow.MsgError("请先配置查询列：送检编号。", "系统消息");
                return;
            }

            if (dgvData.CurrentRow == null)
            {
                MsgShow.MsgWarm("请选择要查看的行", "系统消息");
                return;
            }
            var inspectID = dgvData.CurrentRow.Cells["送检编号"].Value.ToString();
            if (inspectID.IsBlank())
            {
                MsgShow.MsgError("没有送检编号。", "系统消息");
                return;
            }

            var sampleKeyinfo = getSampleKeyInfo();
            if (sampleKeyinfo == null) return;

            ZrLog4Net.File.WriteLine($"委托录入操作:委托台帐 同送检{(isSameReportID ? "同报告编号" : "不同报告编号")}增加：{Newtonsoft.Json.JsonConvert.SerializeObject(sampleKeyinfo)}");
            // LastAccountNumber is cleared before the new trust form opens.
            ZrCHKCommonFrom.Runtime.LastAccountNumber = null;
            // An absent "任务编号" column yields an empty task ID; only the same-report path passes it
            // on.
            var taskID = dgvData.Columns.Contains("任务编号") ? dgvData.SelectedRows[0].Cells["任务编号"].Value.ToString() : "";

            var projectGuid = BRARITOR.Sample.Extend.Extend.GetProjectGuid(sampleKeyinfo.TrustID, sampleKeyinfo.ZRCode, ApplicationData.FC1);
            var trustGuid = BRARITOR.Sample.Extend.Extend.GetTrustGuidBySampleID(sampleKeyinfo.SampleID, sampleKeyinfo.ZRCode, ApplicationData.FC1);

            FormTrsut frm = null;
            if (isSameReportID)
            {
                frm = new FormTrsut(sampleKeyinfo, inspectID, projectGuid, trustGuid, taskID);
                frm.AddSameInspectReport();
            }
            else
            {
                frm = new FormTrsut(sampleKeyinfo, inspectID, projectGuid, trustGuid);
                frm.AddSameInspect();
            }

            frm.MdiParent = this.MdiParent;

            frm.Show();
        }

        /// <summary>
        /// A RowID of 0 means no project was chosen, and the filters stay unchanged.
        /// </summary>
        private void btnSelectProject_Click(object sender, EventArgs e)
        {
            ZrProjectManage.Helper hp = new ZrProjectManage.Helper();
            var prj = hp.SelectProjectModel();

            if (prj.RowID == 0) { return; }

            txbProjectName.Text = prj.ProjectName;
            txbEntrustOrg.Text = prj.EntrustOrg;

            // Set after the two Text assignments, because their TextChanged handlers set both
            // flags back to true.
            whereIsLikeProject = false;
            whereIsLikeEntrustOrg = false;
        }
    }
}

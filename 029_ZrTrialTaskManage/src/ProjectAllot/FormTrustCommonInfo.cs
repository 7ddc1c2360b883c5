/*
 * Lists test-stage samples for the projects in the left tree, one grid page at a time, and hands
 * selected samples to another tester. A tree click narrows the query to that node's ZrCode and
 * reruns it. After a transfer the query runs again so the grid shows the new holders. Users appear
 * as "code:name" strings, which are split back into code and name when transferring.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrDbComponent;
using ZrUserFormBase;

namespace ZrTrialTaskManage.ProjectAllot
{
    using Helper = ZrUserFormBase.Helper;

    /// <summary>
    /// 我的试验任务（工程指定试验员）：试验阶段的样品及其试验员，所选样品可转交给其他试验员
    /// </summary>
    public class FormTrustCommonInfo : FormListBase
    {
        readonly BllProjectAllot _bll = new BllProjectAllot();
        /// <summary>
        /// Once a tree node is clicked, this holds its code and overrides the tree's ListZrCode for
        /// every later query.
        /// </summary>
        List<string> currentZRCodes = new List<string>();

        ToolStrip toolStripOperate;
        ToolStripButton btnQuery, btnTransfer;
        ToolStripComboBox cmbUser;
        LorvoVel.CheckClassTreeForUser checkClassTreeForUser1;
        DataGridView dataGridView1;
        WinFormPager winFormPager1;

        public FormTrustCommonInfo()
        {
            InitializeComponent();
            Init();
        }

        private void InitializeComponent()
        {
            Text = "我的试验任务";
            ClientSize = new System.Drawing.Size(1000, 600);
            btnQuery = new ToolStripButton { Name = "btnQuery", Text = "查询" };
            cmbUser = new ToolStripComboBox { Name = "cmbUser", DropDownStyle = ComboBoxStyle.DropDownList, Width = 140 };
            btnTransfer = new ToolStripButton { Name = "btnTransfer", Text = "转交" };
            toolStripOperate = new ToolStrip { Name = "toolStripOperate" };
            toolStripOperate.Items.AddRange(new ToolStripItem[] { btnQuery, new ToolStripSeparator(), new ToolStripLabel("转交给"), cmbUser, btnTransfer });
            checkClassTreeForUser1 = new LorvoVel.CheckClassTreeForUser { Name = "checkClassTreeForUser1", Dock = DockStyle.Left, Width = 240 };
            dataGridView1 = new DataGridView { Name = "dataGridView1", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            winFormPager1 = new WinFormPager { Name = "winFormPager1", Dock = DockStyle.Bottom };
            Controls.Add(dataGridView1);
            Controls.Add(winFormPager1);
            Controls.Add(checkClassTreeForUser1);
            Controls.Add(toolStripOperate);
            btnQuery.Click += btnQuery_Click;
            btnTransfer.Click += btnTransfer_Click;
            winFormPager1.PageIndexChanged += (s, e) => dataGridView1.DataSource = winFormPager1.GetPageData();
        }

        public override void Init()
        {
            checkClassTreeForUser1.Init(_bll.GetNeedShowZrCodes(ApplicationData.FC1), 0, null);
            checkClassTreeForUser1.CKTreeClickEvent += c =>
            {
                currentZRCodes = new List<string> { c.ZrCode };
                btnQuery.PerformClick();
            };
            var users = new ZrSystemManage.Helpers.User().GetCodeNameRole(null, null, ApplicationData.FC1);
            if (users != null) cmbUser.Items.AddRange(users.Rows.Cast<DataRow>().Select(r => (object)$"{r["编号"]}:{r["姓名"]}").ToArray());
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            var zrCodes = currentZRCodes.Count > 0 ? currentZRCodes : checkClassTreeForUser1.ListZrCode;
            if (zrCodes == null || zrCodes.Count == 0)
            {
                MsgShow.MsgWarm("没有项目数据。", "系统消息");
                return;
            }
            // The last argument is true for admins and super admins.
            winFormPager1.Initial(_bll.GetPageInfoGroupBySampleID(zrCodes, null, ApplicationData.FC1, ApplicationData.IsAdmin || ApplicationData.IsSuperAdmin));
            dataGridView1.DataSource = winFormPager1.GetPageData();
            Helper.HideColumns(dataGridView1, "RowID", "ZRCode", "CurrentFlow", "AllFlow", "ToUserCode");
            Helper.DGV_AddColumnSelect(dataGridView1, 30, false);
        }

        private void btnTransfer_Click(object sender, EventArgs e)
        {
            // EditedFormattedValue counts a 选择 box that is ticked but not yet committed. The
            // result maps 样品编号 to its ZRCode.
            var samples = dataGridView1.Rows.Cast<DataGridViewRow>().Where(r => (bool)r.Cells["选择"].EditedFormattedValue)
                .ToDictionary(r => r.Cells["样品编号"].Value.ToString(), r => r.Cells["ZRCode"].Value.ToString());
            if (samples.Count == 0)
            {
                MsgShow.MsgWarm("没有可操作的数据。", "系统消息");
                return;
            }
            var user = Convert.ToString(cmbUser.SelectedItem);
            if (string.IsNullOrEmpty(user))
            {
                MsgShow.MsgWarm("请选择试验员。", "系统消息");
                return;
            }
            var error = _bll.TransferTask(samples, ApplicationData.FC1, user.Split(':')[0], user.Split(':')[1]);
            if (error != null)
            {
                MsgShow.MsgError(error, "系统消息");
                return;
            }
            btnQuery.PerformClick();
        }
    }
}

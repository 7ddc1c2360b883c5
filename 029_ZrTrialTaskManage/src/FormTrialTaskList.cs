/*
 * Trial reminder screen. A list of business codes on the left filters two grids: the upper grid
 * shows samples that already have reminders (edit, delete), and the lower grid shows samples
 * without reminders (add). Admins see everything; other users are filtered by their own user code
 * and a per-user day offset. Every dialog save, delete, refresh or code selection reruns
 * bindingData, which reloads both grids from fresh page queries.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrDbComponent;
using ZrUserFormBase;

namespace ZrTrialTaskManage
{
    /// <summary>
    /// 试验提醒：左侧业务编码，上方已设置提醒的样品（修改、删除），下方未设置提醒的样品（新增）
    /// </summary>
    public class FormTrialTaskList : FormListBase
    {
        readonly int _isEnd;
        readonly BllTrialAlert _bll = new BllTrialAlert();
        string _userCode;

        ToolStrip toolStripOperate;
        ToolStripButton btnAdd, btnEdit, btnDelete, btnRefresh;
        ListBox lstZrCode;
        DataGridView dgvAlert, dgvSample;

        /// <param name="isEnd">0 未结束，1 已结束，其他 全部</param>
        public FormTrialTaskList(string isEnd)
        {
            // Non-numeric input becomes -1, which falls in the "all" case of the parameter's
            // meaning.
            if (!int.TryParse(isEnd, out _isEnd)) _isEnd = -1;
            InitializeComponent();
            Init();
        }

        private void InitializeComponent()
        {
            Text = "试验提醒";
            ClientSize = new System.Drawing.Size(900, 560);
            btnAdd = new ToolStripButton { Name = "btnAdd", Text = "新增" };
            btnEdit = new ToolStripButton { Name = "btnEdit", Text = "修改" };
            btnDelete = new ToolStripButton { Name = "btnDelete", Text = "删除" };
            btnRefresh = new ToolStripButton { Name = "btnRefresh", Text = "刷新" };
            toolStripOperate = new ToolStrip { Name = "toolStripOperate" };
            toolStripOperate.Items.AddRange(new ToolStripItem[] { btnAdd, btnEdit, btnDelete, btnRefresh });
            lstZrCode = new ListBox { Name = "lstZrCode", Dock = DockStyle.Left, Width = 160 };
            dgvAlert = grid("dgvAlert");
            dgvSample = grid("dgvSample");
            var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            split.Panel1.Controls.Add(dgvAlert);
            split.Panel2.Controls.Add(dgvSample);
            Controls.Add(split);
            Controls.Add(lstZrCode);
            Controls.Add(toolStripOperate);
            btnAdd.Click += btnAdd_Click;
            btnEdit.Click += btnEdit_Click;
            btnDelete.Click += btnDelete_Click;
            btnRefresh.Click += (s, e) => bindingData();
            lstZrCode.SelectedIndexChanged += (s, e) => bindingData();
        }

        /// <summary>
        /// Shared grid setup: read-only, full-row, single selection, so the selected helper yields
        /// at most one row.
        /// </summary>
        static DataGridView grid(string name)
        {
            return new DataGridView { Name = name, Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        }

        public override void Init()
        {
            // 管理员看全部，其他人员只看分配给自己的试验
            _userCode = ApplicationData.IsAdmin || ApplicationData.IsSuperAdmin ? null : ApplicationData.CurrentUserCode;
            lstZrCode.Items.Clear();
            // The blank first item gives a "no code" choice. It and an empty selection both reach
            // queries as an empty string, because Convert.ToString of null returns "".
            lstZrCode.Items.Add("");
            // Codes come from samples without reminders plus the user's reminder tree, merged
            // without duplicates.
            lstZrCode.Items.AddRange(new DbPage().GetDataTable(_bll.GetPage(null, ApplicationData.FC1)).AsEnumerable()
                .Select(r => r["ZRCode"].ToString()).Union(_bll.GetTrialAlertTree(_userCode, ApplicationData.FC1)).Distinct().Cast<object>().ToArray());
            bindingData();
        }

        string currentZrCode => Convert.ToString(lstZrCode.SelectedItem);

        void bindingData()
        {
            // Admins get beforeDay -1; other users get the value stored for them.
            var beforeDay = _userCode == null ? -1 : _bll.GetBeforeDay(_userCode, ApplicationData.FC1);
            dgvAlert.DataSource = new DbPage().GetPageList(_bll.GetPage(currentZrCode, null, null, _isEnd, _userCode, beforeDay, ApplicationData.FC1)).RecordDT;
            dgvSample.DataSource = new DbPage().GetPageList(_bll.GetPage(currentZrCode, ApplicationData.FC1)).RecordDT;
            foreach (var dgv in new[] { dgvAlert, dgvSample })
                if (dgv.Columns.Contains("ZRCode")) dgv.Columns["ZRCode"].Visible = false;
        }

        static DataGridViewRow selected(DataGridView dgv)
        {
            // Prefers the selected row and falls back to the current row; the result is null only
            // when neither exists.
            return dgv.SelectedRows.Count > 0 ? dgv.SelectedRows[0] : dgv.CurrentRow;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var row = selected(dgvSample);
            if (row == null)
            {
                MsgShow.MsgWarm("请先选择样品。", "系统消息");
                return;
            }
            // Cells are read by the header captions (样品编号) that the page query assigns, so
            // renaming a caption breaks this. The proposed date defaults to tomorrow.
            var frm = new FormTrialAlertEdit { IsAdd = true, ZrCode = row.Cells["ZRCode"].Value.ToString(), SampleID = row.Cells["样品编号"].Value.ToString(), NewAlterDate = DateTime.Now.AddDays(1) };
            frm.Init();
            // The grid reloads only when the dialog raises its add event, not when it is simply
            // closed.
            frm.AddNewAlterDateEvent += r => bindingData();
            frm.ShowDialog();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            var row = selected(dgvAlert);
            if (row == null)
            {
                MsgShow.MsgWarm("请先选择试验提醒。", "系统消息");
                return;
            }
            // 预计试验日期 is converted to DateTime for the dialog, while 当前天数 is passed as text.
            var frm = new FormTrialAlertEdit { IsAdd = false, ZrCode = row.Cells["ZRCode"].Value.ToString(), SampleID = row.Cells["样品编号"].Value.ToString(), NowDay = row.Cells["当前天数"].Value.ToString(), NewAlterDate = Convert.ToDateTime(row.Cells["预计试验日期"].Value) };
            frm.Init();
            frm.UpdateNewAlterDateEvent += d => bindingData();
            frm.ShowDialog();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            var row = selected(dgvAlert);
            if (row == null)
            {
                MsgShow.MsgWarm("请先选择试验提醒。", "系统消息");
                return;
            }
            if (!MsgShow.MsgOK("确认删除所选的试验提醒吗？")) return;
            // The delete is keyed by code, sample, day and the date as text. The result is shown,
            // and the grids reload whether or not the delete succeeded.
            _bll.DeleteAlterDate(row.Cells["ZRCode"].Value.ToString(), row.Cells["样品编号"].Value.ToString(), row.Cells["当前天数"].Value.ToString(), row.Cells["预计试验日期"].Value.ToString(), ApplicationData.FC1).ShowOperateResult();
            bindingData();
        }
    }
}

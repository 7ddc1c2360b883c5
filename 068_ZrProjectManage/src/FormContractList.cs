/*
 * Lists contracts for FC1, one page at a time through WinFormPager. bindingData loads the full
 * query, filtered by detection type and project name, into the pager and shows the current page.
 * In selection mode the edit buttons are hidden. Selecting or double-clicking then reloads the
 * chosen contract by its number, raises SelectedProjectEvent and closes the form. In management
 * mode a double-click opens the edit form instead.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrUserFormBase;

namespace ZrProjectManage
{
    /// <summary>
    /// 合同管理（列表）；modal 为 "0" 时作选择合同用，detectionType 限定检测类别
    /// </summary>
    public class FormContractList : FormListBase
    {
        BllProject bllProject;
        bool isSelectdModal;
        /// <summary>
        /// Passed unchanged to every query; the parameterless constructor leaves it null.
        /// </summary>
        string detectionType;

        public delegate void SelectedContractHandler(T_SYS_Contract model);
        public event SelectedContractHandler SelectedProjectEvent;

        ToolStrip toolStrip1 = new ToolStrip { Name = "toolStripOperate" };
        ToolStripButton btnAdd = new ToolStripButton("新增") { Name = "btnAdd" };
        ToolStripButton btnEdit = new ToolStripButton("修改") { Name = "btnEdit" };
        ToolStripButton btnDelete = new ToolStripButton("删除") { Name = "btnDelete" };
        ToolStripButton btnSelected = new ToolStripButton("选择") { Name = "btnSelected" };
        Panel panelQuery = new Panel { Dock = DockStyle.Top, Height = 36 };
        TextBox txbProjectName = new TextBox { Left = 70, Top = 7, Width = 180 };
        Button btnQuery = new Button { Text = "查询", Left = 270, Top = 6, Width = 70 };
        ZrControl.DataGridViewDefault dataGridViewDefault1 = new ZrControl.DataGridViewDefault { Name = "dataGridViewDefault1", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        ZrDbComponent.WinFormPager winFormPager1 = new ZrDbComponent.WinFormPager { Dock = DockStyle.Bottom };

        /// <summary>
        /// The default is management mode with no detection type.
        /// </summary>
        public FormContractList() : this("1", null)
        {
        }

        public FormContractList(string modal, string detectionType)
        {
            // Only exactly "0" turns on selection mode; any other value, including null, means
            // management.
            isSelectdModal = modal == "0";
            this.detectionType = detectionType;
            Text = "合同管理";
            Size = new System.Drawing.Size(900, 560);
            toolStrip1.Items.AddRange(new ToolStripItem[] { btnAdd, btnEdit, btnDelete, btnSelected });
            panelQuery.Controls.AddRange(new Control[] { new Label { Text = "工程名称", Left = 8, Top = 10, Width = 60 }, txbProjectName, btnQuery });
            Controls.Add(dataGridViewDefault1);
            Controls.Add(winFormPager1);
            Controls.Add(panelQuery);
            Controls.Add(toolStrip1);
            btnAdd.Click += btnAdd_Click;
            btnEdit.Click += btnEdit_Click;
            btnDelete.Click += btnDelete_Click;
            btnSelected.Click += btnSelected_Click;
            btnQuery.Click += (s, e) => bindingData();
            dataGridViewDefault1.DoubleClick += (s, e) => { if (isSelectdModal) btnSelected_Click(s, e); else btnEdit_Click(s, e); };
            // Init runs after all controls and handlers are wired, because it binds data straight
            // away.
            Init();
        }

        public override void Init()
        {
            bllProject = new BllProject();
            btnAdd.Visible = btnEdit.Visible = btnDelete.Visible = !isSelectdModal;
            btnSelected.Visible = isSelectdModal;
            // The pager only slices pages; each page change rebinds the grid to that slice.
            winFormPager1.PageIndexChanged += (s, e) => dataGridViewDefault1.DataSource = winFormPager1.GetPageData();
            bindingData();
        }

        private void bindingData()
        {
            // Initial replaces the pager's whole data set, and the first visible page is then
            // bound.
            winFormPager1.Initial(bllProject.GetAllContractPage(detectionType, txbProjectName.Text, null, null, ApplicationData.FC1));
            dataGridViewDefault1.DataSource = winFormPager1.GetPageData();
        }

        private T_SYS_Contract currentModel()
        {
            if (dataGridViewDefault1.CurrentRow == null) return null;
            // The grid holds only summary columns, so the full record is fetched again using the
            // value in the 合同编号 column.
            DataRow dr = bllProject.GetContractModelByCode(dataGridViewDefault1.CurrentRow.Cells["合同编号"].Value.ToString(), ApplicationData.FC1);
            return dr == null ? null : new DTOAutoMapper<T_SYS_Contract>().FillModel(dr);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var frm = new FormContractEdit(null);
            // A new contract needs a full query so it can appear. An edit only refreshes the
            // pager's current page.
            frm.SetSaveResultEvent += r => { if (r) bindingData(); };
            frm.ShowDialog();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            var model = currentModel();
            if (model == null) return;
            var frm = new FormContractEdit(model);
            frm.SetSaveResultEvent += r => { if (r) winFormPager1.RefreshData(); };
            frm.ShowDialog();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dataGridViewDefault1.CurrentRow == null) return;
            // Nothing is deleted unless the user confirms.
            if (!MsgShow.MsgOK("确认删除所选项吗？", "系统消息")) return;
            bool b = bllProject.DeleteContractByCode(dataGridViewDefault1.CurrentRow.Cells["合同编号"].Value.ToString(), ApplicationData.FC1);
            ZrUserFormBase.Helper.ShowOperateResult(b);
            // After a delete, the list is re-queried from the start.
            if (b) bindingData();
        }

        private void btnSelected_Click(object sender, EventArgs e)
        {
            var model = currentModel();
            // With no subscriber, selection does nothing and the form stays open.
            if (model == null || SelectedProjectEvent == null) return;
            SelectedProjectEvent(model);
            Close();
        }
    }
}

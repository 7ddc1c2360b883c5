/*
 * Lists projects for FC1, one page at a time through WinFormPager. The list can be filtered by a
 * detection-type combo and by project name. In selection mode the edit buttons are hidden.
 * Selecting or double-clicking then reloads the project by its hidden RowID, raises
 * SelectedProjectEvent and closes the form. Otherwise a double-click opens FormProjectEdit. New
 * projects re-run the query, while edits only refresh the current page.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrDbHelper;
using ZrUserFormBase;

namespace ZrProjectManage
{
    /// <summary>
    /// 工程管理（列表）；modal 为 "0" 时作选择工程用
    /// </summary>
    public class FormProjectList : FormListBase
    {
        BllProject bllProject;
        bool isSelectdModal;

        public delegate void SelectedProjectHandler(T_SYS_Project model);
        public event SelectedProjectHandler SelectedProjectEvent;

        ToolStrip toolStrip1 = new ToolStrip { Name = "toolStripOperate" };
        ToolStripButton btnAdd = new ToolStripButton("新增") { Name = "btnAdd" };
        ToolStripButton btnEdit = new ToolStripButton("修改") { Name = "btnEdit" };
        ToolStripButton btnDelete = new ToolStripButton("删除") { Name = "btnDelete" };
        ToolStripButton btnSelected = new ToolStripButton("选择") { Name = "btnSelected" };
        Panel panelQuery = new Panel { Dock = DockStyle.Top, Height = 36 };
        ComboBox cmbDetectionType = new ComboBox { Left = 70, Top = 7, Width = 140, DropDownStyle = ComboBoxStyle.DropDownList };
        TextBox txbProjectName = new TextBox { Left = 290, Top = 7, Width = 180 };
        Button btnQuery = new Button { Text = "查询", Left = 490, Top = 6, Width = 70 };
        ZrControl.DataGridViewDefault dataGridViewDefault1 = new ZrControl.DataGridViewDefault { Name = "dataGridViewDefault1", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        ZrDbComponent.WinFormPager winFormPager1 = new ZrDbComponent.WinFormPager { Dock = DockStyle.Bottom };

        /// <summary>
        /// The default is management mode.
        /// </summary>
        public FormProjectList() : this("1")
        {
        }

        public FormProjectList(string modal)
        {
            // Only exactly "0" turns on selection mode.
            isSelectdModal = modal == "0";
            Text = "工程管理";
            Size = new System.Drawing.Size(900, 560);
            toolStrip1.Items.AddRange(new ToolStripItem[] { btnAdd, btnEdit, btnDelete, btnSelected });
            panelQuery.Controls.AddRange(new Control[] { new Label { Text = "检测类别", Left = 8, Top = 10, Width = 60 }, cmbDetectionType,
                new Label { Text = "工程名称", Left = 225, Top = 10, Width = 60 }, txbProjectName, btnQuery });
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
            Init();
        }

        public override void Init()
        {
            bllProject = new BllProject();
            // A blank first entry lets the category be left empty; the combo's Text is passed to
            // the query as it is.
            cmbDetectionType.Items.Add("");
            // Categories come from one comma-separated setting for FC1. For example, "A,B,C" adds
            // three entries after the blank one.
            cmbDetectionType.Items.AddRange(ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.DetectTypeAll, null, null, ApplicationData.FC1).Split(','));
            btnAdd.Visible = btnEdit.Visible = btnDelete.Visible = !isSelectdModal;
            btnSelected.Visible = isSelectdModal;
            winFormPager1.PageIndexChanged += (s, e) => dataGridViewDefault1.DataSource = winFormPager1.GetPageData();
            bindingData();
        }

        private void bindingData()
        {
            // Only category, name and FC1 are supplied; every other filter is passed as null.
            var p = bllProject.GetAllProjectPage3(cmbDetectionType.Text, txbProjectName.Text, null, null, null, null, ApplicationData.FC1, null, null, null);
            winFormPager1.Initial(p);
            dataGridViewDefault1.DataSource = winFormPager1.GetPageData();
            // RowID is hidden after each rebind but stays in the grid, because currentModel and
            // delete read it.
            ZrUserFormBase.Helper.HideDataGridViewColumns(dataGridViewDefault1, "RowID");
        }

        private T_SYS_Project currentModel()
        {
            if (dataGridViewDefault1.CurrentRow == null) return null;
            // The record is looked up by RowID alone, with no FC argument.
            DataRow dr = bllProject.GetProjectModelByCode(dataGridViewDefault1.CurrentRow.Cells["RowID"].Value.ToString());
            return dr == null ? null : new DTOAutoMapper<T_SYS_Project>().FillModel(dr);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Only an OK result from the edit dialog triggers a re-query.
            if (new FormProjectEdit(null, true).ShowDialog() == DialogResult.OK) bindingData();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            var model = currentModel();
            if (model == null) return;
            // An edit keeps the user on the same page by refreshing it rather than re-querying.
            if (new FormProjectEdit(model, false).ShowDialog() == DialogResult.OK) winFormPager1.RefreshData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dataGridViewDefault1.CurrentRow == null) return;
            if (!MsgShow.MsgOK("确认删除所选项吗？", "系统消息")) return;
            // Deletes by the hidden RowID of the current row after confirmation.
            bool b = bllProject.DeleteProjectByCode(dataGridViewDefault1.CurrentRow.Cells["RowID"].Value.ToString());
            ZrUserFormBase.Helper.ShowOperateResult(b);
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

/*
 * Shows projects in a paged grid filtered by the query controls, and either lets the user edit the
 * chosen project or, in selection mode, hands it back to a subscriber. The constructor fixes the
 * mode, then Init fills the project-type list from configuration, runs the first query and wires
 * paging. bindingData sends the text of six filter controls to bllProject, loads the result into
 * the pager and shows its current page with RowID hidden. The edit, delete and select handlers
 * read the current row's hidden RowID as the project code and load that project through
 * bllProject.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrDbComponent;
using ZrDbHelper;
using ZrUserFormBase;

namespace ZrProjectManage
{
    public partial class FormProjectListForPackage : FormListBase
    {
        /// <summary>
        /// Created in Init; every query, lookup and delete below goes through this one instance.
        /// </summary>
        BllProject bllProject;
        /// <summary>
        /// Hides the edit button and makes a double-click return the current row instead of doing
        /// nothing.
        /// </summary>
        private bool isSelectdModal;

        public delegate void SelectedProjectHandler(T_SYS_Project model);
        /// <summary>
        /// Receives the project built from the current row just before the form closes.
        /// </summary>
        public event SelectedProjectHandler SelectedProjectEvent;

        public FormProjectListForPackage(string modal)
        {
            InitializeComponent();
            // Only the exact string "0" selects selection mode; any other value, null included,
            // gives list mode.
            isSelectdModal = modal == "0" ? true : false;
            Init();
        }

        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            bllProject = new BllProject();
            string str = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.DetectTypeAll, null, null, ApplicationData.FC1);
            // The setting is comma-separated, so "A,B" adds two items; a value without commas adds
            // one item, and an empty value adds one blank item.
            string[] arr = str.Split(new char[] { ',' });
            if (arr != null)
            {
                this.cmbDetectionType.Items.AddRange(arr);
            }
            // Runs the first query while every filter is still empty.
            this.initData();
            this.initButtonShow();
            this.dataGridViewDefault1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }

        /// <summary>
        /// 初始化按钮显示
        /// </summary>
        private void initButtonShow()
        {
            this.btnEdit.Visible = !this.isSelectdModal;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void initData()
        {
            this.bindingData();
            // Subscribed once here, not in bindingData, so re-querying adds no extra handlers; a
            // page change asks the pager for the new page and does not re-query.
            this.winFormPager1.PageIndexChanged +=
                (sender, e) =>
                {
                    DataTable dt = this.winFormPager1.GetPageData();
                    this.dataGridViewDefault1.DataSource = dt;
                };
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        private void bindingData()
        {
            // The blank first item of the package and discount lists passes an empty string for
            // that filter.
            PageInfo p = bllProject.GetAllProjectPage(this.cmbDetectionType.Text, this.txbProjectName.Text, this.txbProjectCode.Text,this.cmbIsPackage.Text,this.txb委托人.Text,this.cmbIsDiscount.Text, ApplicationData.FC1);
            // The pager is re-initialised with the new result before its current page is read.
            this.winFormPager1.Initial(p);
            this.dataGridViewDefault1.DataSource = this.winFormPager1.GetPageData();
            // Hidden from view, yet RowID must stay in the result because the handlers read the
            // project code from it.
            ZrUserFormBase.Helper.HideDataGridViewColumns(this.dataGridViewDefault1, "RowID");
        }

        #endregion

        #region 按钮事件
        #region 新增按钮
        /// <summary>
        /// 新增按钮单击事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            FormProjectEdit form = new FormProjectEdit(null, true);
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.bindingData();
            }
        }
        #endregion

        #region 修改按钮
        /// <summary>
        /// 修改按钮单击事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewDefault1.CurrentRow == null) return;
            bool result = false;
            // The row index is saved before the dialog so the same position can be selected again
            // after refresh; for example, editing the third row leaves row index 2 current.
            int index = this.dataGridViewDefault1.CurrentRow.Index;
            string code = this.dataGridViewDefault1.CurrentRow.Cells["RowID"].Value.ToString();
            DataRow dr = bllProject.GetProjectModelByCode(code);
            T_SYS_Project model = new DTOAutoMapper<T_SYS_Project>().FillModel(dr);
            FormProjectEditForPackage form = new FormProjectEditForPackage(model);
            // result changes only through this event, so closing the dialog without it leaves
            // false and skips the refresh.
            form.SetSaveResultEvent += (bool saveresult) =>
                {
                    result = saveresult;
                };
            form.ShowDialog();
            if (result)
            {
                // Reloads through the pager rather than bindingData, which would re-initialise the
                // pager.
                this.winFormPager1.RefreshData();
                this.dataGridViewDefault1.CurrentCell = dataGridViewDefault1[1, index];
            }
        }
        #endregion

        #region 删除按钮
        /// <summary>
        /// 删除按钮单击事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewDefault1.CurrentRow == null) return;
            // Nothing is deleted if the user declines.
            if (!MsgShow.MsgOK("确认删除所选项吗？", "系统消息")) return;
            bool b = bllProject.DeleteProjectByCode(this.dataGridViewDefault1.CurrentRow.Cells["RowID"].Value.ToString());
            ZrUserFormBase.Helper.ShowOperateResult(b);
            if (b)
            {
                // The grid is requeried only after a successful delete.
                this.bindingData();
            }
        }
        #endregion
        #endregion

        #region 委托单信息选中按钮
        /// <summary>
        /// 获取委托单信息选中按钮单击事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void btnSelected_Click(object sender, EventArgs e)
        {
            // Without a subscriber the form stays open and no project is loaded.
            if (SelectedProjectEvent == null) return;
            if (this.dataGridViewDefault1.CurrentRow == null) return;
            string code = this.dataGridViewDefault1.CurrentRow.Cells["RowID"].Value.ToString();
            DataRow dr = bllProject.GetProjectModelByCode(code);
            T_SYS_Project model = new DTOAutoMapper<T_SYS_Project>().FillModel(dr);
            this.SelectedProjectEvent(model);
            // Closed only after the event, so the subscriber already has the model.
            this.Close();
        }



        #endregion

        private void dataGridViewDefault1_DoubleClick(object sender, EventArgs e)
        {
            // In list mode a double-click has no effect.
            if (this.isSelectdModal)
            {
                btnSelected_Click(sender, e);
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.isSelectdModal)
            {
                // Edit is enabled only on the first tab; in selection mode the button is hidden
                // and left alone.
                this.btnEdit.Enabled = tabControl1.SelectedIndex == 0;
            }
        }

        private void btnBindingZJ_Click(object sender, EventArgs e)
        {
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Reruns the query with the current filter values, replacing what the pager holds.
            bindingData();
        }



    }
}

/*
 * List form for butt companies that runs in two modes chosen at construction: management mode with
 * add, edit, delete and project binding, or selection mode where a chosen record is handed back
 * through SelectedButtCompanyEvent. Data comes from BllButtCompany.GetButtCompanyPage into
 * winFormPager1, which supplies each page to dataGridView1. Grid rows are identified by their
 * hidden RowID cell, and full records are reloaded from the database before they are edited or
 * returned.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;

namespace ZrProjectManage
{
    /// <summary>
    /// 对接单位列表
    /// </summary>
    public partial class FormButtCompanyList : ZrUserFormBase.FormListBase
    {
       
        /// <summary>
        /// Created in Init, so it is null until Init has run.
        /// </summary>
        BllButtCompany bllButtCompany;
        /// <summary>
        /// 选定
        /// </summary>
        /// <param name="model"></param>
        public delegate void SelectedButtCompanyHandler(T_CHR_ButtCompany model);
        /// <summary>
        /// Raised by btnSelected_Click with a freshly loaded record just before the form closes.
        /// </summary>
        public event SelectedButtCompanyHandler SelectedButtCompanyEvent;
        /// <summary>
        /// 模态窗口
        /// </summary>
        bool isSelectdModal;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormButtCompanyList() : this("1")
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="modal"></param>
        public FormButtCompanyList(string modal)
        {
            InitializeComponent();
            // Only the argument "0" turns on selection mode; the parameterless constructor passes
            // "1", which gives management mode.
            this.isSelectdModal = modal == "0" ;
            this.Init();
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        public override void Init()
        {
            bllButtCompany = new BllButtCompany();

            // Data must be bound before the columns are fixed. Setting AutoSizeColumnsMode to None
            // afterwards keeps the widths that Fill, set in the designer, produced for the first
            // load.
            ZrUserFormBase.Helper.BingDataGridViewColumnsSort(this.btnColumnsSort, this.dataGridView1);
            initData();
            initButtonShow();

            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }

        private void initButtonShow()
        {
            this.btnAdd.Visible = !this.isSelectdModal;
            this.btnEdit.Visible = !this.isSelectdModal;
            this.btnDelete.Visible = !this.isSelectdModal;
            this.btnBindProject.Visible = !this.isSelectdModal;
            // The two modes show opposite buttons, so exactly one workflow is available at a time.
            this.btnSelected.Visible = this.isSelectdModal;

            if (this.isSelectdModal)
            {
                this.btnColumnsSort.Visible = false;
                this.MinimizeBox = false;
                this.MaximizeBox = false;
                // In selection mode, double-clicking a row acts like pressing the select button.
                this.dataGridView1.DoubleClick += (s, e) => this.btnSelected.PerformClick();

            }
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        private void initData()
        {
            bindingData();

            // Subscribed once here. Later calls to bindingData only re-initialize the pager with
            // new filters and do not add further handlers.
            winFormPager1.PageIndexChanged += (s, e) =>
            {
                var ds = winFormPager1.GetPageData();
                dataGridView1.DataSource = ds;
            };
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void bindingData()
        {
            var pageInfo = bllButtCompany.GetButtCompanyPage(ZrApplicationMap.ApplicationData.FC1,
                this.txbButtCompany.Text, this.txbContactPerson.Text, this.txbContactPhone.Text);
            // The pager is rebuilt from the current filter texts, so each query or reload starts
            // again from the pager's initial page.
            winFormPager1.Initial(pageInfo);

            var ds = this.winFormPager1.GetPageData();
            dataGridView1.DataSource = ds;
            // RowID is hidden but stays in the grid, because the edit, delete, select and bind
            // actions read it from the current row.
            ZrUserFormBase.Helper.HideDataGridViewColumns(this.dataGridView1, "RowID");
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            FormButtCompanyEdit frm = new FormButtCompanyEdit(null, true);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                bindingData();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
                return;
            // The row index is remembered so the same grid position can be selected again after
            // RefreshData reloads the current page.
            int currentRowIndex = dataGridView1.CurrentRow.Index;
            string rowID = dataGridView1.CurrentRow.Cells["RowID"].Value.ToString();
            DataRow dr = bllButtCompany.GetModelByRowID(rowID);
            T_CHR_ButtCompany model = new DTOAutoMapper<T_CHR_ButtCompany>().FillModel(dr);

            FormButtCompanyEdit frm = new FormButtCompanyEdit(model, false);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                winFormPager1.RefreshData();
                dataGridView1.CurrentCell = dataGridView1[1, currentRowIndex];
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.CurrentRow == null)
                return;

            if (!MsgShow.MsgOK("确认删除所选项吗？", "系统消息"))
                return;

            // The query is rebuilt only when the soft delete reports success.
            bool result = bllButtCompany.DeleteByRowID(this.dataGridView1.CurrentRow.Cells["RowID"].Value.ToString());
            ZrUserFormBase.Helper.ShowOperateResult(result);
            if (result)
            {
                bindingData();
            }
        }

        private void btnSelected_Click(object sender, EventArgs e)
        {
            // Without a subscriber the button does nothing and the form stays open.
            if (this.SelectedButtCompanyEvent == null)
                return;
            if (this.dataGridView1.CurrentRow == null)
                return;
            string rowID = this.dataGridView1.CurrentRow.Cells["RowID"].Value.ToString();
            DataRow dr = bllButtCompany.GetModelByRowID(rowID);
            T_CHR_ButtCompany model = new DTOAutoMapper<T_CHR_ButtCompany>().FillModel(dr);

            this.SelectedButtCompanyEvent(model);
            this.Close();
        }

        private void dataGridViewDefault1_DoubleClick(object sender, EventArgs e)
        {
            if (this.isSelectdModal)
            {
                this.btnSelected_Click(sender, e);
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            bindingData();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
        }

        private void btnBindProject_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.CurrentRow == null)
                return;

            string rowId = this.dataGridView1.CurrentRow.Cells["RowID"].Value.ToString();
            // The company name is read from the column named 对接单位 in the current row and passed
            // with the RowID to the binding dialog.
            string buttCompanyName = this.dataGridView1.CurrentRow.Cells["对接单位"].Value.ToString();
            FormButtCompanyBindProject frmButtCompanyBindProject = new FormButtCompanyBindProject(rowId, buttCompanyName);
            frmButtCompanyBindProject.ShowDialog();
        }
    }
}

/*
 * Paged machine picker. The constructor runs the first query and binds page one, and the pager
 * rebinds pages without querying again. OK records the first selected row's MachineID, and the
 * MyShowDialog variants read that value, or the selected rows, after the dialog closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZrDbComponent;
using ZrApplicationMap;
using BRARITOR.Base.CommonFunctions;
using ZrUserFormBase;

namespace ZrMachineManage
{
    /// <summary>
    /// 选择仪器
    /// </summary>
    public class FormMachineSelect : FormListBase
    {
        private TextBox txbKey;
        private Button btnQuery;
        private Button btnOK;
        private ZrControl.DataGridViewDefault dgvData;
        private WinFormPager winFormPager1;

        /// <summary>
        /// Its queries take ApplicationData.FC1 and machineIDs.
        /// </summary>
        BllMachine BllMachine = new BllMachine();
        /// <summary>
        /// true：只列出 machineIDs 中的仪器；false：列出 machineIDs 以外的仪器
        /// </summary>
        bool isOnlyShow;
        /// <summary>
        /// Passed unchanged to both queries; which ones are listed or excluded depends on
        /// isOnlyShow.
        /// </summary>
        string[] machineIDs;
        /// <summary>
        /// 0 means nothing was confirmed; btnOK_Click sets it and both MyShowDialog variants read
        /// it.
        /// </summary>
        int selectMachineID = 0;

        public FormMachineSelect(bool isOnlyShow, string[] machineIDs, bool isMultiSelect)
        {
            this.isOnlyShow = isOnlyShow;
            this.machineIDs = machineIDs;
            InitializeComponent();
            dgvData.MultiSelect = isMultiSelect;
            // Page changes bind the next page of the existing query; only the query button or the
            // constructor queries again.
            winFormPager1.PageIndexChanged += (s, e) => { DataGridViewBinding(dgvData, winFormPager1.GetPageData()); };
            SetDataGridViewBinding(dgvData);
            // The first query runs with an empty key before the form is shown.
            bindingData();
        }

        private void bindingData()
        {
            // In only-show mode the key text is not passed, so the query button gives the same
            // list again.
            PageInfo pageInfo = isOnlyShow ? BllMachine.GetMachineShow(ApplicationData.FC1, machineIDs)
                : BllMachine.GetMachine(txbKey.Text.Trim(), ApplicationData.FC1, machineIDs);
            winFormPager1.Initial(pageInfo);
            DataGridViewBinding(dgvData, winFormPager1.GetPageData());
        }

        /// <summary>
        /// 返回选中仪器的仪器号，未选择时返回 0
        /// </summary>
        public int MyShowDialog()
        {
            ShowDialog();
            return selectMachineID;
        }

        /// <summary>
        /// 返回选中各行的仪器号，未选择时返回 null
        /// </summary>
        public string[] MyShowDialogCheckBox()
        {
            ShowDialog();
            // A non-zero ID means OK was confirmed; the selected rows are still read from the
            // closed form's grid.
            if (selectMachineID == 0) return null;
            var ids = new System.Collections.Generic.List<string>();
            // Takes every selected row, not just the one stored in selectMachineID.
            foreach (DataGridViewRow row in dgvData.SelectedRows)
                ids.Add(row.Cells["MachineID"].Value.ToString());
            return ids.ToArray();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRow();
                return;
            }
            // Only the first selected row's ID is kept here; MyShowDialogCheckBox reads the rest
            // itself.
            selectMachineID = Convert.ToInt32(dgvData.SelectedRows[0].Cells["MachineID"].Value);
            // Closes without setting DialogResult; callers go by selectMachineID instead.
            Close();
        }

        /// <summary>
        /// A double-click on a data cell acts like OK, while header clicks (row index -1) are
        /// ignored.
        /// </summary>
        private void InitializeComponent()
        {
            this.txbKey = new TextBox();
            this.btnQuery = new Button();
            this.btnOK = new Button();
            this.dgvData = new ZrControl.DataGridViewDefault();
            this.winFormPager1 = new WinFormPager();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            this.txbKey.Location = new System.Drawing.Point(8, 8);
            this.txbKey.Size = new System.Drawing.Size(160, 21);
            this.btnQuery.Location = new System.Drawing.Point(176, 7);
            this.btnQuery.Size = new System.Drawing.Size(60, 23);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += (s, e) => { bindingData(); };
            this.btnOK.Location = new System.Drawing.Point(244, 7);
            this.btnOK.Size = new System.Drawing.Size(60, 23);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.dgvData.Name = "dgvData";
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvData.Location = new System.Drawing.Point(8, 38);
            this.dgvData.Size = new System.Drawing.Size(684, 330);
            this.dgvData.Columns.Add("MachineID", "仪器号");
            this.dgvData.Columns.Add("MachineName", "仪器名称");
            this.dgvData.Columns.Add("MachineType", "规格型号");
            this.dgvData.Columns.Add("MachineNumber", "管理编号");
            this.dgvData.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) btnOK_Click(s, e); };
            this.winFormPager1.Dock = DockStyle.Bottom;
            this.ClientSize = new System.Drawing.Size(700, 410);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.winFormPager1);
            this.Controls.Add(this.txbKey);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.btnOK);
            this.Text = "选择仪器";
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Shows all companies in a read-only grid and works in one of two modes chosen at construction. In
 * manage mode, add and edit open FormFilialeEdit and reload the grid only when that dialog reports
 * a save; delete asks for confirmation first. In select mode only the select button shows. It
 * reloads the chosen company by RowID, passes it to SelectedProjectEvent, and closes with
 * DialogResult.OK. Every action finds its record through the hidden RowID column of the current
 * row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrSystemManage.BLL;
using ZrSystemManage.Model;
using ZrUserFormBase;

namespace ZrSystemManage
{
    /// <summary>
    /// 集团管理：公司（分公司）列表
    /// </summary>
    public class FormFilialeList : FormListBase
    {
        private bool isSelectdModal;
        private BllFiliale bllFiliale = new BllFiliale();
        private ToolStrip toolStripOperate;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDelete;
        private ToolStripButton btnSelected;
        private DataGridView dgvData;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="modal">0:选定模式；其他：管理模式</param>
        public FormFilialeList(string modal)
        {
            InitializeComponent();
            // Only the exact string "0" turns on select mode; any other value, including null,
            // gives manage mode.
            isSelectdModal = modal == "0";
            btnAdd.Visible = !isSelectdModal;
            btnEdit.Visible = !isSelectdModal;
            btnDelete.Visible = !isSelectdModal;
            btnSelected.Visible = isSelectdModal;
            if (isSelectdModal)
                dgvData.DoubleClick += (s, e) => btnSelected.PerformClick();
            bindingData();
        }

        /// <summary>
        /// 选定的公司
        /// </summary>
        public delegate void SelectedProjectHandler(T_SYS_Filiale model);

        /// <summary>
        /// 选定结果事件
        /// </summary>
        public event SelectedProjectHandler SelectedProjectEvent;

        private void bindingData()
        {
            // Rows are cleared first so a reload after add, edit or delete does not show
            // duplicates. A null list leaves the grid empty.
            dgvData.Rows.Clear();
            List<T_SYS_Filiale> list = bllFiliale.GetModel();
            if (list == null) return;
            foreach (var m in list)
            {
                // Values must follow the column order built in InitializeComponent: RowID, Name,
                // Code, FC, Address, Leader, Contacts, Tel.
                dgvData.Rows.Add(m.RowID, m.Name, m.Code, m.FC, m.Address, m.Leader, m.Contacts, m.Tel);
            }
        }

        private string currentRowID()
        {
            if (dgvData.CurrentRow == null) return null;
            // Returns null when the grid has no current row, for example when the list is empty.
            // Callers use this to show a "select a row" message.
            return dgvData.CurrentRow.Cells["RowID"].Value.ToString();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (new FormFilialeEdit(null).ShowDialogResult())
                bindingData();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            string rowID = currentRowID();
            if (rowID == null)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            // The record is read again from the database instead of taken from the grid cells.
            // Null means the row disappeared after the grid was loaded.
            var model = bllFiliale.GetModel(rowID);
            if (model == null)
            {
                MsgShow.MsgError("数据异常，请刷新后重试。", "系统消息");
                return;
            }
            if (new FormFilialeEdit(model).ShowDialogResult())
                bindingData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string rowID = currentRowID();
            if (rowID == null)
            {
                MsgShow.ShowSelectRowToDelete();
                return;
            }
            if (!MsgShow.ShowComfirmToDelete()) return;
            bool deleted = bllFiliale.Delete(rowID);
            Helper.ShowOperateResult(deleted);
            // The grid is reloaded only when the delete succeeded.
            if (deleted) bindingData();
        }

        private void btnSelected_Click(object sender, EventArgs e)
        {
            string rowID = currentRowID();
            if (rowID == null)
            {
                MsgShow.MsgWarm("请选择公司。", "系统消息");
                return;
            }
            // 调用方得到的是重新读取的实体，事件之后窗口关闭
            var model = bllFiliale.GetModel(rowID);
            // With no subscriber the dialog still closes with OK, and the selection is lost.
            if (SelectedProjectEvent != null) SelectedProjectEvent(model);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.btnEdit = new ToolStripButton();
            this.btnDelete = new ToolStripButton();
            this.btnSelected = new ToolStripButton();
            this.dgvData = new DataGridView();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new Font("宋体", 12F);
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] { this.btnAdd, this.btnEdit, this.btnDelete, this.btnSelected });
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new Size(800, 36);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnSelected.Name = "btnSelected";
            this.btnSelected.Text = "选定";
            this.btnSelected.Click += new EventHandler(this.btnSelected_Click);
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.ReadOnly = true;
            this.dgvData.MultiSelect = false;
            this.dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.Dock = DockStyle.Fill;
            this.dgvData.Name = "dgvData";
            string[] names = { "RowID", "Name", "Code", "FC", "Address", "Leader", "Contacts", "Tel" };
            string[] headers = { "RowID", "单位名称", "单位代码", "FC", "地址", "负责人", "联系人", "联系电话" };
            for (int i = 0; i < names.Length; i++)
            {
                this.dgvData.Columns.Add(names[i], headers[i]);
            }
            this.dgvData.Columns["RowID"].Visible = false;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(800, 420);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormFilialeList";
            this.Text = "集团管理";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

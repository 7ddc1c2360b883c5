/*
 * Lists the qualification seals of the current FC in a read-only grid and lets the user add, edit
 * or delete them. Edit and delete act on the RowID cell of the selected row. Add and edit open
 * FormQuanlificationSealEdit as a dialog and reload the grid only when it returns OK. Delete asks
 * for confirmation, hides the record through BllSeal.DeleteImage and reloads on success.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZrCache;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;
using ZrUserFormBase;
using ZrApplicationMap;
using BRARITOR.Base.CommonFunctions;
using System.ComponentModel;
namespace ZrQualificationSeal
{
    internal class FormMain : FormEditBase
    {
        private BllSeal bllseal;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnModify;
        private ToolStripButton btnDelete;
        private ToolStripButton btnAdd;
        private DataGridView dataGridView1;
        private IContainer components = null;
        /// <summary>
        /// 初始化
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            Init();
        }
        /// <summary>
        /// 初始化事件
        /// </summary>
        public override void Init()
        {
            this.bllseal = new BllSeal();
            // The grid is filled once here, and again after each change that succeeds.
            this.query();
        }
        private void query()
        {
            DataTable dt = this.bllseal.GetImages(ApplicationData.FC1, "资质章");
            dataGridView1.DataSource = dt;
            // RowID is hidden only after binding, because the columns exist only once the
            // DataTable is bound; the handlers still read it from the hidden cell.
            ZrUserFormBase.Helper.HideColumns(dataGridView1, new string[] { "RowID" });
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            // Both checks guard the RowID lookup below, which needs a current row to read from.
            if (dataGridView1.Rows.Count == 0 || dataGridView1.CurrentRow == null)
            { MsgShow.MsgWarm("没有可操作的数据。", "系统消息"); return; }
            string rowid = dataGridView1.CurrentRow.Cells["RowID"].Value.ToString();
            FormQuanlificationSealEdit child = new FormQuanlificationSealEdit(rowid);
            if (child.ShowDialog() == DialogResult.OK)
            {
                this.query();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0 || dataGridView1.CurrentRow == null)
            { MsgShow.MsgWarm("没有可操作的数据。", "系统消息"); return; }
            if (!MsgShow.MsgOK("确认操作？", "系统消息")) return;
            string rowid = dataGridView1.CurrentRow.Cells["RowID"].Value.ToString();
            // A false result, for example when no row matched the RowID, shows an error and leaves
            // the grid unchanged.
            bool ok = bllseal.DeleteImage(rowid);
            if (ok)
            {
                MsgTips.Show("操作成功.", 2, ContentAlignment.MiddleCenter, 300);
                this.query();
            }
            else
            {
                MsgShow.MsgError("删除失败！", "系统消息");
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            FormQuanlificationSealEdit child = new FormQuanlificationSealEdit();
            if (child.ShowDialog() == DialogResult.OK)
            {
                this.query();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.btnModify = new ToolStripButton();
            this.btnDelete = new ToolStripButton();
            this.dataGridView1 = new DataGridView();
            this.toolStripOperate.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] {
            this.btnAdd,
            this.btnModify,
            this.btnDelete});
            this.toolStripOperate.Location = new Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new Size(651, 47);
            this.toolStripOperate.TabIndex = 51;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.ImageTransparentColor = Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(44, 44);
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.ImageTransparentColor = Color.Magenta;
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new Size(44, 44);
            this.btnModify.Text = "修改";
            this.btnModify.Click += new EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ImageTransparentColor = Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(44, 44);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 47);
            this.dataGridView1.Margin = new Padding(4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(651, 316);
            this.dataGridView1.TabIndex = 52;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(651, 363);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Location = new Point(0, 0);
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.Text = "资质章管理";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

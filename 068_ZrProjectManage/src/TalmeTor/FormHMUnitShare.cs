/*
 * Modal dialog for searching units through TalmeTorHelper and picking one. Selected() opens the
 * form and, after it closes, returns the (unitId, unitCode, unitName) tuple stored by the select
 * action, or null when the user closed it without choosing. The query button maps the unit type
 * text to its numeric key and loads the first 20 matches into the grid. After each binding, column
 * headers, visibility and widths come from CustomKeyAttribute on unitInfo's properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ZrApplicationMap;
using ZrCommon;
using BRARITOR.Model.TalmeTor;
using BRARITOR.Model.Attributes;
using System.Reflection;
namespace ZrProjectManage.TalmeTor
{
    /// <summary>
    /// 共享单位选择
    /// </summary>
    public class FormHMUnitShare : System.Windows.Forms.Form
    {
        private ToolStrip toolStrip1;
        private Panel panel1;
        private ToolStripButton tsbSelect;
        private ToolStripButton tsbClose;
        private Label label1;
        private Button btnquery;
        private TextBox txbunitName;
        private Label label2;
        private TextBox txbunitCode;
        private DataGridView dgv;
        private Label label3;
        private ComboBox cmbUnitType;

        /// <summary>
        /// Null until a row is chosen, and Selected() returns whatever it holds when the dialog
        /// closes.
        /// </summary>
        Tuple<string, string,string> selected = null;

        private System.ComponentModel.IContainer components = null;

        //覆盖释放
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region
        public FormHMUnitShare()
        {
            InitializeComponent();

            InitializeDataGridView();
        }

        /// <summary>
        /// 初始化字段
        /// </summary>
        private void InitializeDataGridView()
        {
            dgv.RowHeadersVisible = false;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.ReadOnly = true;
            dgv.GridColor = Color.LightGray;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.BackgroundColor = Color.White;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeColumns = true;
            dgv.AllowUserToResizeRows = false;
            dgv.MultiSelect = false;
        }

        #endregion


        #region "调用模式窗体"

        public static Tuple<string, string,string> Selected()
        {
            FormHMUnitShare frm = new FormHMUnitShare();
            // ShowDialog blocks until the form closes, so selected is final when it is read.
            frm.ShowDialog();
            return frm.selected;
        }
        #endregion



        private void tsbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            if (dgv.SelectedRows.Count < 1) return;
            int index = dgv.SelectedRows[0].Index;
            // A row with no unitId is not taken, but the dialog still closes, leaving selected
            // null.
            if ( dgv.Rows[index].Cells["unitId"].Value != null)
            {
                selected = new Tuple<string, string, string>(dgv.Rows[index].Cells["unitId"].Value == null ? "" : dgv.Rows[index].Cells["unitId"].Value.ToString(), dgv.Rows[index].Cells["unitCode"].Value == null ? "" : dgv.Rows[index].Cells["unitCode"].Value.ToString(), dgv.Rows[index].Cells["unitName"].Value == null ? "" : dgv.Rows[index].Cells["unitName"].Value.ToString());
            }
            
         
            this.Close();
        }
        private void geunitList(string unitCode, string unitName,string unitType)
        {
            unitFilterInfo unitInfo = new unitFilterInfo();
            unitInfo.unitCode = unitCode;

            unitInfo.unitName = unitName;
            unitFilter filter;
            // Finds the key whose text equals the combo text. With no match, such as empty or
            // typed text, unitType keeps its default.
            foreach( int key in TalmeTorSharedDataDic.unitTypeDic.Keys)
            {
                if (TalmeTorSharedDataDic.unitTypeDic[key].Equals(unitType)){
                    unitInfo.unitType =key;
                    break;
                }
            }
            // Only page 1 with 20 rows is requested, and this form offers no paging.
            filter = new unitFilter() {
                page = 1,
                size=20,
                @params=unitInfo
            };

            unitInfoResult result = TalmeTorHelper.GetInstance(ApplicationData.FC1).get_unitPageList(filter);
            // A reply without data shows its message. A null reply changes nothing, so the grid
            // keeps its previous rows.
            if (result != null && result.data == null)
                ZRMessageBox.Show(result.message);
            else if (result != null)
                dgv.DataSource = result.data.rows;

        }

        private void btnquery_Click(object sender, EventArgs e)
        {
            geunitList(txbunitCode.Text,txbunitName.Text,cmbUnitType.Text);
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking reuses the select action, which reads the currently selected row.
            tsbSelect_Click(null,null);
        }

        private void dgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Matches each bound column to the unitInfo property of the same name. Columns whose
            // property has no CustomKeyAttribute keep their default header and width.
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                Type MyObjType = typeof(unitInfo);
                foreach (PropertyInfo Pe in MyObjType.GetProperties())
                {
                    if (Pe.Name == col.Name)
                    {
                        var objs = Pe.GetCustomAttributes(typeof(CustomKeyAttribute), false);
                        if (objs != null && objs.Any())
                        {
                            foreach (CustomKeyAttribute info in objs)
                            {
                                col.HeaderText = info.CustomKeyName;
                                col.Visible = info.Visible;
                                col.SortMode = DataGridViewColumnSortMode.Automatic;
                                // A width of 0 in the attribute means 100.
                                col.Width = info.ColumnWidth == 0 ? 100 : info.ColumnWidth;
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The grid is added to Controls first, so it docks last and fills the space left under the
        /// top-docked panel and toolbar.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.tsbClose = new ToolStripButton();
            this.tsbSelect = new ToolStripButton();
            this.panel1 = new Panel();
            this.cmbUnitType = new ComboBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.txbunitCode = new TextBox();
            this.label1 = new Label();
            this.btnquery = new Button();
            this.txbunitName = new TextBox();
            this.dgv = new DataGridView();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsbClose,
            this.tsbSelect});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(555, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbClose
            // 
            this.tsbClose.Alignment = ToolStripItemAlignment.Right;
            this.tsbClose.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbClose.ImageTransparentColor = Color.Magenta;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new Size(36, 22);
            this.tsbClose.Text = "退出";
            this.tsbClose.Click += new EventHandler(this.tsbClose_Click);
            // 
            // tsbSelect
            // 
            this.tsbSelect.Alignment = ToolStripItemAlignment.Right;
            this.tsbSelect.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbSelect.ImageTransparentColor = Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new Size(36, 22);
            this.tsbSelect.Text = "选定";
            this.tsbSelect.Click += new EventHandler(this.tsbSelect_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbUnitType);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txbunitCode);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnquery);
            this.panel1.Controls.Add(this.txbunitName);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(555, 66);
            this.panel1.TabIndex = 2;
            // 
            // cmbUnitType
            // 
            this.cmbUnitType.FormattingEnabled = true;
            this.cmbUnitType.Items.AddRange(new object[] {
            "建设单位",
            "代建单位",
            "勘察单位",
            "设计单位",
            "施工单位",
            "监理单位",
            "检测单位",
            "其他"});
            this.cmbUnitType.Location = new Point(303, 10);
            this.cmbUnitType.Name = "cmbUnitType";
            this.cmbUnitType.Size = new Size(121, 20);
            this.cmbUnitType.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(243, 15);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "单位类型";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(7, 42);
            this.label2.Name = "label2";
            this.label2.Size = new Size(101, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "统一社会信用代码";
            // 
            // txbunitCode
            // 
            this.txbunitCode.Location = new Point(114, 37);
            this.txbunitCode.Name = "txbunitCode";
            this.txbunitCode.Size = new Size(100, 21);
            this.txbunitCode.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(55, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "单位名称";
            // 
            // btnquery
            // 
            this.btnquery.Location = new Point(463, 10);
            this.btnquery.Name = "btnquery";
            this.btnquery.Size = new Size(75, 23);
            this.btnquery.TabIndex = 1;
            this.btnquery.Text = "查询";
            this.btnquery.UseVisualStyleBackColor = true;
            this.btnquery.Click += new EventHandler(this.btnquery_Click);
            // 
            // txbunitName
            // 
            this.txbunitName.Location = new Point(114, 10);
            this.txbunitName.Name = "txbunitName";
            this.txbunitName.Size = new Size(100, 21);
            this.txbunitName.TabIndex = 0;
            // 
            // dgv
            // 
            this.dgv.BackgroundColor = SystemColors.Window;
            this.dgv.BorderStyle = BorderStyle.Fixed3D;
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.Location = new Point(0, 91);
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new Size(555, 231);
            this.dgv.TabIndex = 10;
            this.dgv.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv_CellDoubleClick);
            this.dgv.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgv_DataBindingComplete);
            // 
            // FormHMUnitShare
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(555, 322);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormHMUnitShare";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择单位";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace FenmeFenSample
{
    partial class FormQuerySample
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormQuerySample));
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSelect = new System.Windows.Forms.ToolStripButton();
            this.cmbWhere1 = new System.Windows.Forms.ComboBox();
            this.cmbValue1 = new System.Windows.Forms.ComboBox();
            this.cmbWhere2 = new System.Windows.Forms.ComboBox();
            this.cmbValue2 = new System.Windows.Forms.ComboBox();
            this.cmbWhere3 = new System.Windows.Forms.ComboBox();
            this.cmbValue3 = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.dtp委托From = new System.Windows.Forms.DateTimePicker();
            this.dtp委托Tooo = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.chb委托 = new System.Windows.Forms.CheckBox();
            this.cmbCheckClass = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSelect});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(914, 32);
            this.toolStripOperate.TabIndex = 152;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSelect
            // 
            this.btnSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(44, 29);
            this.btnSelect.Text = "选择";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // cmbWhere1
            // 
            this.cmbWhere1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWhere1.FormattingEnabled = true;
            this.cmbWhere1.Location = new System.Drawing.Point(12, 66);
            this.cmbWhere1.Name = "cmbWhere1";
            this.cmbWhere1.Size = new System.Drawing.Size(121, 20);
            this.cmbWhere1.TabIndex = 56;
            // 
            // cmbValue1
            // 
            this.cmbValue1.FormattingEnabled = true;
            this.cmbValue1.Location = new System.Drawing.Point(139, 66);
            this.cmbValue1.Name = "cmbValue1";
            this.cmbValue1.Size = new System.Drawing.Size(121, 20);
            this.cmbValue1.TabIndex = 66;
            // 
            // cmbWhere2
            // 
            this.cmbWhere2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWhere2.FormattingEnabled = true;
            this.cmbWhere2.Location = new System.Drawing.Point(283, 66);
            this.cmbWhere2.Name = "cmbWhere2";
            this.cmbWhere2.Size = new System.Drawing.Size(121, 20);
            this.cmbWhere2.TabIndex = 59;
            // 
            // cmbValue2
            // 
            this.cmbValue2.FormattingEnabled = true;
            this.cmbValue2.Location = new System.Drawing.Point(410, 66);
            this.cmbValue2.Name = "cmbValue2";
            this.cmbValue2.Size = new System.Drawing.Size(121, 20);
            this.cmbValue2.TabIndex = 67;
            // 
            // cmbWhere3
            // 
            this.cmbWhere3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWhere3.FormattingEnabled = true;
            this.cmbWhere3.Location = new System.Drawing.Point(554, 66);
            this.cmbWhere3.Name = "cmbWhere3";
            this.cmbWhere3.Size = new System.Drawing.Size(121, 20);
            this.cmbWhere3.TabIndex = 61;
            // 
            // cmbValue3
            // 
            this.cmbValue3.FormattingEnabled = true;
            this.cmbValue3.Location = new System.Drawing.Point(681, 66);
            this.cmbValue3.Name = "cmbValue3";
            this.cmbValue3.Size = new System.Drawing.Size(121, 20);
            this.cmbValue3.TabIndex = 68;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(829, 45);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(61, 27);
            this.btnSearch.TabIndex = 65;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(1, 94);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(913, 343);
            this.dgvData.TabIndex = 157;
            this.dgvData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellDoubleClick);
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("winFormPager1.BackgroundImage")));
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.winFormPager1.Location = new System.Drawing.Point(0, 443);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(914, 31);
            this.winFormPager1.TabIndex = 158;
            // 
            // dtp委托From
            // 
            this.dtp委托From.CustomFormat = "yyyy-MM-dd";
            this.dtp委托From.Enabled = false;
            this.dtp委托From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp委托From.Location = new System.Drawing.Point(410, 40);
            this.dtp委托From.Name = "dtp委托From";
            this.dtp委托From.Size = new System.Drawing.Size(121, 21);
            this.dtp委托From.TabIndex = 161;
            // 
            // dtp委托Tooo
            // 
            this.dtp委托Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp委托Tooo.Enabled = false;
            this.dtp委托Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp委托Tooo.Location = new System.Drawing.Point(554, 40);
            this.dtp委托Tooo.Name = "dtp委托Tooo";
            this.dtp委托Tooo.Size = new System.Drawing.Size(121, 21);
            this.dtp委托Tooo.TabIndex = 162;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.ForeColor = System.Drawing.Color.DarkGray;
            this.label19.Location = new System.Drawing.Point(535, 46);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(12, 12);
            this.label19.TabIndex = 159;
            this.label19.Text = "-";
            // 
            // chb委托
            // 
            this.chb委托.AutoSize = true;
            this.chb委托.BackColor = System.Drawing.Color.Transparent;
            this.chb委托.ForeColor = System.Drawing.Color.Black;
            this.chb委托.Location = new System.Drawing.Point(332, 45);
            this.chb委托.Name = "chb委托";
            this.chb委托.Size = new System.Drawing.Size(72, 16);
            this.chb委托.TabIndex = 160;
            this.chb委托.Text = "委托日期";
            this.chb委托.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb委托.UseVisualStyleBackColor = false;
            this.chb委托.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // cmbCheckClass
            // 
            this.cmbCheckClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheckClass.FormattingEnabled = true;
            this.cmbCheckClass.Items.AddRange(new object[] {
            "全部"});
            this.cmbCheckClass.Location = new System.Drawing.Point(139, 40);
            this.cmbCheckClass.Name = "cmbCheckClass";
            this.cmbCheckClass.Size = new System.Drawing.Size(121, 20);
            this.cmbCheckClass.TabIndex = 163;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(80, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 164;
            this.label1.Text = "检测项目";
            // 
            // FormQuerySample
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(914, 474);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbCheckClass);
            this.Controls.Add(this.dtp委托From);
            this.Controls.Add(this.dtp委托Tooo);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.chb委托);
            this.Controls.Add(this.winFormPager1);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.cmbWhere1);
            this.Controls.Add(this.cmbValue1);
            this.Controls.Add(this.cmbWhere2);
            this.Controls.Add(this.cmbValue2);
            this.Controls.Add(this.cmbWhere3);
            this.Controls.Add(this.cmbValue3);
            this.Controls.Add(this.toolStripOperate);
            this.Controls.Add(this.btnSearch);
            this.Name = "FormQuerySample";
            this.Text = "样品查询";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnSelect;
        private System.Windows.Forms.ComboBox cmbWhere1;
        private System.Windows.Forms.ComboBox cmbValue1;
        private System.Windows.Forms.ComboBox cmbWhere2;
        private System.Windows.Forms.ComboBox cmbValue2;
        private System.Windows.Forms.ComboBox cmbWhere3;
        private System.Windows.Forms.ComboBox cmbValue3;
        private System.Windows.Forms.Button btnSearch;
        private ZrControl.DataGridViewDefault dgvData;
        private ZrDbComponent.WinFormPager winFormPager1;
        public System.Windows.Forms.DateTimePicker dtp委托From;
        public System.Windows.Forms.DateTimePicker dtp委托Tooo;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.CheckBox chb委托;
        private System.Windows.Forms.ComboBox cmbCheckClass;
        private System.Windows.Forms.Label label1;
    }
}

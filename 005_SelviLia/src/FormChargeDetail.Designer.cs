using System.Windows.Forms;
namespace SelviLia
{
    partial class FormChargeDetail
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvAddition = new ZrControl.DataGridViewEdit(this.components);
            this.Ad_TypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ad_UnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ad_Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ad_ChargeAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ad_ActualAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvCheckItem = new ZrControl.DataGridViewEdit(this.components);
            this.CheckItemGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckItemAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChargeAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ActualAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.btnConfirm = new System.Windows.Forms.ToolStripButton();
            this.btnCancel = new System.Windows.Forms.ToolStripButton();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblAmount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblAdAmount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTotal = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTips = new System.Windows.Forms.ToolStripLabel();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddition)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckItem)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.toolStripOperate.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgvAddition);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage2.Size = new System.Drawing.Size(1005, 412);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "附加费用";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dgvAddition
            // 
            this.dgvAddition.AllowDrop = true;
            this.dgvAddition.AllowUserToAddRows = false;
            this.dgvAddition.AllowUserToDeleteRows = false;
            this.dgvAddition.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAddition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAddition.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Ad_TypeName,
            this.Ad_UnitPrice,
            this.Ad_Quantity,
            this.Ad_ChargeAmount,
            this.Ad_ActualAmount});
            this.dgvAddition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAddition.Location = new System.Drawing.Point(4, 4);
            this.dgvAddition.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dgvAddition.Name = "dgvAddition";
            this.dgvAddition.RowTemplate.Height = 23;
            this.dgvAddition.Size = new System.Drawing.Size(997, 404);
            this.dgvAddition.TabIndex = 55;
            // 
            // Ad_TypeName
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Ad_TypeName.DefaultCellStyle = dataGridViewCellStyle1;
            this.Ad_TypeName.HeaderText = "收费项目";
            this.Ad_TypeName.Name = "Ad_TypeName";
            this.Ad_TypeName.ReadOnly = true;
            this.Ad_TypeName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Ad_UnitPrice
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Ad_UnitPrice.DefaultCellStyle = dataGridViewCellStyle2;
            this.Ad_UnitPrice.HeaderText = "单价（元）";
            this.Ad_UnitPrice.Name = "Ad_UnitPrice";
            this.Ad_UnitPrice.ReadOnly = true;
            // 
            // Ad_Quantity
            // 
            this.Ad_Quantity.HeaderText = "数量";
            this.Ad_Quantity.Name = "Ad_Quantity";
            // 
            // Ad_ChargeAmount
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Ad_ChargeAmount.DefaultCellStyle = dataGridViewCellStyle3;
            this.Ad_ChargeAmount.HeaderText = "收费金额（元）";
            this.Ad_ChargeAmount.Name = "Ad_ChargeAmount";
            this.Ad_ChargeAmount.ReadOnly = true;
            // 
            // Ad_ActualAmount
            // 
            this.Ad_ActualAmount.HeaderText = "实际收费（元）";
            this.Ad_ActualAmount.Name = "Ad_ActualAmount";
            this.Ad_ActualAmount.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvCheckItem);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage1.Size = new System.Drawing.Size(1005, 412);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "试验收费";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dgvCheckItem
            // 
            this.dgvCheckItem.AllowDrop = true;
            this.dgvCheckItem.AllowUserToAddRows = false;
            this.dgvCheckItem.AllowUserToDeleteRows = false;
            this.dgvCheckItem.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCheckItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCheckItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CheckItemGuid,
            this.ProjectType,
            this.CheckItemName,
            this.CheckItemAlias,
            this.TypeName,
            this.UnitPrice,
            this.Qty,
            this.ChargeAmount,
            this.ActualAmount});
            this.dgvCheckItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCheckItem.Location = new System.Drawing.Point(4, 4);
            this.dgvCheckItem.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dgvCheckItem.Name = "dgvCheckItem";
            this.dgvCheckItem.RowTemplate.Height = 23;
            this.dgvCheckItem.Size = new System.Drawing.Size(997, 404);
            this.dgvCheckItem.TabIndex = 54;
            // 
            // CheckItemGuid
            // 
            this.CheckItemGuid.HeaderText = "CheckItemGuid";
            this.CheckItemGuid.Name = "CheckItemGuid";
            this.CheckItemGuid.Visible = false;
            // 
            // ProjectType
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ProjectType.DefaultCellStyle = dataGridViewCellStyle4;
            this.ProjectType.HeaderText = "工程类型";
            this.ProjectType.MinimumWidth = 100;
            this.ProjectType.Name = "ProjectType";
            this.ProjectType.ReadOnly = true;
            // 
            // CheckItemName
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.CheckItemName.DefaultCellStyle = dataGridViewCellStyle5;
            this.CheckItemName.FillWeight = 191.8782F;
            this.CheckItemName.HeaderText = "参数名称";
            this.CheckItemName.MinimumWidth = 120;
            this.CheckItemName.Name = "CheckItemName";
            this.CheckItemName.ReadOnly = true;
            this.CheckItemName.Visible = false;
            // 
            // CheckItemAlias
            // 
            this.CheckItemAlias.HeaderText = "参数名称";
            this.CheckItemAlias.MinimumWidth = 120;
            this.CheckItemAlias.Name = "CheckItemAlias";
            this.CheckItemAlias.ReadOnly = true;
            // 
            // TypeName
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.TypeName.DefaultCellStyle = dataGridViewCellStyle6;
            this.TypeName.FillWeight = 15.19572F;
            this.TypeName.HeaderText = "收费项目";
            this.TypeName.MinimumWidth = 120;
            this.TypeName.Name = "TypeName";
            this.TypeName.ReadOnly = true;
            // 
            // UnitPrice
            // 
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightGray;
            this.UnitPrice.DefaultCellStyle = dataGridViewCellStyle7;
            this.UnitPrice.HeaderText = "单价（元）";
            this.UnitPrice.MinimumWidth = 100;
            this.UnitPrice.Name = "UnitPrice";
            this.UnitPrice.ReadOnly = true;
            // 
            // Qty
            // 
            this.Qty.HeaderText = "数量";
            this.Qty.MinimumWidth = 70;
            this.Qty.Name = "Qty";
            this.Qty.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ChargeAmount
            // 
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ChargeAmount.DefaultCellStyle = dataGridViewCellStyle8;
            this.ChargeAmount.FillWeight = 35F;
            this.ChargeAmount.HeaderText = "收费金额（元）";
            this.ChargeAmount.MinimumWidth = 150;
            this.ChargeAmount.Name = "ChargeAmount";
            this.ChargeAmount.ReadOnly = true;
            // 
            // ActualAmount
            // 
            this.ActualAmount.FillWeight = 77.35311F;
            this.ActualAmount.HeaderText = "实际收费（元）";
            this.ActualAmount.MinimumWidth = 120;
            this.ActualAmount.Name = "ActualAmount";
            this.ActualAmount.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 37);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1013, 442);
            this.tabControl1.TabIndex = 0;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConfirm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(44, 34);
            this.btnConfirm.Text = "确定";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(44, 34);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnConfirm,
            this.btnCancel,
            this.lblTips});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
            this.toolStripOperate.Size = new System.Drawing.Size(1013, 37);
            this.toolStripOperate.TabIndex = 54;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lblAmount,
            this.toolStripStatusLabel3,
            this.lblAdAmount,
            this.toolStripStatusLabel5,
            this.lblTotal});
            this.statusStrip1.Location = new System.Drawing.Point(0, 479);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1013, 22);
            this.statusStrip1.TabIndex = 56;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(77, 17);
            this.toolStripStatusLabel1.Text = "试验收费合计";
            // 
            // lblAmount
            // 
            this.lblAmount.BackColor = System.Drawing.SystemColors.Control;
            this.lblAmount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAmount.ForeColor = System.Drawing.Color.Blue;
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(11, 17);
            this.lblAmount.Text = "0";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(77, 17);
            this.toolStripStatusLabel3.Text = "附加费用合计";
            // 
            // lblAdAmount
            // 
            this.lblAdAmount.BackColor = System.Drawing.SystemColors.Control;
            this.lblAdAmount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAdAmount.ForeColor = System.Drawing.Color.Blue;
            this.lblAdAmount.Name = "lblAdAmount";
            this.lblAdAmount.Size = new System.Drawing.Size(11, 17);
            this.lblAdAmount.Text = "0";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(29, 17);
            this.toolStripStatusLabel5.Text = "总计";
            // 
            // lblTotal
            // 
            this.lblTotal.BackColor = System.Drawing.SystemColors.Control;
            this.lblTotal.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotal.ForeColor = System.Drawing.Color.Blue;
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(11, 17);
            this.lblTotal.Text = "0";
            // 
            // lblTips
            // 
            this.lblTips.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblTips.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(320, 34);
            this.lblTips.Text = "当前计算规则为 收，不会自动计算收费金额";
            // 
            // FormChargeDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 501);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FormChargeDetail";
            this.Text = "收费详情";
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAddition)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckItem)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TabPage tabPage2;
        private ZrControl.DataGridViewEdit dgvAddition;
        private System.Windows.Forms.TabPage tabPage1;
        private ZrControl.DataGridViewEdit dgvCheckItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ToolStripButton btnConfirm;
        private System.Windows.Forms.ToolStripButton btnCancel;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ad_TypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ad_UnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ad_Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ad_ChargeAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ad_ActualAmount;

        private System.Windows.Forms.DataGridViewTextBoxColumn CheckItemGuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectType;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckItemAlias;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChargeAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ActualAmount;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel lblAmount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel lblAdAmount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel lblTotal;
        private System.Windows.Forms.ToolStripLabel lblTips;
    }
}

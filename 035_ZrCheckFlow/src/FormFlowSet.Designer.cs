namespace ZrCheckFlow
{
    partial class FormFlowSet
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.btnStepZRCode = new System.Windows.Forms.ToolStripButton();
            this.btnViewDefault = new System.Windows.Forms.ToolStripButton();
            this.btnEditBatch = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.checkClassTreeForUser1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvData = new ZrControl.DataGridViewEdit(this.components);
            this.lblTips = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txbNextStep = new ZrControl.ZrDynamicTextBox(this.components);
            this.toolStripOperate.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.btnStepZRCode,
            this.btnViewDefault,
            this.btnEditBatch,
            this.btnSave});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(1117, 37);
            this.toolStripOperate.TabIndex = 49;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Red;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(200, 44);
            this.toolStripLabel1.Text = "重新登录后生效";
            this.toolStripLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnStepZRCode
            // 
            this.btnStepZRCode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStepZRCode.Name = "btnStepZRCode";
            this.btnStepZRCode.Size = new System.Drawing.Size(188, 34);
            this.btnStepZRCode.Text = "显示单独设置的检测项目";
            this.btnStepZRCode.Visible = false;
            this.btnStepZRCode.Click += new System.EventHandler(this.btnStepZRCode_Click);
            // 
            // btnViewDefault
            // 
            this.btnViewDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnViewDefault.Name = "btnViewDefault";
            this.btnViewDefault.Size = new System.Drawing.Size(108, 34);
            this.btnViewDefault.Text = "查看默认设置";
            this.btnViewDefault.Click += new System.EventHandler(this.btnViewDefault_Click);
            // 
            // btnEditBatch
            // 
            this.btnEditBatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditBatch.Name = "btnEditBatch";
            this.btnEditBatch.Size = new System.Drawing.Size(76, 34);
            this.btnEditBatch.Text = "批量编辑";
            this.btnEditBatch.Click += new System.EventHandler(this.btnEditBatch_Click);
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(44, 34);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // checkClassTreeForUser1
            // 
            this.checkClassTreeForUser1.BackColor = System.Drawing.Color.White;
            this.checkClassTreeForUser1.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkClassTreeForUser1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkClassTreeForUser1.IsNotShowConditionPanel = false;
            this.checkClassTreeForUser1.IsShowConditionPanel = false;
            this.checkClassTreeForUser1.IsUserDefinitionClickEvent = false;
            this.checkClassTreeForUser1.Location = new System.Drawing.Point(0, 37);
            this.checkClassTreeForUser1.Margin = new System.Windows.Forms.Padding(2);
            this.checkClassTreeForUser1.Name = "checkClassTreeForUser1";
            this.checkClassTreeForUser1.Size = new System.Drawing.Size(358, 513);
            this.checkClassTreeForUser1.TabIndex = 55;
            this.checkClassTreeForUser1.TupleZRCodePermission = null;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgvData);
            this.panel2.Controls.Add(this.lblTips);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(358, 37);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(466, 513);
            this.panel2.TabIndex = 58;
            // 
            // dgvData
            // 
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(0, 0);
            this.dgvData.Margin = new System.Windows.Forms.Padding(4);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.Size = new System.Drawing.Size(466, 485);
            this.dgvData.TabIndex = 57;
            // 
            // lblTips
            // 
            this.lblTips.BackColor = System.Drawing.SystemColors.Info;
            this.lblTips.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTips.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTips.ForeColor = System.Drawing.Color.Red;
            this.lblTips.Location = new System.Drawing.Point(0, 485);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(466, 28);
            this.lblTips.TabIndex = 54;
            this.lblTips.Text = "当前没有设定从默认中继承，请保存设置";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTips.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txbNextStep);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(824, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(288, 513);
            this.panel1.TabIndex = 59;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label2.Location = new System.Drawing.Point(4, 121);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(248, 64);
            this.label2.TabIndex = 53;
            this.label2.Text = "例如：经历天数有3d,7d，当前为\r\n      3d批准阶段，批准完成后跳\r\n      到7d的试验阶段，则该值应\r\n      该设置为‘试验’";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 49);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 16);
            this.label1.TabIndex = 52;
            this.label1.Text = "跨天数第一个检测阶段";
            // 
            // txbNextStep
            // 
            this.txbNextStep.BorderColor = System.Drawing.Color.Red;
            this.txbNextStep.Location = new System.Drawing.Point(12, 69);
            this.txbNextStep.Margin = new System.Windows.Forms.Padding(4);
            this.txbNextStep.Name = "txbNextStep";
            this.txbNextStep.Size = new System.Drawing.Size(140, 26);
            this.txbNextStep.TabIndex = 51;
            this.txbNextStep.ZrDescription = null;
            this.txbNextStep.ZrEnumType = (int)ZrControl.EnumList.DynamicControlEnum.非枚举;
            this.txbNextStep.ZrField = null;
            this.txbNextStep.ZrFieldLength = 0;
            this.txbNextStep.ZrFormat = null;
            this.txbNextStep.ZrIsNotNull = false;
            this.txbNextStep.ZrIsReadOnly = false;
            this.txbNextStep.ZrTable = null;
            this.txbNextStep.ZrVerify = null;
            // 
            // FormFlowSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1117, 550);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.checkClassTreeForUser1);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FormFlowSet";
            this.Text = "流程阶段配置";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private LorvoVel.CheckClassTreeForUser checkClassTreeForUser1;
        private System.Windows.Forms.ToolStripButton btnEditBatch;
        private System.Windows.Forms.Panel panel2;
        private ZrControl.DataGridViewEdit dgvData;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ZrControl.ZrDynamicTextBox txbNextStep;
        private System.Windows.Forms.ToolStripButton btnStepZRCode;
        private System.Windows.Forms.ToolStripButton btnViewDefault;
    }
}

namespace ZrSuperAdminTool.Uc
{
    partial class UcWebUIInit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcWebUIInit));
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.zrPropertyGrid1 = new ZrControl.ZrPropertyGrid();
            this.panel_Right = new System.Windows.Forms.Panel();
            this.pictureBox_Property = new System.Windows.Forms.PictureBox();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.lblTips = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSaveAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.checkClassTreeForUser1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.web隐藏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.web显示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.panel_Right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Property)).BeginInit();
            this.toolStripOperate.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabControl1);
            this.panel2.Controls.Add(this.zrPropertyGrid1);
            this.panel2.Controls.Add(this.panel_Right);
            this.panel2.Controls.Add(this.toolStripOperate);
            this.panel2.Controls.Add(this.checkClassTreeForUser1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1056, 568);
            this.panel2.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(358, 38);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(432, 530);
            this.tabControl1.TabIndex = 58;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(424, 504);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "公共委托界面";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(451, 504);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "检测项目委托控件";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(451, 504);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "检测项目试验界面";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // zrPropertyGrid1
            // 
            this.zrPropertyGrid1.Dock = System.Windows.Forms.DockStyle.Right;
            this.zrPropertyGrid1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zrPropertyGrid1.Location = new System.Drawing.Point(790, 38);
            this.zrPropertyGrid1.Margin = new System.Windows.Forms.Padding(4);
            this.zrPropertyGrid1.Name = "zrPropertyGrid1";
            this.zrPropertyGrid1.Size = new System.Drawing.Size(244, 530);
            this.zrPropertyGrid1.TabIndex = 60;
            this.zrPropertyGrid1.VisibleCustom = true;
            // 
            // panel_Right
            // 
            this.panel_Right.Controls.Add(this.pictureBox_Property);
            this.panel_Right.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_Right.Location = new System.Drawing.Point(1034, 38);
            this.panel_Right.Name = "panel_Right";
            this.panel_Right.Size = new System.Drawing.Size(22, 530);
            this.panel_Right.TabIndex = 59;
            // 
            // pictureBox_Property
            // 
            this.pictureBox_Property.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Property.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_Property.BackgroundImage")));
            this.pictureBox_Property.Location = new System.Drawing.Point(3, 2);
            this.pictureBox_Property.Name = "pictureBox_Property";
            this.pictureBox_Property.Size = new System.Drawing.Size(23, 50);
            this.pictureBox_Property.TabIndex = 0;
            this.pictureBox_Property.TabStop = false;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.lblTips,
            this.toolStripSeparator1,
            this.btnSaveAll,
            this.toolStripLabel1});
            this.toolStripOperate.Location = new System.Drawing.Point(358, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(698, 38);
            this.toolStripOperate.TabIndex = 57;
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(108, 35);
            this.btnSave.Text = "保存当前项目";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblTips
            // 
            this.lblTips.ForeColor = System.Drawing.Color.DarkRed;
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(0, 35);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // btnSaveAll
            // 
            this.btnSaveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveAll.Name = "btnSaveAll";
            this.btnSaveAll.Size = new System.Drawing.Size(76, 35);
            this.btnSaveAll.Text = "全部保存";
            this.btnSaveAll.Click += new System.EventHandler(this.btnSaveAll_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(77, 35);
            this.toolStripLabel1.Text = "上次保存：无";
            // 
            // checkClassTreeForUser1
            // 
            this.checkClassTreeForUser1.BackColor = System.Drawing.Color.White;
            this.checkClassTreeForUser1.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkClassTreeForUser1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkClassTreeForUser1.IsNotShowConditionPanel = false;
            this.checkClassTreeForUser1.IsShowConditionPanel = false;
            this.checkClassTreeForUser1.IsUserDefinitionClickEvent = false;
            this.checkClassTreeForUser1.Location = new System.Drawing.Point(0, 0);
            this.checkClassTreeForUser1.Margin = new System.Windows.Forms.Padding(2);
            this.checkClassTreeForUser1.Name = "checkClassTreeForUser1";
            this.checkClassTreeForUser1.Size = new System.Drawing.Size(358, 568);
            this.checkClassTreeForUser1.TabIndex = 6;
            this.checkClassTreeForUser1.TupleZRCodePermission = null;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.web隐藏ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.web显示ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 54);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // web隐藏ToolStripMenuItem
            // 
            this.web隐藏ToolStripMenuItem.Name = "web隐藏ToolStripMenuItem";
            this.web隐藏ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.web隐藏ToolStripMenuItem.Text = "web隐藏";
            this.web隐藏ToolStripMenuItem.Click += new System.EventHandler(this.web隐藏ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(121, 6);
            // 
            // web显示ToolStripMenuItem
            // 
            this.web显示ToolStripMenuItem.Name = "web显示ToolStripMenuItem";
            this.web显示ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.web显示ToolStripMenuItem.Text = "web显示";
            this.web显示ToolStripMenuItem.Click += new System.EventHandler(this.web显示ToolStripMenuItem_Click);
            // 
            // UcWebUIInit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UcWebUIInit";
            this.Size = new System.Drawing.Size(1056, 568);
            this.panel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.panel_Right.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Property)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripLabel lblTips;
        private LorvoVel.CheckClassTreeForUser checkClassTreeForUser1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ToolStripButton btnSaveAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem web隐藏ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem web显示ToolStripMenuItem;
        private ZrControl.ZrPropertyGrid zrPropertyGrid1;
        private System.Windows.Forms.Panel panel_Right;
        private System.Windows.Forms.PictureBox pictureBox_Property;
    }
}

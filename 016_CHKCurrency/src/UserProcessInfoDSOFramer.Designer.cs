namespace CHK_Currency
{
    partial class UserProcessInfoDSOFramer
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTips = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSaveDocument = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.btnShowToolBar = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.重新加载报告模板ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.重新获取样品信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.导入报告ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.下载报告ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.加载上一个龄期报告ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.配置导入的批注ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblTips2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTips.ForeColor = System.Drawing.Color.Red;
            this.lblTips.Location = new System.Drawing.Point(0, 0);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(401, 48);
            this.lblTips.TabIndex = 21;
            this.lblTips.Text = "提示：本系统使用的是操作系统自带的Office插件，\r\n请尽量不要在打开本界面的时候另外打开Excel程序，\r\n避免程序冲突导致系统不稳定。如遇异常请重新打" +
    "开本窗体或者重启系统。\r\n\r\n";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.lblTips);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(969, 57);
            this.panel1.TabIndex = 24;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSaveDocument,
            this.toolStripButton2,
            this.btnShowToolBar,
            this.toolStripDropDownButton1});
            this.toolStrip1.Location = new System.Drawing.Point(542, 10);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(2, 0, 1, 0);
            this.toolStrip1.Size = new System.Drawing.Size(417, 38);
            this.toolStrip1.TabIndex = 24;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnSaveDocument
            // 
            this.btnSaveDocument.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnSaveDocument.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveDocument.Name = "btnSaveDocument";
            this.btnSaveDocument.Size = new System.Drawing.Size(76, 35);
            this.btnSaveDocument.Text = "保存文档";
            this.btnSaveDocument.Click += new System.EventHandler(this.btnSaveDocument_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(76, 35);
            this.toolStripButton2.Text = "编辑文档";
            this.toolStripButton2.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnShowToolBar
            // 
            this.btnShowToolBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnShowToolBar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowToolBar.Name = "btnShowToolBar";
            this.btnShowToolBar.Size = new System.Drawing.Size(92, 35);
            this.btnShowToolBar.Text = "显示工具栏";
            this.btnShowToolBar.Click += new System.EventHandler(this.btnShowToolBar_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.重新加载报告模板ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.重新获取样品信息ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.导入报告ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.下载报告ToolStripMenuItem,
            this.toolStripMenuItem4,
            this.加载上一个龄期报告ToolStripMenuItem,
            this.toolStripMenuItem5,
            this.配置导入的批注ToolStripMenuItem});
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(85, 35);
            this.toolStripDropDownButton1.Text = "报告操作";
            // 
            // 重新加载报告模板ToolStripMenuItem
            // 
            this.重新加载报告模板ToolStripMenuItem.Name = "重新加载报告模板ToolStripMenuItem";
            this.重新加载报告模板ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.重新加载报告模板ToolStripMenuItem.Text = "重新加载报告模板";
            this.重新加载报告模板ToolStripMenuItem.Click += new System.EventHandler(this.重新加载报告模板ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(217, 6);
            // 
            // 重新获取样品信息ToolStripMenuItem
            // 
            this.重新获取样品信息ToolStripMenuItem.Name = "重新获取样品信息ToolStripMenuItem";
            this.重新获取样品信息ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.重新获取样品信息ToolStripMenuItem.Text = "重新获取样品信息";
            this.重新获取样品信息ToolStripMenuItem.Click += new System.EventHandler(this.重新获取样品信息ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(217, 6);
            // 
            // 导入报告ToolStripMenuItem
            // 
            this.导入报告ToolStripMenuItem.Name = "导入报告ToolStripMenuItem";
            this.导入报告ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.导入报告ToolStripMenuItem.Text = "导入报告";
            this.导入报告ToolStripMenuItem.Click += new System.EventHandler(this.导入报告ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(217, 6);
            // 
            // 下载报告ToolStripMenuItem
            // 
            this.下载报告ToolStripMenuItem.Name = "下载报告ToolStripMenuItem";
            this.下载报告ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.下载报告ToolStripMenuItem.Text = "下载报告";
            this.下载报告ToolStripMenuItem.Click += new System.EventHandler(this.下载报告ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(217, 6);
            // 
            // 加载上一个龄期报告ToolStripMenuItem
            // 
            this.加载上一个龄期报告ToolStripMenuItem.Name = "加载上一个龄期报告ToolStripMenuItem";
            this.加载上一个龄期报告ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.加载上一个龄期报告ToolStripMenuItem.Text = "加载上一个龄期报告";
            this.加载上一个龄期报告ToolStripMenuItem.Click += new System.EventHandler(this.加载上一个龄期报告ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(217, 6);
            // 
            // 配置导入的批注ToolStripMenuItem
            // 
            this.配置导入的批注ToolStripMenuItem.Name = "配置导入的批注ToolStripMenuItem";
            this.配置导入的批注ToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.配置导入的批注ToolStripMenuItem.Text = "配置导入的批注";
            this.配置导入的批注ToolStripMenuItem.Click += new System.EventHandler(this.配置导入的批注ToolStripMenuItem_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblTips2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 57);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(969, 382);
            this.panel3.TabIndex = 25;
            // 
            // lblTips2
            // 
            this.lblTips2.BackColor = System.Drawing.SystemColors.Info;
            this.lblTips2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTips2.ForeColor = System.Drawing.Color.Red;
            this.lblTips2.Location = new System.Drawing.Point(0, 0);
            this.lblTips2.Name = "lblTips2";
            this.lblTips2.Size = new System.Drawing.Size(969, 30);
            this.lblTips2.TabIndex = 22;
            this.lblTips2.Text = "如若要编辑文件请单击编辑文档";
            this.lblTips2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UserProcessInfoDSOFramer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "UserProcessInfoDSOFramer";
            this.Size = new System.Drawing.Size(969, 439);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

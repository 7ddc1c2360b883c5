namespace ZrControl
{
    partial class ZrPropertyGrid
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel_Main = new System.Windows.Forms.Panel();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.comboBox_SubControl = new System.Windows.Forms.ComboBox();
            this.panel_Top = new System.Windows.Forms.Panel();
            this.zrHeaderClose1 = new ZrControl.ZrHeaderClose();
            this.zrHeaderPinAutoHide = new ZrControl.ZrHeaderPin();
            this.label_text = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pal_Left = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_Main.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.pal_Left.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.panel_Bottom);
            this.panel_Main.Controls.Add(this.panel_Top);
            this.panel_Main.Controls.Add(this.label3);
            this.panel_Main.Controls.Add(this.pal_Left);
            this.panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Main.Location = new System.Drawing.Point(0, 0);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(300, 442);
            this.panel_Main.TabIndex = 7;
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.AutoScroll = true;
            this.panel_Bottom.Controls.Add(this.propertyGrid1);
            this.panel_Bottom.Controls.Add(this.comboBox_SubControl);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Bottom.Location = new System.Drawing.Point(6, 22);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(293, 420);
            this.panel_Bottom.TabIndex = 1;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 20);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(293, 400);
            this.propertyGrid1.TabIndex = 3;
            // 
            // comboBox_SubControl
            // 
            this.comboBox_SubControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBox_SubControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SubControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_SubControl.FormattingEnabled = true;
            this.comboBox_SubControl.Location = new System.Drawing.Point(0, 0);
            this.comboBox_SubControl.Name = "comboBox_SubControl";
            this.comboBox_SubControl.Size = new System.Drawing.Size(293, 20);
            this.comboBox_SubControl.TabIndex = 1;
            this.comboBox_SubControl.SelectedIndexChanged += new System.EventHandler(this.comboBox_SubControl_SelectedIndexChanged);
            // 
            // panel_Top
            // 
            this.panel_Top.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panel_Top.Controls.Add(this.zrHeaderClose1);
            this.panel_Top.Controls.Add(this.zrHeaderPinAutoHide);
            this.panel_Top.Controls.Add(this.label_text);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Top.Location = new System.Drawing.Point(6, 0);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(293, 22);
            this.panel_Top.TabIndex = 0;
            // 
            // zrHeaderClose1
            // 
            this.zrHeaderClose1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zrHeaderClose1.Location = new System.Drawing.Point(274, 2);
            this.zrHeaderClose1.Name = "zrHeaderClose1";
            this.zrHeaderClose1.Size = new System.Drawing.Size(18, 18);
            this.zrHeaderClose1.TabIndex = 4;
            this.zrHeaderClose1.Text = "ctl_HeaderClose1";
            this.zrHeaderClose1.Click += new System.EventHandler(this.ctl_HeaderClose1_Click);
            // 
            // zrHeaderPinAutoHide
            // 
            this.zrHeaderPinAutoHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zrHeaderPinAutoHide.AutoHide = true;
            this.zrHeaderPinAutoHide.Location = new System.Drawing.Point(250, 2);
            this.zrHeaderPinAutoHide.Name = "zrHeaderPinAutoHide";
            this.zrHeaderPinAutoHide.Size = new System.Drawing.Size(18, 18);
            this.zrHeaderPinAutoHide.TabIndex = 3;
            this.zrHeaderPinAutoHide.Text = "ctl_HeaderPin1";
            this.zrHeaderPinAutoHide.Click += new System.EventHandler(this.ctl_HeaderPin_AutoHide_Click);
            // 
            // label_text
            // 
            this.label_text.AutoSize = true;
            this.label_text.ForeColor = System.Drawing.SystemColors.Window;
            this.label_text.Location = new System.Drawing.Point(3, 5);
            this.label_text.Name = "label_text";
            this.label_text.Size = new System.Drawing.Size(29, 12);
            this.label_text.TabIndex = 0;
            this.label_text.Text = "属性";
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Dock = System.Windows.Forms.DockStyle.Right;
            this.label3.Location = new System.Drawing.Point(299, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(1, 442);
            this.label3.TabIndex = 7;
            this.label3.Text = "label3";
            // 
            // pal_Left
            // 
            this.pal_Left.Controls.Add(this.label2);
            this.pal_Left.Controls.Add(this.label1);
            this.pal_Left.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.pal_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.pal_Left.Location = new System.Drawing.Point(0, 0);
            this.pal_Left.Margin = new System.Windows.Forms.Padding(0);
            this.pal_Left.Name = "pal_Left";
            this.pal_Left.Size = new System.Drawing.Size(6, 442);
            this.pal_Left.TabIndex = 6;
            this.pal_Left.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pal_Left_MouseDown);
            this.pal_Left.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pal_Left_MouseUp);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Dock = System.Windows.Forms.DockStyle.Right;
            this.label2.Location = new System.Drawing.Point(5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1, 442);
            this.label2.TabIndex = 1;
            this.label2.Text = "label2";
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1, 442);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // ZrPropertyGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_Main);
            this.Name = "ZrPropertyGrid";
            this.Size = new System.Drawing.Size(300, 442);
            this.Leave += new System.EventHandler(this.ctl_PropertyGrid_Leave);
            this.panel_Main.ResumeLayout(false);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Top.PerformLayout();
            this.pal_Left.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Main;
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.ComboBox comboBox_SubControl;
        private System.Windows.Forms.Panel panel_Top;
        private System.Windows.Forms.Label label_text;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pal_Left;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ZrHeaderClose zrHeaderClose1;
        private ZrHeaderPin zrHeaderPinAutoHide;
    }
}

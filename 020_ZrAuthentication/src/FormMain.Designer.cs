using ZrUserFormBase;

namespace ZrAuthentication
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.authCNAS = new ZrAuthentication.UCAuth();
            this.authCMA = new ZrAuthentication.UCAuth();
            this.authCAL = new ZrAuthentication.UCAuth();
            this.authOther = new ZrAuthentication.UCAuth();
            this.btnAuthUnify = new System.Windows.Forms.ToolStripButton();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.btnAuthUnify});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(1106, 35);
            this.toolStripOperate.TabIndex = 50;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Gray;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(80, 32);
            this.toolStripLabel1.Text = "双击即可修改";
            // 
            // authCNAS
            // 
            this.authCNAS.AuthClassify = "CNAS";
            this.authCNAS.AuthDateEnd = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
            this.authCNAS.AuthDateStart = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
            this.authCNAS.AuthImage = null;
            this.authCNAS.AuthNO = "";
            this.authCNAS.AuthSubhead = "有效期1";
            this.authCNAS.AuthTitle = "编号";
            this.authCNAS.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.authCNAS.BackColor = System.Drawing.Color.White;
            this.authCNAS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.authCNAS.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.authCNAS.Location = new System.Drawing.Point(573, 49);
            this.authCNAS.Margin = new System.Windows.Forms.Padding(4);
            this.authCNAS.Name = "authCNAS";
            this.authCNAS.Size = new System.Drawing.Size(228, 372);
            this.authCNAS.TabIndex = 53;
            // 
            // authCMA
            // 
            this.authCMA.AuthClassify = "CMA";
            this.authCMA.AuthDateEnd = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
            this.authCMA.AuthDateStart = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
            this.authCMA.AuthImage = null;
            this.authCMA.AuthNO = "";
            this.authCMA.AuthSubhead = "有效期1";
            this.authCMA.AuthTitle = "编号";
            this.authCMA.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.authCMA.BackColor = System.Drawing.Color.White;
            this.authCMA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.authCMA.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.authCMA.Location = new System.Drawing.Point(302, 49);
            this.authCMA.Margin = new System.Windows.Forms.Padding(4);
            this.authCMA.Name = "authCMA";
            this.authCMA.Size = new System.Drawing.Size(228, 372);
            this.authCMA.TabIndex = 52;
            // 
            // authCAL
            // 
            this.authCAL.AuthClassify = "CAL";
            this.authCAL.AuthDateEnd = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
            this.authCAL.AuthDateStart = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
            this.authCAL.AuthImage = null;
            this.authCAL.AuthNO = "";
            this.authCAL.AuthSubhead = "有效期1";
            this.authCAL.AuthTitle = "编号";
            this.authCAL.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.authCAL.BackColor = System.Drawing.Color.White;
            this.authCAL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.authCAL.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.authCAL.Location = new System.Drawing.Point(31, 49);
            this.authCAL.Margin = new System.Windows.Forms.Padding(4);
            this.authCAL.Name = "authCAL";
            this.authCAL.Size = new System.Drawing.Size(228, 372);
            this.authCAL.TabIndex = 51;
            // 
            // authOther
            // 
            this.authOther.AuthClassify = "Other";
            this.authOther.AuthDateEnd = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
            this.authOther.AuthDateStart = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
            this.authOther.AuthImage = null;
            this.authOther.AuthNO = "";
            this.authOther.AuthSubhead = "有效期1";
            this.authOther.AuthTitle = "编号";
            this.authOther.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.authOther.BackColor = System.Drawing.Color.White;
            this.authOther.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.authOther.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.authOther.Location = new System.Drawing.Point(844, 49);
            this.authOther.Margin = new System.Windows.Forms.Padding(4);
            this.authOther.Name = "authOther";
            this.authOther.Size = new System.Drawing.Size(228, 372);
            this.authOther.TabIndex = 54;
            // 
            // btnAuthUnify
            // 
            this.btnAuthUnify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAuthUnify.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAuthUnify.Image = ((System.Drawing.Image)(resources.GetObject("btnAuthUnify.Image")));
            this.btnAuthUnify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAuthUnify.Name = "btnAuthUnify";
            this.btnAuthUnify.Size = new System.Drawing.Size(76, 32);
            this.btnAuthUnify.Text = "整章模式";
            this.btnAuthUnify.Click += new System.EventHandler(this.btnAuthUnify_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1106, 434);
            this.Controls.Add(this.authOther);
            this.Controls.Add(this.authCNAS);
            this.Controls.Add(this.authCMA);
            this.Controls.Add(this.authCAL);
            this.Controls.Add(this.toolStripOperate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.Text = "认证管理";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripOperate;
        private UCAuth authCAL;
        private UCAuth authCMA;
        private UCAuth authCNAS;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private UCAuth authOther;
        private System.Windows.Forms.ToolStripButton btnAuthUnify;
    }
}

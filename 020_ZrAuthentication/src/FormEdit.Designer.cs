using ZrUserFormBase;

namespace ZrAuthentication
{
    partial class FormEdit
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
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnModifyImage = new System.Windows.Forms.ToolStripButton();
            this.btnReset = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txbAuthNo = new System.Windows.Forms.TextBox();
            this.txbAuthTitle = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbAuthSubhead = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpAuthDateStart = new System.Windows.Forms.DateTimePicker();
            this.dtpAuthDateEnd = new System.Windows.Forms.DateTimePicker();
            this.ucAuth1 = new ZrAuthentication.UCAuth();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.btnModifyImage,
            this.btnReset});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(606, 47);
            this.toolStripOperate.TabIndex = 51;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(44, 44);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnModifyImage
            // 
            this.btnModifyImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnModifyImage.Name = "btnModifyImage";
            this.btnModifyImage.Size = new System.Drawing.Size(76, 44);
            this.btnModifyImage.Text = "修改图片";
            this.btnModifyImage.Click += new System.EventHandler(this.btnModifyImage_Click);
            // 
            // btnReset
            // 
            this.btnReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(76, 44);
            this.btnReset.Text = "恢复默认";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(44, 68);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.TabIndex = 53;
            this.label1.Text = "编号";
            // 
            // txbAuthNo
            // 
            this.txbAuthNo.Location = new System.Drawing.Point(44, 103);
            this.txbAuthNo.Margin = new System.Windows.Forms.Padding(4);
            this.txbAuthNo.Name = "txbAuthNo";
            this.txbAuthNo.Size = new System.Drawing.Size(284, 26);
            this.txbAuthNo.TabIndex = 54;
            // 
            // txbAuthTitle
            // 
            this.txbAuthTitle.Location = new System.Drawing.Point(44, 282);
            this.txbAuthTitle.Margin = new System.Windows.Forms.Padding(4);
            this.txbAuthTitle.Name = "txbAuthTitle";
            this.txbAuthTitle.Size = new System.Drawing.Size(284, 26);
            this.txbAuthTitle.TabIndex = 56;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(44, 247);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 55;
            this.label2.Text = "标题";
            // 
            // txbAuthSubhead
            // 
            this.txbAuthSubhead.Location = new System.Drawing.Point(44, 376);
            this.txbAuthSubhead.Margin = new System.Windows.Forms.Padding(4);
            this.txbAuthSubhead.Name = "txbAuthSubhead";
            this.txbAuthSubhead.Size = new System.Drawing.Size(284, 26);
            this.txbAuthSubhead.TabIndex = 58;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(44, 342);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 16);
            this.label3.TabIndex = 57;
            this.label3.Text = "副标题";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(44, 143);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 16);
            this.label4.TabIndex = 59;
            this.label4.Text = "有效期";
            // 
            // dtpAuthDateStart
            // 
            this.dtpAuthDateStart.CustomFormat = "yyyy-MM-dd";
            this.dtpAuthDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAuthDateStart.Location = new System.Drawing.Point(44, 175);
            this.dtpAuthDateStart.Margin = new System.Windows.Forms.Padding(4);
            this.dtpAuthDateStart.Name = "dtpAuthDateStart";
            this.dtpAuthDateStart.Size = new System.Drawing.Size(132, 26);
            this.dtpAuthDateStart.TabIndex = 60;
            // 
            // dtpAuthDateEnd
            // 
            this.dtpAuthDateEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpAuthDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAuthDateEnd.Location = new System.Drawing.Point(196, 175);
            this.dtpAuthDateEnd.Margin = new System.Windows.Forms.Padding(4);
            this.dtpAuthDateEnd.Name = "dtpAuthDateEnd";
            this.dtpAuthDateEnd.Size = new System.Drawing.Size(132, 26);
            this.dtpAuthDateEnd.TabIndex = 61;
            // 
            // ucAuth1
            // 
            this.ucAuth1.AuthClassify = "CANS";
            this.ucAuth1.AuthDateEnd = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
            this.ucAuth1.AuthDateStart = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
            this.ucAuth1.AuthImage = null;
            this.ucAuth1.AuthNO = "";
            this.ucAuth1.AuthSubhead = "有效期1";
            this.ucAuth1.AuthTitle = "编号";
            this.ucAuth1.BackColor = System.Drawing.Color.White;
            this.ucAuth1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucAuth1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucAuth1.Location = new System.Drawing.Point(358, 51);
            this.ucAuth1.Margin = new System.Windows.Forms.Padding(4);
            this.ucAuth1.Name = "ucAuth1";
            this.ucAuth1.Size = new System.Drawing.Size(228, 372);
            this.ucAuth1.TabIndex = 62;
            // 
            // FormEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 436);
            this.Controls.Add(this.ucAuth1);
            this.Controls.Add(this.dtpAuthDateEnd);
            this.Controls.Add(this.dtpAuthDateStart);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txbAuthSubhead);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txbAuthTitle);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txbAuthNo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEdit";
            this.Text = "编辑";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnModifyImage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbAuthNo;
        private System.Windows.Forms.TextBox txbAuthTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbAuthSubhead;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpAuthDateStart;
        private System.Windows.Forms.DateTimePicker dtpAuthDateEnd;
        private UCAuth ucAuth1;
        private System.Windows.Forms.ToolStripButton btnReset;
    }
}

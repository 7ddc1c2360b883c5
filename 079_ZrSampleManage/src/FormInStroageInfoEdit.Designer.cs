using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZrSampleManage
{
    partial class FormInStroageInfoEdit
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
            this.components = new System.ComponentModel.Container();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txbSendPerson = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbBarcode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbSampleID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbQuantity = new ZrControl.ZrDynamicTextBox(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpInDateTime = new System.Windows.Forms.DateTimePicker();
            this.dtpOutDateTime = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.txbOutPerson = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panOut = new System.Windows.Forms.Panel();
            this.txbReceivePerson = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.toolStripOperate.SuspendLayout();
            this.panOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.btnClose});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(563, 41);
            this.toolStripOperate.TabIndex = 55;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(36, 38);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(36, 38);
            this.btnClose.Text = "取消";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 56;
            this.label1.Text = "送样人\\单位";
            // 
            // txbSendPerson
            // 
            this.txbSendPerson.BorderColor = System.Drawing.Color.Red;
            this.txbSendPerson.Location = new System.Drawing.Point(111, 102);
            this.txbSendPerson.Name = "txbSendPerson";
            this.txbSendPerson.Size = new System.Drawing.Size(412, 21);
            this.txbSendPerson.TabIndex = 57;
            this.txbSendPerson.ZrDescription = null;
            this.txbSendPerson.ZrEnumType = (int)ZrControl.EnumList.DynamicControlEnum.非枚举;
            this.txbSendPerson.ZrField = null;
            this.txbSendPerson.ZrFieldLength = 0;
            this.txbSendPerson.ZrFormat = null;
            this.txbSendPerson.ZrIsNotNull = false;
            this.txbSendPerson.ZrIsReadOnly = false;
            this.txbSendPerson.ZrTable = null;
            this.txbSendPerson.ZrVerify = null;
            // 
            // txbBarcode
            // 
            this.txbBarcode.Location = new System.Drawing.Point(111, 151);
            this.txbBarcode.Name = "txbBarcode";
            this.txbBarcode.Size = new System.Drawing.Size(412, 21);
            this.txbBarcode.TabIndex = 59;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(58, 154);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 58;
            this.label2.Text = "条形码";
            // 
            // txbSampleID
            // 
            this.txbSampleID.Location = new System.Drawing.Point(111, 56);
            this.txbSampleID.Name = "txbSampleID";
            this.txbSampleID.ReadOnly = true;
            this.txbSampleID.Size = new System.Drawing.Size(209, 21);
            this.txbSampleID.TabIndex = 61;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(46, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 60;
            this.label3.Text = "样品编号";
            // 
            // txbQuantity
            // 
            this.txbQuantity.BorderColor = System.Drawing.Color.Red;
            this.txbQuantity.Location = new System.Drawing.Point(111, 198);
            this.txbQuantity.Name = "txbQuantity";
            this.txbQuantity.Size = new System.Drawing.Size(209, 21);
            this.txbQuantity.TabIndex = 63;
            this.txbQuantity.ZrDescription = null;
            this.txbQuantity.ZrEnumType = (int)ZrControl.EnumList.DynamicControlEnum.非枚举;
            this.txbQuantity.ZrField = null;
            this.txbQuantity.ZrFieldLength = 0;
            this.txbQuantity.ZrFormat = null;
            this.txbQuantity.ZrIsNotNull = false;
            this.txbQuantity.ZrIsReadOnly = false;
            this.txbQuantity.ZrTable = null;
            this.txbQuantity.ZrVerify = null;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(47, 202);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 62;
            this.label4.Text = "送样数量";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(326, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 65;
            this.label6.Text = "入库时间";
            // 
            // dtpInDateTime
            // 
            this.dtpInDateTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpInDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpInDateTime.Location = new System.Drawing.Point(385, 56);
            this.dtpInDateTime.Name = "dtpInDateTime";
            this.dtpInDateTime.Size = new System.Drawing.Size(138, 21);
            this.dtpInDateTime.TabIndex = 66;
            // 
            // dtpOutDateTime
            // 
            this.dtpOutDateTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpOutDateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOutDateTime.Location = new System.Drawing.Point(84, 5);
            this.dtpOutDateTime.Name = "dtpOutDateTime";
            this.dtpOutDateTime.Size = new System.Drawing.Size(138, 21);
            this.dtpOutDateTime.TabIndex = 68;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 67;
            this.label7.Text = "出库时间";
            // 
            // txbOutPerson
            // 
            this.txbOutPerson.Location = new System.Drawing.Point(392, 5);
            this.txbOutPerson.Name = "txbOutPerson";
            this.txbOutPerson.ReadOnly = true;
            this.txbOutPerson.Size = new System.Drawing.Size(106, 21);
            this.txbOutPerson.TabIndex = 70;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(337, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 69;
            this.label8.Text = "出库人";
            // 
            // panOut
            // 
            this.panOut.Controls.Add(this.txbOutPerson);
            this.panOut.Controls.Add(this.label7);
            this.panOut.Controls.Add(this.label8);
            this.panOut.Controls.Add(this.dtpOutDateTime);
            this.panOut.Location = new System.Drawing.Point(25, 248);
            this.panOut.Name = "panOut";
            this.panOut.Size = new System.Drawing.Size(526, 31);
            this.panOut.TabIndex = 71;
            // 
            // txbReceivePerson
            // 
            this.txbReceivePerson.Location = new System.Drawing.Point(417, 198);
            this.txbReceivePerson.Name = "txbReceivePerson";
            this.txbReceivePerson.Size = new System.Drawing.Size(106, 21);
            this.txbReceivePerson.TabIndex = 73;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(362, 201);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 72;
            this.label9.Text = "收样人";
            // 
            // FormInStroageInfoEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(563, 301);
            this.Controls.Add(this.txbReceivePerson);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.panOut);
            this.Controls.Add(this.dtpInDateTime);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txbQuantity);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txbSampleID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txbBarcode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txbSendPerson);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStripOperate);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormInStroageInfoEdit";
            this.Text = "样品入库";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.panOut.ResumeLayout(false);
            this.panOut.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private ToolStripButton btnClose;
        private Label label1;
        private ZrControl.ZrDynamicTextBox txbSendPerson;
        private TextBox txbBarcode;
        private Label label2;
        private TextBox txbSampleID;
        private Label label3;
        private ZrControl.ZrDynamicTextBox txbQuantity;
        private Label label4;
        private Label label6;
        private DateTimePicker dtpInDateTime;
        private DateTimePicker dtpOutDateTime;
        private Label label7;
        private TextBox txbOutPerson;
        private Label label8;
        private Panel panOut;
        private TextBox txbReceivePerson;
        private Label label9;
    }
}

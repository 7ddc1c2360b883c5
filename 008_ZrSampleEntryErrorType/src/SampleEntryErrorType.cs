/*
 * Modal dialog that asks for an entry error type and reason and hands them back to the caller as a
 * pair. ShowMessage blocks in ShowDialog and then returns whatever the buttons last stored in
 * returninfor. Confirm stores the combo and text box values, clear stores two empty strings, and
 * cancel stores two nulls. Closing the window another way returns whatever was last stored, which
 * is two nulls at first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrCommon.F11;

namespace ZrSampleEntryErrorType
{
    public class SampleEntryErrorType : Form
    {
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private ToolStripButton btnCancel;
        private ToolStripLabel lblNodeName;
        private Label label2;
        private ComboBox cmbEntryErrorType;
        private Label label1;
        private TextBox txbEntryErrorReason;
        /// <summary>
        /// Nulls mean no choice was made and empty strings mean clear, so callers can tell a cancel
        /// from a clear.
        /// </summary>
        private Tuple<string,string> returninfor =  new Tuple<string, string>(null,null);
        private IContainer components = null;
        private ToolStripButton btnClear;

        public SampleEntryErrorType()
        {
            InitializeComponent();
            HelperF11.FillAndSetF11(cmbEntryErrorType, "准确性考核错误类型", "ALL", null, true, false);
        }

        public Tuple<string,string> ShowMessage()
        {
            this.ShowDialog();
            return returninfor;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            returninfor = new Tuple<string, string>(null, null);
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Confirm needs some text in the combo; the reason may be empty.
            if (string.IsNullOrEmpty(cmbEntryErrorType.Text))
            {
                MsgShow.MsgError("请选择错误类型","系统消息");
                return;
            }

            returninfor=new Tuple<string, string>(cmbEntryErrorType.Text, txbEntryErrorReason.Text);
            this.Close();

        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clearing asks for confirmation first; declining keeps the dialog open and leaves
            // returninfor unchanged.
            if (!MsgShow.MsgOK("是否确定清除所选样品的错误类型", "系统消息"))
            {
                return;
            }

            returninfor = new Tuple<string, string>(string.Empty, string.Empty);
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnSave = new ToolStripButton();
            this.btnCancel = new ToolStripButton();
            this.btnClear = new ToolStripButton();
            this.lblNodeName = new ToolStripLabel();
            cmbEntryErrorType=new ComboBox();
            label1 = new Label();
            label2 = new Label();
            txbEntryErrorReason = new TextBox();
            toolStripOperate.SuspendLayout();
            SuspendLayout();
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] { this.btnSave, this.btnCancel, this.btnClear,this.lblNodeName});
            this.toolStripOperate.Location = new Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new Size(499, 0x27);
            this.toolStripOperate.TabIndex = 0x36;
            this.toolStripOperate.Text = "toolStrip1";
            this.btnSave.ImageTransparentColor = Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x2c, 0x24);
            this.btnSave.Text = "确定";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.ImageTransparentColor = Color.Magenta;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x2c, 0x24);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnClear.Alignment = ToolStripItemAlignment.Right;
            this.btnClear.ImageTransparentColor = Color.Magenta;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(108, 36);
            this.btnClear.Text = "清除错误类型";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.lblNodeName.Alignment = ToolStripItemAlignment.Right;
            this.lblNodeName.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lblNodeName.ForeColor = SystemColors.MenuHighlight;
            this.lblNodeName.Name = "lblNodeName";
            this.lblNodeName.Size = new Size(0, 0x24);
            cmbEntryErrorType.FormattingEnabled=true;
            cmbEntryErrorType.Location=new Point(87, 45);
            cmbEntryErrorType.Name="cmbEntryErrorType";
            cmbEntryErrorType.Size=new Size(390, 20);
            cmbEntryErrorType.TabIndex=3;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 10f);
            this.label1.Location = new Point(15, 78);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "错误原因：";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 10f);
            this.label2.Location = new Point(15, 46);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "错误类型：";
            txbEntryErrorReason.Font=new Font("宋体", 12.0f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            txbEntryErrorReason.Location=new Point(87, 72);
            txbEntryErrorReason.Margin=new Padding(4);
            txbEntryErrorReason.Multiline=true;
            txbEntryErrorReason.Name="txbEntryErrorReason";
            txbEntryErrorReason.Size=new Size(390, 139);
            txbEntryErrorReason.TabIndex=6;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(499, 225);
            Controls.Add(this.txbEntryErrorReason);
            Controls.Add(this.label1);
            Controls.Add(cmbEntryErrorType);
            Controls.Add(this.label2);
            Controls.Add(this.toolStripOperate);
            Name = "SampleEntryErrorType";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "错误类型";
            toolStripOperate.ResumeLayout(false);
            toolStripOperate.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

/*
 * Dialog that edits one overtime remark for a set of samples sharing a ZRCode and FC. The
 * constructor keeps the ids, code and FC in fields and preloads the text box with the remark of
 * the first sample only. Save writes the box's text to every sample through
 * BLLOvertimeRemark.UpdateOvertimeRemark.
 */
namespace ZrSampleEntryErrorType
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BRARITOR.Base.CommonFunctions;
    using ZrSampleEntryErrorType.BLL;

    public class FormOvertimeRemark : Form
    {
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private ToolStripButton btnCancel;
        private ToolStripLabel lblNodeName;
        private Label label1;
        private TextBox txbEntryErrorReason;
        private List<string> _sampleids=new List<string>();
        private string _zrcode=string.Empty;
        private string _fc=string.Empty;
        private BLLOvertimeRemark bllOvertimeRemark = new BLLOvertimeRemark();
        private IContainer components = null;

        public FormOvertimeRemark(List<string> sampleids, string zrcode, string fc)
        {
            InitializeComponent();
            _sampleids = sampleids;
            _zrcode = zrcode;
            _fc = fc;
            // sampleids[0] needs at least one id; an empty list throws here.
            txbEntryErrorReason.Text=bllOvertimeRemark.GetOvertimeRemark(sampleids[0], zrcode, fc);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The form closes only on a true result; on false it stays open with its text and
            // shows no message.
            if (bllOvertimeRemark.UpdateOvertimeRemark(_sampleids, _zrcode,txbEntryErrorReason.Text, _fc))
            {
                MsgShow.MsgInfo("保存成功", "系统消息");
                this.Close();
            }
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
            this.lblNodeName = new ToolStripLabel();
            this.label1 = new Label();
            txbEntryErrorReason=new TextBox();
            toolStripOperate.SuspendLayout();
            SuspendLayout();
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] { this.btnSave, this.btnCancel, this.lblNodeName});
            this.toolStripOperate.Location = new Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new Size(499, 0x27);
            this.toolStripOperate.TabIndex = 0x36;
            this.toolStripOperate.Text = "toolStrip1";
            this.btnSave.ImageTransparentColor = Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x2c, 0x24);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.ImageTransparentColor = Color.Magenta;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x2c, 0x24);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.lblNodeName.Alignment = ToolStripItemAlignment.Right;
            this.lblNodeName.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lblNodeName.ForeColor = SystemColors.MenuHighlight;
            this.lblNodeName.Name = "lblNodeName";
            this.lblNodeName.Size = new Size(0, 0x24);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 10f);
            this.label1.Location = new Point(14, 49);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "超时原因：";
            txbEntryErrorReason.Font=new Font("宋体", 12.0f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            txbEntryErrorReason.Location=new Point(86, 43);
            txbEntryErrorReason.Margin=new Padding(4);
            txbEntryErrorReason.Multiline=true;
            txbEntryErrorReason.Name="txbEntryErrorReason";
            txbEntryErrorReason.Size=new Size(390, 169);
            txbEntryErrorReason.TabIndex=6;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(499, 225);
            Controls.Add(this.txbEntryErrorReason);
            Controls.Add(this.label1);
            Controls.Add(this.toolStripOperate);
            Name = "FormOvertimeRemark";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "超时备注";
            toolStripOperate.ResumeLayout(false);
            toolStripOperate.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

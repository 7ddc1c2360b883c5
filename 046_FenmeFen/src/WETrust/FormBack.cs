/*
 * A small dialog that collects a reason for sending one record back; the record is identified by
 * the row ID given to the constructor. Saving passes that ID and the reason to
 * BllWETrust.TrustBack, then closes with DialogResult.OK so the caller can reload its list. Cancel
 * just closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using FenmeFenUserConfig;
using ZrUserFormBase;
using ZrDbComponent;
using BRARITOR.Model;
using ZrApplicationMap;
using Newtonsoft.Json;
using BRARITOR.ReportID;
using BRARITOR.Base.SystemInfo;
using BRARITOR.Model.Other;
using BRARITOR.Base.ZrLog;
using ZrRegistration;
using ZrSystemManage;
using ZrCHKFormBase;
using ZrSystemSet;
using ZrProjectManage;
using ZrProcessInterface;
using prireRen.PreviewPdf;

namespace FenmeFen.WETrust
{
    public class FormBack : ZrUserFormBase.FormEditBase
    {
        string RowID;
        public TextBox txbReason;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private ToolStripButton btnCancel;

        private System.ComponentModel.IContainer components = null;

        public FormBack(string rowid)
        {
            InitializeComponent();
            this.RowID = rowid;
        }

        /// <summary>
        /// A blank or whitespace-only reason is refused with a warning and the dialog stays open,
        /// so TrustBack is only reached with some text.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //退回
            if (string.IsNullOrWhiteSpace(txbReason.Text))
            {
                MsgShow.MsgWarm("请输入退回原因", "系统消息");
                return;
            }
            var bll = new BllWETrust();
            bll.TrustBack(RowID, txbReason.Text);
            // The caller checks for OK before refreshing its grid. A cancelled dialog leaves the
            // result unset.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBack));
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnCancel = new System.Windows.Forms.ToolStripButton();
            this.txbReason = new System.Windows.Forms.TextBox();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.btnCancel});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(539, 39);
            this.toolStripOperate.TabIndex = 108;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(44, 36);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(44, 36);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txbReason
            // 
            this.txbReason.BackColor = System.Drawing.SystemColors.Window;
            this.txbReason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txbReason.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txbReason.Location = new System.Drawing.Point(0, 39);
            this.txbReason.Multiline = true;
            this.txbReason.Name = "txbReason";
            this.txbReason.Size = new System.Drawing.Size(539, 202);
            this.txbReason.TabIndex = 109;
            // 
            // FormBack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 241);
            this.Controls.Add(this.txbReason);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormBack";
            this.Text = "退回原因";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

    }
}

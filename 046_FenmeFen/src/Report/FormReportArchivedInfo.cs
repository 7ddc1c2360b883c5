/*
 * Dialog that archives a set of reports with a user-chosen date and marks them archived in the
 * calling grid. On confirm, it sends all items to BllQueryReport.UpdateArchivedReportState in one
 * transaction and closes whether that succeeds or fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;

namespace FenmeFen.Report
{
    public class FormReportArchivedInfo : ZrUserFormBase.FormEditBase
    {
        BllQueryReport bllQueryReport = new BllQueryReport();
        List<ReportItem> _reportItems=null;
        /// <summary>
        /// The caller's grid, which is updated in place after a successful save.
        /// </summary>
        ZrControl.DataGridViewDefault _dgvPrint = null;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private ToolStripButton btnCancel;
        private ToolStripLabel lblNodeName;
        private Label label13;
        private DateTimePicker dtpArchivedDate;
        private IContainer components = null;

        public FormReportArchivedInfo(List<ReportItem> reportItems, ZrControl.DataGridViewDefault dgvPrint)
        {
            InitializeComponent();
            _reportItems = reportItems;
            _dgvPrint = dgvPrint;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Uses the picker's date and the current user and factory code from ApplicationData.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (bllQueryReport.UpdateArchivedReportState(_reportItems, dtpArchivedDate.Value, ZrApplicationMap.ApplicationData.CurrentUserName, ZrApplicationMap.ApplicationData.CurrentUserCode, ZrApplicationMap.ApplicationData.FC1))
            {
                MsgTips.Show("操作成功.");
                // Every row of the grid is set to archived, not only the rows matching the saved
                // items, so the caller should pass a grid holding just those reports.
                for (int i = 0; i < _dgvPrint.Rows.Count; i++)
                {
                    _dgvPrint.Rows[i].Cells["归档状态"].Value = "已归档";
                };
                this.Close();
            }
            else
            {
                MsgShow.ShowOperationFail();
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnSave = new ToolStripButton();
            this.btnCancel = new ToolStripButton();
            this.lblNodeName = new ToolStripLabel();
            this.label13 = new Label();
            this.dtpArchivedDate = new DateTimePicker();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] {
            this.btnSave,
            this.btnCancel,
            this.lblNodeName});
            this.toolStripOperate.Location = new Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Padding = new Padding(10, 0, 1, 0);
            this.toolStripOperate.Size = new Size(335, 37);
            this.toolStripOperate.TabIndex = 54;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(44, 34);
            this.btnSave.Text = "确定";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ImageTransparentColor = Color.Magenta;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(44, 34);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lblNodeName
            // 
            this.lblNodeName.Alignment = ToolStripItemAlignment.Right;
            this.lblNodeName.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblNodeName.ForeColor = SystemColors.MenuHighlight;
            this.lblNodeName.Name = "lblNodeName";
            this.lblNodeName.Size = new Size(0, 34);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("宋体", 12F);
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(38, 70);
            this.label13.Margin = new Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new Size(72, 16);
            this.label13.TabIndex = 867;
            this.label13.Text = "归档日期";
            // 
            // dtpArchivedDate
            // 
            this.dtpArchivedDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpArchivedDate.Font = new Font("宋体", 12F);
            this.dtpArchivedDate.Format = DateTimePickerFormat.Custom;
            this.dtpArchivedDate.Location = new Point(118, 65);
            this.dtpArchivedDate.Margin = new Padding(4);
            this.dtpArchivedDate.Name = "dtpArchivedDate";
            this.dtpArchivedDate.Size = new Size(178, 26);
            this.dtpArchivedDate.TabIndex = 868;
            // 
            // FormReportArchivedInfo
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(335, 135);
            this.Controls.Add(this.dtpArchivedDate);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Location = new Point(0, 0);
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReportArchivedInfo";
            this.Text = "报告归档";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

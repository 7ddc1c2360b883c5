/*
 * Grid editor for the FC's extra charge types, loaded once in the constructor through
 * BllAdditionalType.GetData. Delete only removes a grid row. Save validates every row, turns each
 * into an AdditionalType and passes the whole list to SaveAdditionalType, which replaces the FC's
 * stored set, so removed rows vanish from the database only on save. RowID is loaded into a hidden
 * column but never sent back, so each save inserts fresh rows.
 */
using System;
using System.Collections.Generic;
using ZrApplicationMap;
using BRARITOR.Base.CommonFunctions;
using System.Windows.Forms;
using ZR.Runtime;
using System.Drawing;
using System.Data;
using SelviLia.Model;

namespace SelviLia
{
    public class FormAdditionalType : ZrUserFormBase.FormListBase
    {
        private ToolStrip toolStripOperate;
        private ToolStripButton btnDel;
        private ToolStripButton btnSave;
        private ZrControl.DataGridViewEdit dgv;
        private DataGridViewTextBoxColumn RowID;
        private DataGridViewTextBoxColumn OrderNumber;
        private DataGridViewTextBoxColumn TypeName;
        private DataGridViewComboBoxColumn Status;
        private BllAdditionalType BllAdditionalType = new BllAdditionalType();
        private System.ComponentModel.IContainer components = null;
        public FormAdditionalType()
        {
            InitializeComponent();
            dgv.DefaultValuesNeeded += new DataGridViewRowEventHandler(dgv_DefaultValuesNeeded);
            BindingData();
        }
        private void BindingData()
        {
            // Clearing first keeps a reload from duplicating rows.
            dgv.Rows.Clear();
            DataTable dt = BllAdditionalType.GetData(ApplicationData.FC1);
            BindingData(dt);
        }
        private void btnDel_Click(object sender, EventArgs e)
        {
            // The new-row placeholder cannot be removed, so it counts as no selection.
            if (dgv.SelectedRows.Count == 0 || dgv.SelectedRows[0].IsNewRow)
            {
                MsgShow.MsgInfo("请选择数据", "系统消息");
                return;
            }
            dgv.Rows.Remove(dgv.SelectedRows[0]);
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!validate())
            {
                MsgShow.MsgError("请正确填写信息!", "系统消息");
                return;
            }
            List<AdditionalType> list = new List<AdditionalType>();
            
            // Count - 1 leaves out the last row, taken to be the grid's new-row placeholder;
            // validate loops the same way.
            for (int i = 0; i < dgv.Rows.Count - 1; i++)
            {
                string orderNum = StringTool.GetNullValueForEmpty(dgv.Rows[i].Cells["OrderNumber"].Value);
                string name = StringTool.GetNullValueForEmpty(dgv.Rows[i].Cells["TypeName"].Value);
                string status= StringTool.GetNullValueForEmpty(dgv.Rows[i].Cells["Status"].Value);
                AdditionalType model = new AdditionalType();
                // The pattern ^\d*$ in validate has allowed only digits here, e.g. "12" gives 12.
                model.OrderNumber = Convert.ToInt32(orderNum);
                model.TypeName = name;
                // Only the text 启用 maps to enabled; 禁用 and any other value save as disabled.
                model.Status = status == "启用" ? true : false;
                list.Add(model);
            }
            if (BllAdditionalType.SaveAdditionalType(list, ApplicationData.FC1))
            {
                MsgTips.Show("操作成功.", 2, ContentAlignment.MiddleCenter, 300);
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }
        /// <summary>
        /// Returns false at the first row whose order number has a non-digit, or whose name or
        /// status is blank; the pattern ^\d*$ also accepts an empty order number.
        /// </summary>
        private bool validate()
        {
            for (int i = 0; i < dgv.Rows.Count - 1; i++)
            {
                string orderNum =StringTool.GetNullValueForEmpty( dgv.Rows[i].Cells["OrderNumber"].Value);
                string name =StringTool.GetNullValueForEmpty( dgv.Rows[i].Cells["TypeName"].Value);
                string status =StringTool.GetNullValueForEmpty( dgv.Rows[i].Cells["Status"].Value);
                if (!System.Text.RegularExpressions.Regex.IsMatch(orderNum, @"^\d*$"))
                {
                    return false;
                }
                if (string.IsNullOrWhiteSpace(name))
                {
                    return false;
                }
                if (string.IsNullOrWhiteSpace(status))
                {
                    return false;
                }
            }
            return true;
        }
        private void BindingData(DataTable dt)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int rowIndex = dgv.Rows.Add();
                dgv.Rows[rowIndex].Cells["RowID"].Value = dt.Rows[i]["RowID"];
                dgv.Rows[rowIndex].Cells["OrderNumber"].Value = dt.Rows[i]["OrderNumber"];
                dgv.Rows[rowIndex].Cells["TypeName"].Value = dt.Rows[i]["TypeName"];
                // A stored 0 (read back as "0" or False) shows as disabled; any other value shows as enabled.
                dgv.Rows[rowIndex].Cells["Status"].Value = dt.Rows[i]["Status"].ToString()=="0"||dt.Rows[i]["Status"].ToString()=="False"?"禁用":"启用";
            }
        }
        private void dgv_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // The new row is already counted when this fires, so with three loaded rows it gets 4,
            // its 1-based position.
            e.Row.Cells["OrderNumber"].Value = dgv.Rows.Count;
            e.Row.Cells["Status"].Value = "启用";
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Status combo offers only 启用 and 禁用, the two texts BindingData writes and
        /// btnSave_Click reads; RowID is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle DataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle DataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.toolStripOperate = new ToolStrip();
            this.btnDel = new ToolStripButton();
            this.btnSave = new ToolStripButton();
            this.dgv = new ZrControl.DataGridViewEdit();
            this.RowID = new DataGridViewTextBoxColumn();
            this.OrderNumber = new DataGridViewTextBoxColumn();
            this.TypeName = new DataGridViewTextBoxColumn();
            this.Status = new DataGridViewComboBoxColumn();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] { this.btnDel, this.btnSave });
            this.toolStripOperate.Location = new Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new Size(621, 38);
            this.toolStripOperate.TabIndex = 52;
            this.toolStripOperate.Text = "toolStrip1";
            this.btnDel.ImageTransparentColor = Color.Magenta;
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(36, 35);
            this.btnDel.Text = "删除";
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            this.btnSave.ImageTransparentColor = Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(36, 35);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.dgv.AllowDrop = true;
            this.dgv.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            DataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle1.BackColor = SystemColors.Control;
            DataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            DataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            DataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            DataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            DataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle1;
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new DataGridViewColumn[] { this.RowID, this.OrderNumber, this.TypeName, this.Status });
            DataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle2.BackColor = SystemColors.Window;
            DataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            DataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            DataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            DataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            DataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = DataGridViewCellStyle2;
            this.dgv.Location = new Point(5, 41);
            this.dgv.Name = "dgv";
            DataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle3.BackColor = SystemColors.Control;
            DataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            DataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            DataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            DataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            DataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgv.RowHeadersDefaultCellStyle = DataGridViewCellStyle3;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new Size(606, 302);
            this.dgv.TabIndex = 53;
            this.RowID.HeaderText = "RowID";
            this.RowID.Name = "RowID";
            this.RowID.Visible = false;
            this.OrderNumber.HeaderText = "序号";
            this.OrderNumber.Name = "OrderNumber";
            this.OrderNumber.Width = 80;
            this.TypeName.FillWeight = 15F;
            this.TypeName.HeaderText = "收费类型";
            this.TypeName.Name = "TypeName";
            this.TypeName.Width = 200;
            this.Status.FillWeight = 8F;
            this.Status.HeaderText = "启用状态";
            this.Status.Items.AddRange(new object[] { "启用", "禁用" });
            this.Status.Name = "Status";
            this.Status.Width = 120;
            base.AutoScaleDimensions = new SizeF(6F, 12F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(621, 346);
            base.Controls.Add(this.dgv);
            base.Controls.Add(this.toolStripOperate);
            base.Name = "FormAdditionalType";
            this.Text = "附加收费类型";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            base.ResumeLayout(false);
        }
    }
}

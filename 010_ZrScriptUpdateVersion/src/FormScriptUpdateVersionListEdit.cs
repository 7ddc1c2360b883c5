/*
 * Shows one script read-only. GetDetail's single row is listed as column-caption and value pairs
 * in dgvInfo, and the long 脚本内容 field goes to its own text box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.SystemExtendFunction;
using ZrScriptUpdateVersion.BLL;
using ZrUserFormBase;

namespace ZrScriptUpdateVersion
{
    /// <summary>
    /// 脚本更新明细：一个脚本的各项信息和脚本内容，只读
    /// </summary>
    public class FormScriptUpdateVersionListEdit : FormBase
    {
        private BllScriptUpdateVersion bllScriptUpdateVersion = new BllScriptUpdateVersion();
        private ZrControl.DataGridViewDefault dgvInfo;
        private TextBox textBox脚本内容;
        private Button btnClose;

        public FormScriptUpdateVersionListEdit(string scriptID)
        {
            InitializeComponent();
            DataTable dt = bllScriptUpdateVersion.GetDetail(scriptID);
            // An unknown script leaves both controls empty, with no message.
            if (dt == null || dt.Rows.Count == 0) return;
            DataRow row = dt.Rows[0];
            foreach (DataColumn column in dt.Columns)
            {
                if (column.ColumnName == "脚本内容") continue;
                object value = row[column];
                // Times show to the second and bits as 是/否; DBNull is neither, so it goes through
                // ObjectToString.
                string text = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss")
                    : value is bool ? ((bool)value ? "是" : "否") : value.ObjectToString();
                dgvInfo.Rows.Add(column.ColumnName, text);
            }
            textBox脚本内容.Text = row["脚本内容"].ObjectToString();
        }

        private void InitializeComponent()
        {
            this.dgvInfo = new ZrControl.DataGridViewDefault();
            this.textBox脚本内容 = new TextBox();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvInfo
            // 
            this.dgvInfo.AllowUserToAddRows = false;
            this.dgvInfo.ReadOnly = true;
            this.dgvInfo.RowHeadersVisible = false;
            this.dgvInfo.BackgroundColor = Color.White;
            this.dgvInfo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvInfo.Columns.Add("项目", "项目");
            this.dgvInfo.Columns.Add("内容", "内容");
            this.dgvInfo.Columns[0].FillWeight = 35;
            this.dgvInfo.Location = new Point(12, 12);
            this.dgvInfo.Name = "dgvInfo";
            this.dgvInfo.Size = new Size(460, 245);
            // 
            // textBox脚本内容
            // 
            this.textBox脚本内容.Location = new Point(12, 266);
            this.textBox脚本内容.Multiline = true;
            this.textBox脚本内容.Name = "textBox脚本内容";
            this.textBox脚本内容.ReadOnly = true;
            this.textBox脚本内容.BackColor = Color.White;
            this.textBox脚本内容.ScrollBars = ScrollBars.Vertical;
            this.textBox脚本内容.Size = new Size(460, 110);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(397, 386);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.Text = "关闭";
            // 
            // FormScriptUpdateVersionListEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(484, 421);
            this.Controls.Add(this.dgvInfo);
            this.Controls.Add(this.textBox脚本内容);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormScriptUpdateVersionListEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "脚本更新明细";
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

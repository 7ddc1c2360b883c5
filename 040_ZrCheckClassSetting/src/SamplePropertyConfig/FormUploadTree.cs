using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;

namespace SamplePropertyConfig
{
    /// <summary>
    /// 选择平台检测参数：列出所选平台检测项目下的参数(T_IFC_UploadTree 中 IsCheckItem=1 的节点)，确定后返回其代码和名称
    /// </summary>
    public class FormUploadTree : Form
    {
        DataGridView dgvTree = new DataGridView { Name = "dgvTree", Left = 12, Top = 12, Width = 460, Height = 300, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        Button btnOK = new Button { Name = "btnOK", Text = "确定", Left = 302, Top = 322, Width = 80, Height = 26 };
        Button btnCancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel, Left = 392, Top = 322, Width = 80, Height = 26 };

        /// <summary>
        /// 选中参数的代码
        /// </summary>
        public string strCode { get; private set; }

        /// <summary>
        /// 选中参数的名称
        /// </summary>
        public string strName { get; private set; }

        public FormUploadTree(List<string> currentUserCodes)
        {
            Text = "选择平台参数";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(484, 360);
            Controls.AddRange(new Control[] { dgvTree, btnOK, btnCancel });
            CancelButton = btnCancel;
            dgvTree.DataSource = new BllSamplePropertyConfig().GeUploadTree(currentUserCodes);
            btnOK.Click += (s, e) => select();
            dgvTree.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) select(); };
        }

        private void select()
        {
            if (dgvTree.CurrentRow == null)
            {
                MsgShow.MsgWarm("请选择平台参数！");
                return;
            }
            strCode = dgvTree.CurrentRow.Cells["Code"].Value.ToString();
            strName = dgvTree.CurrentRow.Cells["Name"].Value.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Shows a checklist of sheet names, all ticked at start, and on OK hands the caller the ticked
 * names in list order through ListSelect, or null on cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;

namespace ZrCHKCommonXls
{
    /// <summary>
    /// 选择保留的Sheet页：列出报告的全部Sheet（默认全选），确定后ListSelect为勾选的Sheet名称。
    /// </summary>
    public partial class FormSelectExcelSheet : Form
    {
        /// <summary>
        /// 勾选的Sheet名称；取消时为null
        /// </summary>
        public List<string> ListSelect { get; private set; }

        /// <summary>
        /// Each name is added ticked; a name passed twice shows twice and can come back twice.
        /// </summary>
        public FormSelectExcelSheet(List<string> listAllSheetName)
        {
            InitializeComponent();

            foreach (string sheetName in listAllSheetName)
            {
                checkedListBox1.Items.Add(sheetName, true);
            }
        }

        /// <summary>
        /// Overwrites every item's tick with the box's state, so manual choices are lost whenever
        /// it toggles.
        /// </summary>
        private void ckb_select_all_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                checkedListBox1.SetItemChecked(i, ckb_select_all.Checked);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            List<string> listSelect = new List<string>();
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                if (checkedListBox1.GetItemChecked(i)) listSelect.Add(checkedListBox1.Items[i].ToString());
            }

            // At least one sheet must stay; the dialog stays open otherwise.
            if (listSelect.Count == 0)
            {
                MsgShow.MsgWarm("请选择 Sheet 页。", "系统消息");
                return;
            }

            // ListSelect is filled before DialogResult is set, because setting DialogResult on a
            // modal form closes it and the caller then reads the list.
            this.ListSelect = listSelect;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.ListSelect = null;
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

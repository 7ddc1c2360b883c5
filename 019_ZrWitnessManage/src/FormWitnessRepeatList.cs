/*
 * Modal list that shows a DataTable and passes the row the user picks to the SelectedEvent
 * subscriber.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZrUserFormBase;

namespace ZrWitnessManage
{
    public partial class FormWitnessRepeatList : FormListBase
    {
        public FormWitnessRepeatList(DataTable dt)
        {
            InitializeComponent();
            dgvData.DataSource = dt;
        }

        public delegate void SelectedHandle(DataGridViewRow row);
        public event SelectedHandle SelectedEvent;
        /// <summary>
        /// Handles both the button and a grid double-click. It needs a subscriber and at least one
        /// selected row, passes the first selected row, then sets DialogResult to OK to close;
        /// otherwise it shows a warning and stays open.
        /// </summary>
        private void btnSelected_Click(object sender, EventArgs e)
        {
            if (SelectedEvent != null && dgvData.SelectedRows != null && dgvData.SelectedRows.Count > 0)
            {
                SelectedEvent(dgvData.SelectedRows[0]);
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                BRARITOR.Base.CommonFunctions.MsgShow.MsgWarm("事件未初始化或没有可操作的数据", "系统消息");
            }
        }
    }
}

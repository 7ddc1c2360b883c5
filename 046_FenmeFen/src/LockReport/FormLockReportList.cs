/*
 * Shows the lock-report reminders for one user in a read-only grid and lets the user reopen a
 * report's trial. The caller passes in the first table, and refresh reloads it through
 * BllLockReport with the same user code and FC. Ignore and open both read ZRCode and the trust ID
 * from the first selected row through getdata and then refresh. The form closes once no rows
 * remain.
 */
namespace FenmeFen.LockReport
{
    using System;
    using System.Windows.Forms;

    using BRARITOR.Base.CommonFunctions;
    using BRARITOR.Sample.Extend;
    using BRARITOR.SystemExtendFunction;
    using ZrUserFormBase;
    using static ZrApplicationMap.ApplicationData;

    public partial class FormLockReportList : FormListBase
    {
        private readonly string _userCode;
        private readonly string _fc;

        private readonly BllLockReport bllLockReport;


        public FormLockReportList(System.Data.DataTable dt,string userCode, string fc)
        {
            InitializeComponent();
            _userCode = userCode;
            _fc = fc;
            // Attached before DataSource is set, so the first rendering already applies the time
            // format.
            dgvData.CellFormatting += DgvData_CellFormatting;

            Helper.SetDataGridViewRowNumber(dgvData);
            dgvData.DataSource = dt;

            bllLockReport = new BllLockReport(userCode, fc);
            // ZRCode is hidden but stays in each row, so getdata can still read it.
            Helper.HideColumns(dgvData, "ZRCode");
            // The last column from BllLockReport's query is the change time.
            dgvData.Columns[dgvData.ColumnCount - 1].Width = 150;
            // A double-click runs the same path as the open button.
            dgvData.DoubleClick += (s, e) => btnOpenTrial.PerformClick();
            // The ignore button is hidden; btnIgnore_Click only runs if the button is shown again.
            btnIgnore.Visible = false;
        }

        private void DgvData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Any column whose header ends in 时间 is reformatted. Empty values, including database
            // nulls whose text is empty, are left as they are.
            if (dgvData.Columns[e.ColumnIndex].Name.EndsWith("时间") && !string.IsNullOrEmpty(e.Value.ToString()))
            {
                e.Value = e.Value.ObjectToDateStringTimeAndSecond();
            }
        }

        /// <summary>
        /// An empty table closes the form instead of showing an empty grid.
        /// </summary>
        public void RefshLockData(System.Data.DataTable dt)
        {
            if (dt.NotHasRows())
            {
                Close();
            }
            else
            {
                this.dgvData.DataSource = dt;
            }
        }

        private void brnRefsh_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = bllLockReport.GetDataTable();
            this.dgvData.DataSource = dt;
        }

        private Tuple<string,string> getdata()
        {
            if(dgvData.Rows.Count==0)
            {
                MsgShow.MsgWarm("没有可操作的数据。", "系统消息");
                return null;
            }
            if (dgvData.SelectedRows.Count==0)
            {
                MsgShow.MsgWarm("请选择要操作的数据。", "系统消息");
                return null;
            }
            // Item1 is ZRCode and Item2 is the trust ID, both taken from the first selected row
            // only.
            return new Tuple<string, string>(dgvData.SelectedRows[0].Cells["ZRCode"].Value.ToString(), dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString());
        }

        private void btnIgnore_Click(object sender, EventArgs e)
        {
            var data = getdata();
            if (data == null) return;
            var msg = $"确认忽略委托编号为：{data.Item2} 的报告么？";
            if (!MsgShow.MsgOK(msg, "系统消息")) return;

            // Ignore takes the trust ID first, so the tuple items are passed in reverse order; a
            // blank result means success.
            string result = bllLockReport.Ignore(data.Item2, data.Item1
                 , CurrentUserName,MachineInfo);
            if (result.IsBlank())
            {
                brnRefsh.PerformClick();
            }
            else
            {
                MsgShow.MsgError(result, "系统消息");
            }
        }

        private void btnOpenTrial_Click(object sender, EventArgs e)
        {
            var data = getdata();
            if (data == null) return;
            // Converts the trust ID to its sample ID for this project code and FC, then looks up
            // the record whose two items are passed to Initial.
            String sampleID = data.Item2.TrustID2SampleID(data.Item1, _fc);

            var record = sampleID.SampleIDGetNowAgeDayAndStep(data.Item1,_fc);

            var fp = new ZrProcess.FormProcess();
            fp.ModifyReason = dgvData.SelectedRows[0].Cells["修改原因"].Value.ToString();
            // Sets LockReportStatus to 1 and carries the row's change reason before Initial runs.
            fp.LockReportStatus = 1;
            if (fp.Initial(sampleID, record.Item1, data.Item1, ZrCHKFormBase.OperationTypeEnum.manualHandling, record.Item2))
            {
                if(fp.ShowDialog()== DialogResult.OK)
                {
                    brnRefsh.PerformClick();
                    // The refresh runs first, so the row count reflects the reloaded data.
                    if (dgvData.Rows.Count == 0) Close();
                }
            }             
         }
    }
}

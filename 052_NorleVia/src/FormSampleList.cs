/*
 * Lists the samples a tester worked on, with their hours, over a date range taken from either the
 * trust date or the report date. The filter bar sits above a grid. Query checks the range and
 * passes the trimmed tester name, the chosen QueryType and both dates (time of day dropped) to
 * BllQueryWorkingHours.GetSampleList. The result replaces the grid's data source.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrPayRecord;

namespace NorleVia
{
    /// <summary>
    /// 检测样品汇总：按委托日期或报告日期、检测人，列出检测的样品及其工时（BllQueryWorkingHours.GetSampleList）。
    /// </summary>
    public class FormSampleList : Form
    {
        readonly BllQueryWorkingHours bllQueryWorkingHours = new BllQueryWorkingHours();
        readonly TextBox txbUserName = new TextBox { Name = "txbUserName", Width = 100 };
        readonly ComboBox cmbQueryType = new ComboBox { Name = "cmbQueryType", DropDownStyle = ComboBoxStyle.DropDownList, Width = 100 };
        readonly DateTimePicker dtpBegin = new DateTimePicker { Name = "dtpBegin", Format = DateTimePickerFormat.Short, Width = 100 };
        readonly DateTimePicker dtpEnd = new DateTimePicker { Name = "dtpEnd", Format = DateTimePickerFormat.Short, Width = 100 };
        readonly Button btnQuery = new Button { Name = "btnQuery", Text = "查询" };
        readonly DataGridView dgvData = new DataGridView { Name = "dgvData", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public FormSampleList()
        {
            Text = "检测样品汇总";
            Size = new Size(900, 560);
            // The enum values themselves are the items, so SelectedItem casts straight back to
            // QueryType.
            cmbQueryType.Items.AddRange(new object[] { QueryType.按委托日期, QueryType.按报告日期 });
            cmbQueryType.SelectedIndex = 0;
            // Start of the current month: on the 17th, AddDays(1 - 17) steps back 16 days to the
            // 1st.
            dtpBegin.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            dtpEnd.Value = DateTime.Today;

            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34, Padding = new Padding(4) };
            top.Controls.AddRange(new Control[]
            {
                new Label { Text = "检测人", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, txbUserName,
                cmbQueryType, dtpBegin,
                new Label { Text = "至", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, dtpEnd,
                btnQuery
            });
            // The Fill grid is added before the Top panel, so the panel is docked first and the
            // grid takes the remaining space.
            Controls.Add(dgvData);
            Controls.Add(top);
            btnQuery.Click += (s, e) => Query();
        }

        /// <summary>
        /// 查询并显示
        /// </summary>
        public void Query()
        {
            // Only the dates are compared, so the same day twice is a valid one-day range.
            if (dtpBegin.Value.Date > dtpEnd.Value.Date)
            {
                MsgShow.MsgWarm("起始日期不能大于结束日期。", "系统消息");
                return;
            }
            // Back to the first column: Mono's grid keeps the column it was scrolled to and paints an
            // empty result (a table without columns) from there (ArgumentOutOfRangeException in OnPaint).
            if (dgvData.RowCount > 0)
                dgvData.CurrentCell = dgvData[0, 0];
            // Both dates are passed at midnight, and each query replaces the previous data source.
            dgvData.DataSource = bllQueryWorkingHours.GetSampleList(txbUserName.Text.Trim(), (QueryType)cmbQueryType.SelectedItem,
                dtpBegin.Value.Date, dtpEnd.Value.Date, ApplicationData.FC1);
        }
    }
}

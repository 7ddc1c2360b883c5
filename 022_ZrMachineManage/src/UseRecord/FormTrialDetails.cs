/*
 * Builds a read-only grid listing the instruments used in one trial, with one row per instrument
 * record that the machine query returns. The same trial details appear on every row: detection
 * category, test number, process, tester, and start and end times formatted to the minute.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZrApplicationMap;

namespace ZrMachineManage.UseRecord
{
    /// <summary>
    /// 仪器使用明细：本次试验用到的仪器及试验编号、工序、试验人、起止时间
    /// </summary>
    public class FormTrialDetails : Form
    {
        private DataGridView dgvData;

        public FormTrialDetails(string zrCode, string sampleID, string nowAgeDay, string checkPerson, List<int> machineIDs, DateTime checkDateStart, DateTime checkDateEnd)
        {
            this.Text = "仪器使用明细";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(820, 300);
            dgvData = new DataGridView() { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, Name = "dgvData" };
            this.Controls.Add(dgvData);

            DataTable dt = new DataTable();
            foreach (var col in new[] { "仪器号", "仪器名称", "规格型号", "管理编号", "检测类别", "试验编号", "工序", "试验人", "开始时间", "结束时间" })
                dt.Columns.Add(col);
            // When GetModels returns null, the grid still binds, showing the ten column headers
            // and no rows.
            var models = new BllMachine().GetModels(machineIDs, ApplicationData.FC1);
            if (models != null)
            {
                // Values are added by position, so their order must match the column list above.
                // For example, zrCode lands in 检测类别 and nowAgeDay lands in 工序.
                foreach (var m in models)
                    dt.Rows.Add(m.MachineID, m.MachineName, m.MachineType, m.MachineNumber, zrCode, sampleID, nowAgeDay, checkPerson,
                        checkDateStart.ToString("yyyy-MM-dd HH:mm"), checkDateEnd.ToString("yyyy-MM-dd HH:mm"));
            }
            dgvData.DataSource = dt;
        }
    }
}

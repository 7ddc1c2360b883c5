/*
 * Shows the price-change and audit entries for one sample in a read-only grid. The grid is filled
 * once in the constructor by a query on T_Log_SamplePrice, filtered by sample ID, code and
 * ApplicationData.FC1, skipping rows with IsDel set. Columns are aliased to Chinese headers.
 */
using System.Drawing;
using System.Windows.Forms;
using ZrApplicationMap;

namespace FenmeFen.Charge
{
    /// <summary>
    /// 一个样品的价格修改及审价记录（T_Log_SamplePrice），最新的在前
    /// </summary>
    public class FormPriceAuditLog : ZrUserFormBase.FormEditBase
    {
        readonly DataGridView dgvData = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };

        public FormPriceAuditLog(string sampleID, string zrCode)
        {
            this.Text = "审价记录 " + sampleID;
            this.ClientSize = new Size(760, 360);
            this.Controls.Add(dgvData);
            dgvData.DataSource = BRARITOR.Runtime.SQLObbeVik.QueryTable(string.Format(
                "SELECT UserName 操作人,MachineInfo 机器信息,Text 内容,CreateDateTime 时间 FROM T_Log_SamplePrice WHERE SampleID='{0}' AND ZRCode='{1}' AND FC='{2}' AND IsDel=0 ORDER BY RowID DESC",
                sql(sampleID), sql(zrCode), sql(ApplicationData.FC1)));
        }

        /// <summary>
        /// Doubles each single quote so that a value containing one still forms one string literal.
        /// Null stays null, which string.Format writes as empty text.
        /// </summary>
        private static string sql(string s) => s == null ? null : s.Replace("'", "''");
    }
}

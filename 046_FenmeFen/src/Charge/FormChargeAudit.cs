/*
 * Shows read-only details for a set of samples. BllChargeAudit.GetData returns a DataSet, and each
 * of its tables goes into its own grid on a tab page. The pages are named from pageNames by
 * position.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Model;
using ZrApplicationMap;

namespace FenmeFen.Charge
{
    /// <summary>
    /// 审价详情：选中样品的样品信息、价格记录和收费项目明细，各占一页
    /// </summary>
    public class FormChargeAudit : ZrUserFormBase.FormEditBase
    {
        /// <summary>
        /// Titles are matched to ds.Tables by index: table 0 gets the first name, table 1 the
        /// second, and so on.
        /// </summary>
        static readonly string[] pageNames = { "样品信息", "价格记录", "收费明细" };

        public FormChargeAudit(List<SampleKeyInfo> samples)
        {
            this.Text = "审价详情";
            this.ClientSize = new Size(900, 480);
            var tab = new TabControl { Dock = DockStyle.Fill };
            this.Controls.Add(tab);
            DataSet ds = new BllChargeAudit().GetData(samples, ApplicationData.FC1);
            // The loop stops at the shorter of the table count and the name count, so extra tables
            // are not shown. A null DataSet leaves an empty tab control. For example, two tables
            // produce two pages.
            for (int i = 0; ds != null && i < ds.Tables.Count && i < pageNames.Length; i++)
            {
                var page = new TabPage(pageNames[i]);
                page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, DataSource = ds.Tables[i] });
                tab.TabPages.Add(page);
            }
        }
    }
}

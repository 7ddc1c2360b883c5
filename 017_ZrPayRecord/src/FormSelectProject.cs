/*
 * Lists lump-sum projects not yet fully paid, filtered by project name. Each page gets an editable
 * "本次收取" column that starts at the unpaid amount. FormSelectUnPaid totals that column for the
 * chosen rows.
 */
using System.Data;
using ZrApplicationMap;
using ZrDbComponent;

namespace ZrPayRecord
{
    /// <summary>
    /// 选择未收清的包干工程（按工程名称查询）；本次收取默认为未收金额，金额按本次收取合计
    /// </summary>
    public class FormSelectProject : FormSelectUnPaid
    {
        public FormSelectProject()
        {
            this.Text = "选择包干工程";
        }

        protected override string FilterName => "工程名称";

        protected override string AmountColumn => "本次收取";

        protected override PageInfo GetPage(string filter)
        {
            return bllPayRecord.QueryProjectUnPaid(null, null, filter, null, null, ApplicationData.FC1);
        }

        /// <summary>
        /// Called by the base class on every page it binds, before the grid shows the page.
        /// </summary>
        protected override void PreparePage(DataTable dt)
        {
            // If the column already exists, the existing values are kept instead of being reset to
            // UnPaidAmount.
            if (dt.Columns.Contains("本次收取")) return;
            // Added without a type, so the column holds strings; the base class turns them back
            // into numbers with ObjectToDouble.
            dt.Columns.Add("本次收取");
            // A row with UnPaidAmount 1200.5 starts at "1200.5", and if it is chosen it adds
            // 1200.5 to the total.
            foreach (DataRow row in dt.Rows) row["本次收取"] = row["UnPaidAmount"];
        }
    }
}

/*
 * Lists unpaid test items filtered by commission number (委托编号), using FormSelectUnPaid for paging
 * and selection, and totals the Amount column of the chosen rows.
 */
using ZrApplicationMap;
using ZrDbComponent;

namespace ZrPayRecord
{
    /// <summary>
    /// 选择未收费的检测项目（按委托编号查询），金额为实际收费 Amount
    /// </summary>
    public class FormSelectCheck : FormSelectUnPaid
    {
        public FormSelectCheck()
        {
            this.Text = "选择检测收费";
        }

        protected override string FilterName => "委托编号";

        protected override string AmountColumn => "Amount";

        protected override PageInfo GetPage(string filter)
        {
            // Only the third argument carries the filter; every other criterion is null and the
            // query is limited to ApplicationData.FC1.
            return bllPayRecord.QueryCheckUnPaid(null, null, filter, null, null, null, null, null, ApplicationData.FC1);
        }
    }
}

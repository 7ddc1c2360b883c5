/*
 * Lists unpaid other charges filtered by client unit (委托单位) and totals the ChargeAmount column of
 * the chosen rows through FormSelectUnPaid.
 */
using ZrApplicationMap;
using ZrDbComponent;

namespace ZrPayRecord
{
    /// <summary>
    /// 选择未收费的其它收费（按委托单位查询），金额为收费金额 ChargeAmount
    /// </summary>
    public class FormSelectOther : FormSelectUnPaid
    {
        public FormSelectOther()
        {
            this.Text = "选择其它收费";
        }

        protected override string FilterName => "委托单位";

        protected override string AmountColumn => "ChargeAmount";

        protected override PageInfo GetPage(string filter)
        {
            // The filter is the second argument and a fixed "全部" the fifth; the remaining criteria
            // stay null and FC1 scopes the query.
            return bllPayRecord.QueryOtherUnPaid(null, filter, null, null, "全部", null, null, ApplicationData.FC1);
        }
    }
}

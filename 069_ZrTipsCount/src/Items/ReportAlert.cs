/*
 * Report reminder tip outside TipsCountBase that returns 0 for any user or FC.
 */
namespace ZrTipsCount.Items
{
    public class ReportAlert : ITipsCount
    {
        string ITipsCount.GetTipsName()
        {
            return "报告提醒";
        }

        int ITipsCount.GetTipsCount(string userCode, string fc)
        {
            return 0;
        }
    }
}

/*
 * Audit-step tip: 审核 names the tip and is the step counted by TipsCountBase for the given user and
 * FC.
 */
namespace ZrTipsCount.Items
{
    public class Audit : TipsCountBase, ITipsCount
    {
        public Audit()
        {
            this.Classify = "审核";
        }

        string ITipsCount.GetTipsName()
        {
            return this.Classify;
        }

        int ITipsCount.GetTipsCount(string userCode, string fc)
        {
            this.UserCode = userCode;
            return this.GetStepCount(fc);
        }
    }
}

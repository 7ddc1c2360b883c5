/*
 * Approval-step tip: Classify 批准 is both its display name and the step queried. GetTipsCount
 * stores the user, then counts through TipsCountBase.
 */
namespace ZrTipsCount.Items
{
    public class Approve : TipsCountBase, ITipsCount
    {
        public Approve()
        {
            this.Classify = "批准";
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

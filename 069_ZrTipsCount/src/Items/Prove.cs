/*
 * Tip for the 校核 step, which serves as both name and queried step; counting goes through
 * TipsCountBase with the caller's user code.
 */
namespace ZrTipsCount.Items
{
    public class Prove : TipsCountBase, ITipsCount
    {
        public Prove()
        {
            this.Classify = "校核";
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

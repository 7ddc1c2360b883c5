/*
 * Tip for the 试验 step. In the engineering-assigned tester mode, BllTipsCount counts it through the
 * task-assignment query.
 */
namespace ZrTipsCount.Items
{
    public class Test : TipsCountBase, ITipsCount
    {
        public Test()
        {
            this.Classify = "试验";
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

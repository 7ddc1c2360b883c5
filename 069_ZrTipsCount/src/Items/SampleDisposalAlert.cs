/*
 * Internal tip whose count comes from Helper.GetSampleDisposalCount for the FC alone; userCode has
 * no effect on it.
 */
using ObraTo;

namespace ZrTipsCount.Items
{
    internal class SampleDisposalAlert : ITipsCount
    {
        public string GetTipsName()
        {
            return "样品处置提醒";
        }

        public int GetTipsCount(string userCode, string fc)
        {
            return     new Helper().GetSampleDisposalCount(fc);
        }
    }
}

/*
 * Reports BllFuJianUploadData.GetNoUploadCount under a fixed name; the count does not depend on
 * fc, and Classify stays unset.
 */
using FenmeFen.FuJianUpload;

namespace ZrTipsCount.Items
{
    public class FuJianNoUpload : TipsCountBase, ITipsCount
    {
        string ITipsCount.GetTipsName()
        {
            return "福建监管未上传数量";
        }

        int ITipsCount.GetTipsCount(string userCode, string fc)
        {
            this.UserCode = userCode;
            var count = new BllFuJianUploadData().GetNoUploadCount(1);
            return count;
        }
    }
}

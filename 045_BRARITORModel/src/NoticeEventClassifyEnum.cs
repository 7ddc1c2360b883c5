/*
 * Notice event categories; 0 means unclassified and real codes start at 1001.
 */
namespace BRARITOR.Model
{
    public enum NoticeEventClassifyEnum
    {
        未归类 =0,
        服务器硬盘监视 = 1001,//用于超硬盘时发送邮件提醒
    }
}

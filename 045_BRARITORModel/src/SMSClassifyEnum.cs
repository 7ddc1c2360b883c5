/*
 * SMS message categories; the only member, report collection, has value 0.
 */
namespace BRARITOR.Model
{
    public enum SMSClassifyEnum
    {
        报告领取,
    }
}

/*
 * Which date drives ID serial numbering: the system date or the trust date.
 */
namespace BRARITOR.Model
{
    public enum IDSerialDateClassifyEnum
    {
        SystemDate = 0,
        TrustDate = 1,
    }
}

/*
 * Sorts user fields into public, sample and trial information, numbered zero to two.
 */
namespace ObbeVik.Infrastructure.Enums
{
    public enum UserFieldTypeEnum
    {
        公共信息 = 0,

        样品信息 = 1,

        试验信息 = 2
    }
}

/*
 * Numbers the kinds of input control a field can use, with Non as zero.
 */
namespace ObbeVik.Infrastructure.Enums
{
    public enum ControlTypeEnum
    {
        Non = 0,
        文本框 = 1,
        多行文本框 = 2,
        下拉框 = 3,
        只选下拉框 = 4,
        F11下拉框 = 5,
    }
}

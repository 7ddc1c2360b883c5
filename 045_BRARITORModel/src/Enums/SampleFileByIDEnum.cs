/*
 * Selects which number a sample file is filed under: trust, sample or report.
 */
namespace BRARITOR.Model.Enums
{
    public enum SampleFileByIDEnum
    {
        按委托编号 = 0,
        按样品编号 = 1,
        按报告编号 = 2
    }
}

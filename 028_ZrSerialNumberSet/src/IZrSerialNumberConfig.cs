/*
 * Hands the generators the sample-ID mode and report-ID mode through one small interface.
 */
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;

namespace ZrSerialNumberSet
{
    /// <summary>
    /// 封装目前需要使用的 2 个参数
    /// </summary>
    public interface IZrSerialNumberConfig
    {
        bratalinEnum.SampleIdModal GetSampleIdModal();
        bratalinEnum.ReportIdModal GetReportIdModal();
    }
}

/*
 * Picks whose report templates to use for a print type. Record and unconfigured types keep the
 * given code, with unconfigured ones logged. Configured types keep it only when their template is
 * private, and otherwise use the literal 公共.
 */
using ZrLog4Net;
using BRARITOR.Model;
using ZrApplicationMap;
using BRARITOR.Model.Enums;

namespace ZrReportCommon
{
    public static class BllReportTemplateProcess
    {
        public static string GetReportTemplateModelZRCode(string zrCode, string reportType, string fc)
        {
            if(reportType ==SampleFileEnum.Record.ToString()) return zrCode;
            if (ApplicationData.DictSampleFileConfig.ContainsKey(reportType))
            {
                SampleFileConfig sampleFileInfo = ApplicationData.DictSampleFileConfig[reportType];
                return sampleFileInfo.IsPrivateTemplate ? zrCode : "公共";
            }
            else
            {
                File.WriteLine($"未知的打印类型:{reportType}，不包含在 DictSampleFileConfig 变量中 。");
                return zrCode;
            }
        }
    }
}

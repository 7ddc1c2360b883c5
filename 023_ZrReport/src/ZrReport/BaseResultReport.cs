/*
 * Carries a stored report's file extension and comma-split sheet names alongside the BaseResult
 * fields; ReportXlsImpl.getFile fills it.
 */
using BRARITOR.Base.CommonFunctions;
using ZrReportCommon;
using BRARITOR.Model;
using BRARITOR.Sample.Extend;
using BRARITOR.Model.Enums;
using ZrReport.Special;
using BRARITOR.SystemExtendFunction;

namespace ZrReport
{
    class BaseResultReport : BaseResult
    {
        public string Extension { get; set; }
        public string[] SheetNames { get; set; }
    }
}

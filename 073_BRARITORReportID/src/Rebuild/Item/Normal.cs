/*
 * Abstract base for rebuild strategies, which Rebuild.Helper creates by class name; a null
 * GetNewID result means no rebuild.
 */
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;

namespace BRARITOR.ReportID.Rebuild.Item
{
    /// <summary>
    /// 需求规定，只处理常规检测
    /// </summary>
    abstract class Normal
    {
        internal abstract NewReportIDOutput GetNewID(NewReportIDInput model, bratalinEnum.ReportIDRebuildActionEnum action);
    }
}

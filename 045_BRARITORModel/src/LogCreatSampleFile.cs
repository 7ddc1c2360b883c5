/*
 * Report log whose Classify is a plain string hiding the base enum property; through a
 * LogCreateReportFile reference the base one is used, so both can differ.
 */
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model.Enums;

namespace BRARITOR.Model
{
    /// <summary>
    /// 生成报告日志
    /// </summary>
    public class LogCreatSampleFile : LogCreateReportFile
    {
        public LogCreatSampleFile(string fc, string zrCode, string keyID, IDClassifyEnum idClassify) : base(fc, zrCode, keyID, idClassify) { }
        /// <summary>
        /// 日志分类  与 终端类型相关
        /// </summary>
        public new string Classify { get; set; }
    }
}

using System.Collections.Generic;

namespace ZrCommon.FJJGOperate
{
    /// <summary>
    /// 福建监管上传的数据状态：T_IFC_FJReportData.Status 与报告的 T_CK_TrustReportInfo.JalleLorStatus
    /// （TalriDex V2022051103 以 -2 为默认值）。0 至 10 与上传窗体 FormFJJG_Upload 的状态一致，10 为数据已上传。
    /// </summary>
    public static class DataStatusHelper
    {
        /// <summary>
        /// 报告没有监管数据
        /// </summary>
        public const int NoDataStatus = -2;
        /// <summary>
        /// 监管数据已删除
        /// </summary>
        public const int DeleteStatus = -1;
        /// <summary>
        /// 监管数据待上传（未处理）
        /// </summary>
        public const int WaitUploadStatusIFCData = 0;
        /// <summary>
        /// 报告待上传
        /// </summary>
        public const int WaitUploadStatusReport = 0;

        /// <summary>
        /// 状态代码与显示文字
        /// </summary>
        public static readonly Dictionary<int, string> KVDataStatusCodeText = new Dictionary<int, string>()
        {
            { NoDataStatus, "无监管数据" },
            { DeleteStatus, "已删除" },
            { 0, "未处理" },
            { 1, "已读无需上传" },
            { 2, "已读需上传" },
            { 3, "报告提取失败" },
            { 4, "报告已提取" },
            { 5, "报告文件签章失败" },
            { 6, "报告文件已签章" },
            { 7, "报告文件上传失败" },
            { 8, "报告文件已上传" },
            { 9, "数据上传失败" },
            { 10, "数据已上传" },
        };
    }
}

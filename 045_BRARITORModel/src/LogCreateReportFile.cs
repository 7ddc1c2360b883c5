using System;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model.Enums;

namespace BRARITOR.Model
{
    /// <summary>
    /// 生成报告日志
    /// </summary>
    public class LogCreateReportFile
    {
        /// <summary>
        /// Only FC, ZRCode, KeyID and IDClassify are set here. AgeDay, Text, TrustID and the rest
        /// stay null, and the bool and enum members start at their defaults.
        /// </summary>
        public LogCreateReportFile(string fc, string zrCode, string keyID, IDClassifyEnum idClassify)
        {
            FC = fc;
            ZRCode = zrCode;
            KeyID = keyID;
            IDClassify = idClassify;

            // Each instance gets a fresh GUID. Two logs built for the same key are still distinct
            // entries.
            LogGuid = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 分厂
        /// </summary>
        public string FC { set; get; }

        /// <summary>
        /// 标识
        /// </summary>
        public string LogGuid { set; get; }

        /// <summary>
        /// 检测单位号
        /// </summary>
        public string ZRCode { set; get; }

        /// <summary>
        /// id
        /// </summary>
        public string KeyID { set; get; }

        /// <summary>
        /// 通过哪种ID区分
        /// </summary>
        public IDClassifyEnum IDClassify { get; set; }

        /// <summary>
        /// 龄期 同 default || [template0][template1]
        /// </summary>
        public string AgeDay { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        public string Text { set; get; }

        /// <summary>
        /// 用户姓名
        /// </summary>
        public string UserName { set; get; }

        /// <summary>
        /// 机器信息
        /// </summary>
        public string MachineInfo { set; get; }

        /// <summary>
        /// 异源信息描述
        /// </summary>
        public string Source { set; get; }

        /// <summary>
        /// 分类(0-记录 1-php 32位-执行记录 2-php 64位-执行记录 10-app收到的系统时间 11-app发送协议时的系统时间 12-php接收到请求时系统时间 13-php返回协议时系统时间)
        /// </summary>
        public BRARITOR.Base.SystemInfo.bratalinEnum.LogCreateReportFileClassifyEnum Classify { get; set; }

        /// <summary>
        /// 请求是否成功
        /// </summary>
        public bool Success { set; get; }

        /// <summary>
        /// 生成报告类型(GB现行有效 1-预览 2-云打印 FDB废弃)
        /// </summary>
        public string ReportType { set; get; }

        /// <summary>
        /// 委托编号
        /// </summary>
        public string TrustID { set; get; }

        /// <summary>
        /// 样品编号
        /// </summary>
        public string SampleID { set; get; }

        /// <summary>
        /// 报告编号
        /// </summary>
        public string ReportID { set; get; }

        /// <summary>
        /// 终端类型
        /// </summary>
        public CreateReportFromEnum CreateReportFrom { get; set; }
    }
}

/*
 * Data shapes for uploading inspection report data and for tracking that upload. FJJG_reportData
 * carries one report together with a list of sample rows and a list of per-parameter trial
 * results, and the rows of both lists carry a sampleId. FJJG_UploadInfo records the upload status
 * of a single trust, report and age-day combination, plus the RowID returned by a successful
 * upload.
 */
using System;
using System.Collections.Generic;

namespace BRARITOR.Model.FJJG
{
    public class FJJG_reportData
    {
        public string ZrCode { get; set; }
        public string ZrCodeName { get; set; }
        public string ReportId { get; set; }
        public string usedReportId { get; set; }
        public string TrustID { get; set; }
        /// <summary>
        /// TrustDate and ReportDate are non-nullable DateTime, so a value that was never set reads
        /// as DateTime.MinValue, not null.
        /// </summary>
        public DateTime TrustDate { get; set; }
        public DateTime ReportDate { get; set; }
        /// <summary>
        /// AgeDay is a string here but an int in FJJG_UploadInfo, so moving a value between the two
        /// needs parsing or formatting.
        /// </summary>
        public string AgeDay { get; set; }
        public string[] CheckItems { get; set; }
        public string SC { get; set; }
        public string FormText { get; set; }
        public string ResultCode { get; set; }
        public string Result { get; set; }
        public bool InputMulit { get; set; }
        public string twoCode { get; set; }

        /// <summary>
        /// Both lists stay null until they are assigned, so callers must create them before adding
        /// rows.
        /// </summary>
        public List<FJJG_sampleInfo> sampleInfo { get; set; }
        public List<FJJG_sampleTrialInfo> sampleTrialInfo { get; set; }
    }

    //样品信息
    public class FJJG_sampleInfo
    {
        ///样品编号
        public string sampleId { get; set; }
        ///接收日期:可修改的项目,即样品在服务器的接收日期
        public DateTime receiveDate { get; set; }
        ///质量认定:0:合格,1:不合格,2:不确定
        public string resultCode { get; set; }
        ///质量认定说明:当质量认定不为合格时，此项必须填写说明为什么?
        public string resultName { get; set; }
    }

    //样品检测项目信息
    public class FJJG_sampleTrialInfo
    {
        /// 样品编号
        public string sampleId { get; set; }
        ///参数代码:试验参数编号
        public string paramCode { get; set; }
        ///参数名称:试验参数
        public string paramName { get; set; }
        ///检测结果
        public string trialResult { get; set; }
        ///完成日期:参数检验日期，格式 yyyy-MM-dd
        public DateTime trialDate { get; set; }
        /// 试验室名称:完成试验的试验室
        public string subUnitName { get; set; }
    }

    //福建交通检验检测信息上传记录
    public class FJJG_UploadInfo
    {
        /// <summary>
        /// 委托书编号
        /// </summary>
        public string TrustID { get; set; }

        /// <summary>
        /// 报告书编号
        /// </summary>
        public string ReportId { get; set; }

        /// <summary>
        /// 龄期
        /// </summary>
        public int AgeDay { get; set; }

        /// <summary>
        /// 0:无需上传(默认)，1：待上传，2：上传成功，3：上传失败
        /// </summary>
        public int Status { get; set; }
        public long DataId { get; set; }
        /// <summary>
        /// 上传成功后，通过返回的RowID可以对报告书删除、重新上传
        /// </summary>
        public int RowID { get; set; }
    }
}

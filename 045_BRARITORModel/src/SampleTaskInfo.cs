/*
 * Collects result and task records for samples and trusts. SampleFile<T> pairs any value-type
 * sample, such as Sample, with a report type. TrustSaveResult reports the outcome of saving a
 * trust together with the sample ids it produced. SimpleSample is a flat display record.
 * ZrTaskInfo assigns people to the roles of a task, and each ZrTaskPerson carries a workload
 * percent that defaults to 100 through either constructor.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace BRARITOR.Model
{

    /// <summary>
    /// T must be a value type, so Sample itself is never null. ToString prints the sample's own
    /// text, then a comma and the report type; a null ReportType adds nothing after the comma.
    /// </summary>
    public struct SampleFile<T> where T : struct
    {
        public T Sample { get; set; }
        public string ReportType { get; set; }

        public override string ToString()
        {
            return this.Sample.ToString() + "," + this.ReportType;
        }
    }

    /// <summary>
    /// 检委结果
    /// </summary>
    [Serializable]
    public class TrustSaveResult : SampleKeyInfo
    {
        public bool IsCancel { get; set; }

        /// 
        /// 保存是否成功
        /// 
        public bool Result { get; set; }

        /// <summary>
        /// 保存出错
        /// </summary>
        public string Error { get; set; }

        /// <summary>
        /// Two arrays of ids and guids; nothing here ties their lengths or order together.
        /// </summary>
        public string[] SampleIDs { get; set; }

        public string[] SampleIDGuids { get; set; }
    }
    [Serializable]
    public class SimpleSample
    {
        /// <summary>
        /// 所属服务机构编码
        /// </summary>
        public string OrgCode { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string OrgName { get; set; }

        /// <summary>
        /// 检委编码
        /// </summary>
        public string ZRCode { get; set; }

        public string SampleID { get; set; }

        /// <summary>
        /// 检测人
        /// </summary>
        public string CHKName { get; set; }

        /// <summary>
        /// 委托日期
        /// </summary>
        public string TrustDate { get; set; }

        /// <summary>
        /// 样品名称
        /// </summary>
        public string ProjectName { get; set; }
        /// <summary>
        /// 样品合同段
        /// </summary>
        public string VersionTag { get; set; }
        /// <summary>
        /// 检测设备
        /// </summary>
        public string MachineInfo { get; set; }

        public string TrustID { get; set; }
    }

    [Serializable]
    public class ZrTaskInfo : SampleKeyInfo
    {
        /// <summary>
        /// 主试
        /// </summary>
        public ZrTaskPerson TrialPrimary { get; set; }
        /// <summary>
        /// No initializer, so this list is null until assigned.
        /// </summary>
        public List<ZrTaskPerson> TrialOthers { get; set; }
        public ZrTaskPerson Prove { get; set; }
        public ZrTaskPerson Audit { get; set; }
        public ZrTaskPerson Aprove { get; set; }
    }

    [Serializable]
    public class ZrTaskPerson
    {
        /// <summary>
        /// Sets a full 100 percent workload for objects created without arguments.
        /// </summary>
        public ZrTaskPerson()
        {
            this.WorkloadPercent = 100;
        }

        /// <summary>
        /// percent defaults to 100 and is not range-checked, so zero, negative or above-100 values
        /// are stored as given.
        /// </summary>
        public ZrTaskPerson(string code, string name, decimal percent = 100)
        {
            this.UserCode = code;
            this.UserName = name;
            this.WorkloadPercent = percent;
        }

        public string UserCode { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// 工作量百分比
        /// </summary>
        public decimal WorkloadPercent { get; set; }


    }
}

using System;
using System.Collections.Generic;

namespace BRARITOR.Model
{
    /// <summary>
    /// Nothing here ties the members together. Setting NewPeportID to null whenever Result is false
    /// is up to whoever fills this in.
    /// </summary>
    [Serializable]
    public class NewReportIDOutput
    {
        /// <summary>
        /// 结果 true 操作正常 /false 操作异常(严重异常) 可以根据message获取详细异常 如果为false NewPeportID 一定为 null
        /// </summary>
        public bool Result { get; set; }
        /// <summary>
        /// 如果 result 为false 时这里为 异常信息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 操作正常  result 为true 时这里会有值 如果为null 需要开发人员执行这些sql
        /// </summary>
        public List<string> ListSql { get; set; }
        /// <summary>
        /// 操作正常 newPeportID 是硬性判断请求的依据，usetime为newPeportID==""||nullnew是软性的，生成报告时必须 usetime 类型为Rpt_SampleFileServerAndClientListStruct 如果这里的newPeportID为空生成的报告 当前sampleid 所定义的id 会变成 ''
        /// </summary>
        public string NewPeportID { get; set; }
    }
}

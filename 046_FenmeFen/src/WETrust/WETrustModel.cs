namespace FenmeFen.WETrust
{
    /// <summary>
    /// Shape of the JSON held in the TrustValue column; JsonToTable reads ProjectName, ProjectCode
    /// and TrustDepartmentName from it.
    /// </summary>
    public class WETrustModel
    {
        /// <summary>
        /// 委托单位名称
        /// </summary>
        public string TrustDepartmentName { get; set; }
        /// <summary>
        /// 委托单位地址
        /// </summary>
        public string TrustDepartmentAddress { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string Contacts { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string Tel { get; set; }
        /// <summary>
        /// 工程名称
        /// </summary>
        public string ProjectName { get; set; }
        /// <summary>
        /// 工程编号
        /// </summary>
        public string ProjectCode { get; set; }
        /// <summary>
        /// 施工单位
        /// </summary>
        public string ConstructDepartmentName { get; set; }
        /// <summary>
        /// 监理单位
        /// </summary>
        public string BuildDepartmentName { get; set; }
        /// <summary>
        /// 见证单位
        /// </summary>
        public string WitnessDepartmentName { get; set; }
        /// <summary>
        /// 见证人
        /// </summary>
        public string Witness { get; set; }
        /// <summary>
        /// 简述样品
        /// </summary>
        public string SampleName { get; set; }
        /// <summary>
        /// 样品数量
        /// </summary>
        public string SampleQuantity { get; set; }
        /// <summary>
        /// 委托检测项目
        /// </summary>
        public string CheckItems { get; set; }
        /// <summary>
        /// 实际检测项目
        /// </summary>
        public string CheckItemsReal { get; set; }
        /// <summary>
        /// 其他要求
        /// </summary>
        public string OtherRequire { get; set; }
        /// <summary>
        /// 样品处理
        /// </summary>
        public string SampleProcess { get; set; }
        /// <summary>
        /// 是否出具报告
        /// </summary>
        public string ReportIssue { get; set; }
        /// <summary>
        /// 出具份数
        /// </summary>
        public string ReportIssueQuantity { get; set; }
    }
}

namespace ZrProcess
{
    /// <summary>
    /// 临时报告制作类型
    /// </summary>
    public enum TempReportCalssify
    {
        /// <summary>临时报告</summary>
        TempReport,
        /// <summary>变更报告</summary>
        ModifyReport,
        /// <summary>数据修改出具报告（报告编号不处理）</summary>
        DataModifyToCreateReport
    }
}

namespace ZrCHKFormBase
{
    /// <summary>
    /// 检测窗体的类型。名称（ToString）存进控件配置表的 CHKFromType 列；名称含“公共”的按公司共用配置，
    /// 含“检测项目”的按检测类型配置。
    /// </summary>
    public enum CHKFromTypeEnum
    {
        委托公共控件,
        试验公共工程信息控件,
        试验公共控件,
        检测项目委托控件,
        检测项目试验信息控件,
        检测项目报告信息控件,
        委托,
        Web,
        StructureCommon,
        ProjectInfo,
        ProcessCommonInfo,
        CheckSampleInfo,
        CheckResult,
        AuditInfo,
    }

    /// <summary>
    /// 保存类型
    /// </summary>
    public enum SaveTypeEnum
    {
        新增,
        修改,
        Insert,
        Update,
        Add,
        InTime,
        QuerySavedData,
    }

    /// <summary>
    /// 控件数据的处理方式：载入控件值，或生成新增/修改的 SQL
    /// </summary>
    public enum CtrlIniTypeEnum
    {
        Loading,
        Insert,
        Update,
    }
}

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
    /// 保存类型。新增的委托：TrustCommonInfoForm 读“新增”、BllCheckCharge 读 Add、CHKFormBase 读 InTime、
    /// BllTrustSave 读 Insert，是同一个值；修改与 Update 也是。
    /// </summary>
    public enum SaveTypeEnum
    {
        新增,
        修改,
        Insert = 新增,
        Update = 修改,
        Add = 新增,
        InTime = 新增,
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

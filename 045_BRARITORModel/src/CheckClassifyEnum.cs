namespace BRARITOR.Model
{
    /// <summary>
    /// Implicit numbering from 0, so the declaration order is the stored value.
    /// </summary>
    public enum CheckClassifyEnum
    {
        Develop,//配置模块
        Attachment,//附件类型（提供原始记录界面查询）
        Template,//模板类型（提供检测数据查询界面使用）
        Excel,//Excel数据
    }
}

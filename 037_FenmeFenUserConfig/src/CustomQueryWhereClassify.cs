namespace FenmeFenUserConfig
{
    /// <summary>
    /// 自定义查询条件的分类（以名称存入T_SYS_CustomQueryWhere.Classify）
    /// </summary>
    public enum CustomQueryWhereClassify
    {
        样品,
        基础化学
    }
}

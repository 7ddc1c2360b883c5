namespace ObbeVik.Infrastructure.Enums
{
    /// <summary>
    /// 数据整合 的 标志 的 分类
    /// </summary>
    public enum DataConformClassifyEnum
    {
        /// <summary>
        /// Values are stored as classification keys, so keep the numbers fixed.
        /// </summary>
        福建省监管整合数据 = 0,
        //明文上传的分类
        海迈平台整合数据 = 1,
        /// <summary>
        /// 全部分类
        /// </summary>
        ALL = 2,
        /// <summary>
        /// 手工发起的整合
        /// </summary>
        ByHandle = 3
    }

}

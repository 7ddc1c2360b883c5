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
        海迈平台整合数据 = 1
    }

}

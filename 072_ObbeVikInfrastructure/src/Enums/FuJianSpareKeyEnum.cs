namespace ObbeVik.Infrastructure.Enums
{
    //SpareKeySql
    public enum FuJianSpareKeyEnum
    {
        /// <summary>
        /// 用于新版上传 laboratorystaffmanage 的用户职称， 就是个name/value
        /// </summary>
        UserAttribute = 00,

        /// <summary>
        /// 用于存储机构信息
        /// </summary>
        Company = 11
    }
}

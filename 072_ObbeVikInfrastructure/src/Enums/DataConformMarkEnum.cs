using System;

namespace ObbeVik.Infrastructure.Enums
{
    /// <summary>
    /// 数据整合 的 标志 2023年4月18日 09:01:54 记录：获取条件和插入记录标识
    /// </summary>
    [Obsolete("2023年4月18日 09:21:37 弃用", error: true)]
    public enum DataConformMarkEnum
    {
        /// <summary>
        /// Marked obsolete with error:true, so any reference fails to compile.
        /// </summary>
        Undefined = 0,
        //明文上传的分类
        海迈平台整合数据 = 1
    }

}

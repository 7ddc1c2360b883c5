using BRARITOR.Base.SystemInfo.bratalinEnum;

namespace BRARITOR.Model
{
    /// <summary>
    /// 站点信息
    /// </summary>
    public class SiteInfo
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { set; get; }

        /// <summary>
        /// Api 完全路径
        /// </summary>
        public string WebApiUrl { set; get; }

        /// <summary>
        /// 用户名(非一定需要)
        /// </summary>
        public string UserCode { set; get; }

        /// <summary>
        /// 密码(md5)加密后(非一定需要)
        /// </summary>
        public string PWD { set; get; }

        /// <summary>
        /// 地址类型(UIRoot,CenterOfRoot)
        /// </summary>
        public UrlClassifyEnum UrlClassify { set; get; }
    }
}

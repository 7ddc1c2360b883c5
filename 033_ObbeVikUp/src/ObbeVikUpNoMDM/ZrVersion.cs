/*
 * Holds one release entry returned by the version query; FormUpdate uses it to list the update and
 * to name, download and verify its package.
 */
namespace ObbeVikUpNoMDM
{
    /// <summary>
    /// 发布版本查询返回对象
    /// </summary>
    public class ZrVersion
    {
        //升级包类型
        public string SoftType
        {
            // Sent together with SoftVersion as query parameters when downloading and when
            // reporting the result.
            get;set;
        }
        /// <summary>
        /// 软件版本
        /// </summary>
        public string SoftVersion
        {
            get;set;
        }
        /// <summary>
        /// 软件版本发布时间
        /// </summary>
        public string ReleaseTime
        {
            get;set;
        }
        /// <summary>
        /// 更新备注
        /// </summary>
        public string UpdateRemark
        {
            get;set;
        }
        /// <summary>
        /// 是否可以跳过
        /// </summary>
        public bool IsCanSkip
        {
            get;set;
        }
        /// <summary>
        /// 运行状态
        /// </summary>
        public bool Status
        {
            get;set;
        }
        /// <summary>
        /// 是否为全量包
        /// </summary>
        public bool IsAllPackage
        {
            get;set;
        }
        /// <summary>
        /// 升级文件名
        /// </summary>
        public string FileName
        {
            // Joined under the SoftUpdate folder; a name that resolves outside that folder is
            // rejected.
            get;set;
        }
        /// <summary>
        /// 升级文件
        /// </summary>
        public string FileMD5
        {
            // Compared exactly with the MD5 computed from the downloaded file.
            get;set;
        }
    }
}

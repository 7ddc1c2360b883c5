namespace BRARITOR.Model
{
    /// <summary>
    /// 上传文件封装类
    /// </summary>
    public class UploadFile
    {
        /// <summary>
        /// 初始化类示例
        /// </summary>
        /// <param name="localPath">本地文件路径</param>
        /// <param name="serverPath">ftp相对文件路径</param>
        public UploadFile(string localPath, string serverPath)
        {
            // Both paths are stored exactly as given, with no check or normalisation. ServerPath
            // is relative to the ftp root.
            this.LocalPath = localPath;
            this.ServerPath = serverPath;
        }

        /// <summary>
        /// 本地文件路径
        /// </summary>
        public string LocalPath { get; set; }

        /// <summary>
        /// ftp相对文件路径
        /// </summary>
        public string ServerPath { get; set; }
    }
}

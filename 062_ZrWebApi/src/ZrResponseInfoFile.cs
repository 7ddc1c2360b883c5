/*
 * One file reference in a GetSampleFile reply; Sample.GetSampleFile keeps only its FileUrl.
 */
namespace ZrWebApi {
    public class ZrResponseInfoFile {
        public string FileName { get; set; }
        /// <summary>
        /// 虚拟目录
        /// </summary>
        public string FileUrl { get; set; }

        /// <summary>
        /// 文件类型 原始图片，原始报表,二维码图片...
        /// </summary>
        public string FileType { get; set; }
    }
}

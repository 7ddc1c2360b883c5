/*
 * Builds FileExplain objects for three ID kinds (sample, report and trust), each through two
 * overloads. One overload takes a FileExplainTagEnum directly; the other takes a SampleFileEnum
 * and converts it with toFileExplainTagEnum before delegating. The tag overloads fill in a missing
 * extension from the local path, dot included, and then pass every argument to the FileExplain
 * constructor with the matching key classification. Any SampleFileEnum value that the mapping does
 * not list becomes FileExplainTagEnum.unknow instead of failing.
 */
using BRARITOR.Model.Enums;

namespace BRARITOR.Model
{
    /// <summary>
    /// 各种文件路径存储转换工具类
    /// </summary>
    public static class FileExplainInstance
    {
        /// <summary>
        /// 获取样品相关前缀的文件解释类示例
        /// </summary>
        /// <param name="fc"></param>
        /// <param name="zrCode"></param>
        /// <param name="fileExtensionName"></param>
        /// <param name="absoultePath"></param>
        /// <returns></returns>
        public static FileExplain GetBySampleID(string keyID, string fc, string zrCode, string ageDay, FileExplainTagEnum fileExplainTag, string fileExtensionName = null, string absoultePath = null)
        {
            // E.g. no extension and a path of 'D:\r\a.pdf' gives '.pdf'. With neither given, the
            // extension stays null and both upload path getters later throw.
            if (string.IsNullOrEmpty(fileExtensionName) && !string.IsNullOrEmpty(absoultePath))
                fileExtensionName = System.IO.Path.GetExtension(absoultePath);
            // SampleID becomes a folder name in UploadPath and the ID column name in the SQL that
            // FileExplain builds.
            return new FileExplain(FileExplainKeyIDEnum.SampleID, keyID, fc, zrCode, ageDay, fileExplainTag, fileExtensionName, absoultePath);
        }

        /// <summary>
        /// 获取样品相关前缀的文件解释类示例
        /// </summary>
        /// <param name="fc"></param>
        /// <param name="zrCode"></param>
        /// <param name="fileExtensionName"></param>
        /// <param name="absoultePath"></param>
        /// <returns></returns>
        public static FileExplain GetBySampleID(string keyID, string fc, string zrCode, string ageDay, SampleFileEnum sampleFileEnum, string fileExtensionName = null, string absoultePath = null)
        {
            // Only the file kind is translated here; the extension fallback runs in the overload
            // being called.
            return GetBySampleID(keyID, fc, zrCode, ageDay, toFileExplainTagEnum(sampleFileEnum), fileExtensionName, absoultePath);
        }

        /// <summary>
        /// 获取报告相关前缀的文件解释类示例
        /// </summary>
        /// <param name="fc"></param>
        /// <param name="zrCode"></param>
        /// <param name="fileExtensionName"></param>
        /// <param name="absoultePath"></param>
        /// <returns></returns>
        public static FileExplain GetByReportID(string keyID, string fc, string zrCode, string ageDay, FileExplainTagEnum fileExplainTag, string fileExtensionName = null, string absoultePath = null)
        {
            // An explicit extension wins even if the path has another, e.g. '.pdf' with 'a.docx'
            // keeps '.pdf'.
            if (string.IsNullOrEmpty(fileExtensionName) && !string.IsNullOrEmpty(absoultePath))
                fileExtensionName = System.IO.Path.GetExtension(absoultePath);
            // ReportID classification: keyID lands in the ReportID column and under a ReportID
            // folder.
            return new FileExplain(FileExplainKeyIDEnum.ReportID, keyID, fc, zrCode, ageDay, fileExplainTag, fileExtensionName, absoultePath);
        }

        /// <summary>
        /// 获取报告相关前缀的文件解释类示例
        /// </summary>
        /// <param name="fc"></param>
        /// <param name="zrCode"></param>
        /// <param name="fileExtensionName"></param>
        /// <param name="absoultePath"></param>
        /// <returns></returns>
        public static FileExplain GetByReportID(string keyID, string fc, string zrCode, string ageDay, SampleFileEnum sampleFileEnum, string fileExtensionName = null, string absoultePath = null)
        {
            // An unmapped file kind still produces an object, tagged unknow, rather than an error.
            return GetByReportID(keyID, fc, zrCode, ageDay, toFileExplainTagEnum(sampleFileEnum), fileExtensionName, absoultePath);
        }

        /// <summary>
        /// 获取委托相关前缀的文件解释类示例
        /// </summary>
        /// <param name="fc"></param>
        /// <param name="zrCode"></param>
        /// <param name="fileExtensionName"></param>
        /// <param name="absoultePath"></param>
        /// <returns></returns>
        public static FileExplain GetByTrustID(string keyID, string fc, string zrCode, string ageDay, FileExplainTagEnum fileExplainTag, string fileExtensionName = null, string absoultePath = null)
        {
            // Same fallback as the other kinds; an empty string counts as missing, just like null.
            if (string.IsNullOrEmpty(fileExtensionName) && !string.IsNullOrEmpty(absoultePath))
                fileExtensionName = System.IO.Path.GetExtension(absoultePath);
            // TrustID classification; the key lands in the TrustID column and folder.
            return new FileExplain(FileExplainKeyIDEnum.TrustID, keyID, fc, zrCode, ageDay, fileExplainTag, fileExtensionName, absoultePath);
        }

        /// <summary>
        /// 获取委托相关前缀的文件解释类示例
        /// </summary>
        /// <param name="fc"></param>
        /// <param name="zrCode"></param>
        /// <param name="fileExtensionName"></param>
        /// <param name="absoultePath"></param>
        /// <returns></returns>
        public static FileExplain GetByTrustID(string keyID, string fc, string zrCode, string ageDay, SampleFileEnum sampleFileEnum, string fileExtensionName = null, string absoultePath = null)
        {
            // E.g. SampleFileEnum.委托书 maps to TrustFile, so UploadPath ends in '-TrustFile' plus
            // the extension.
            return GetByTrustID(keyID, fc, zrCode, ageDay, toFileExplainTagEnum(sampleFileEnum), fileExtensionName, absoultePath);
        }

        #region 私有方法

        /// <summary>
        /// 将文件枚举转换为标签枚举(如果找不到返回 FileExplainTagEnum.unknow)
        /// </summary>
        /// <param name="sampleFileEnum"></param>
        /// <returns></returns>
        private static FileExplainTagEnum toFileExplainTagEnum(SampleFileEnum sampleFileEnum)
        {
            // Tested in order, and the first match wins. 试验流转单 and 流转卡 both map to
            // TrialTransferOrder, so for the same ID and age their files share one UploadPath and
            // one lookup key.
            if (sampleFileEnum == SampleFileEnum.报告)
                return FileExplainTagEnum.TrustReport;
            else if (sampleFileEnum == SampleFileEnum.样品报告)
                return FileExplainTagEnum.SampleReport;
            else if (sampleFileEnum == SampleFileEnum.报告源文件)
                return FileExplainTagEnum.ReportSource;
            else if (sampleFileEnum == SampleFileEnum.委托书)
                return FileExplainTagEnum.TrustFile;
            else if (sampleFileEnum == SampleFileEnum.委托书附件)
                return FileExplainTagEnum.TrustFileAttachment;
            else if (sampleFileEnum == SampleFileEnum.记录表)
                return FileExplainTagEnum.RecordTable;
            else if (sampleFileEnum == SampleFileEnum.报告封面)
                return FileExplainTagEnum.ReportCover;
            else if (sampleFileEnum == SampleFileEnum.试验流转单 || sampleFileEnum == SampleFileEnum.流转卡)
                return FileExplainTagEnum.TrialTransferOrder;
            else if (sampleFileEnum == SampleFileEnum.任务单)
                return FileExplainTagEnum.TaskOrder;
            else if (sampleFileEnum == SampleFileEnum.样签)
                return FileExplainTagEnum.SampleTag;
            else if (sampleFileEnum == SampleFileEnum.web送检单)
                return FileExplainTagEnum.WebTrustFile;
            else
                return FileExplainTagEnum.unknow;
        }

        #endregion
    }
}

/*
 * Maps a template classify and an fc to a fixed FTP path, downloads that file to a fresh local
 * .xlsx, and wraps the outcome in a BaseResult.
 */
using System;
using System.IO;
using BRARITOR.Model;
using ZrApplicationMap;

namespace ZrCommon.FtpFile
{
    /// <summary>
    /// 模板文件（菜单“模板文件管理”FormFtpFile 维护，存放在文件 FTP 上）
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// FTP 上模板文件的路径：TemplateFile/单位/分类.xlsx
        /// </summary>
        public static string GetTemplateFtpPath(string templateClassify, string fc)
        {
            // Example: classify Report and fc 01 give TemplateFile/01/Report.xlsx.
            return string.Format("TemplateFile/{0}/{1}.xlsx", fc, templateClassify);
        }

        /// <summary>
        /// 取分类的模板文件，下载到报告临时目录；Result 为本地文件路径，失败时 Error 为原因
        /// </summary>
        public static BaseResult GetTemplate(string templateClassify, string fc)
        {
            // A new GUID name on each call keeps repeated downloads from overwriting each other.
            // The system temp folder is used when ReportTempFolder is null.
            string localFile = Path.Combine(ApplicationData.ReportTempFolder ?? Path.GetTempPath(), Guid.NewGuid().ToString() + ".xlsx");
            string error = FtpHelper.Download(GetTemplateFtpPath(templateClassify, fc), localFile);
            if (!string.IsNullOrEmpty(error))
                return BaseResultInstance.Error(string.Format("没有取得模板文件（{0}）：{1}", templateClassify, error));
            return BaseResultInstance.Ok(localFile);
        }
    }
}

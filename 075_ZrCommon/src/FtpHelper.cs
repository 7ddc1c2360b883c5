/*
 * Wraps FluentFTP for uploading, downloading and deleting files on the file-explanation FTP
 * server, and builds the remote path a new upload is stored under. Every transfer method opens its
 * own connection and disposes it at the end. Each reports its outcome as a string: null means
 * success, and anything else is a message for the user. Exceptions are also written to the log
 * file.
 */
using ZrApplicationMap;
using FluentFTP;
using System;
using System.IO;

namespace ZrCommon
{
    public static class FtpHelper
    {
        #region UploadFile
        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="localPath">本地文件物理路径</param>
        /// <param name="ftpPath">ftp文件路径</param>
        public static string Upload(string localPath, string ftpPath)
        {

            try
            {
                // Upload builds its client from the configured address and port with fixed
                // credentials, while Download and Delete take a ready client from BaseFtp.
                using (var ftp = new FtpClient(ApplicationData.FileExplainFtpAddress, ApplicationData.FileExplainFtpPort, "<ftp-user>", "<ftp-password>"))

                {
                    ftp.Connect();

                    if (!ftp.IsConnected)
                    {
                        return "ftp 未能连接成功，请检查配置。";
                    }


                    // Overwrites any existing remote file. The final true tells FluentFTP to
                    // create missing remote folders, which the dated paths from GetUploadFilePath
                    // need.
                    var result = ftp.UploadFile(localPath, ftpPath, FtpRemoteExists.Overwrite, true);


                    return result == FtpStatus.Success ? null : "上传失败";
                }

            }
            catch (FluentFTP.FtpException ex)
            {
                ZrLog4Net.File.WriteLine(ex.ToString());
                // FtpException often wraps the underlying socket or server error, so its inner
                // message is preferred when there is one.
                return ex.InnerException?.Message ?? ex.Message;
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(ex.ToString());
                return ex.Message;
            }
        }
        #endregion

        #region DownloadFtpFile
        /// <summary>
        /// 下载文件
        /// </summary>
        public static string Download(string ftpPath, string localAbsoultePath)
        {
            // Pipe characters in both paths become underscores before use, so a remote a|b.pdf is
            // requested as a_b.pdf and saved locally under the same substitution.
            string _ftpPath = ftpPath.Replace("|", "_");
            string _localAbsoultePath = localAbsoultePath.Replace("|", "_");

            try
            {
                using (var ftp = BaseFtp.GetFluentFTPClient())
                {
                    ftp.Connect();

                    if (!ftp.IsConnected)
                    {
                        return "ftp 未能连接成功，请检查配置。";
                    }

                    
                    var result =ftp.DownloadFile(_localAbsoultePath, _ftpPath, FtpLocalExists.Overwrite);
                    return result == FtpStatus.Success ? null : "下载失败";
                }
            }
            catch (FtpException ex)
            {
                ZrLog4Net.File.WriteLine(ex.ToString());
                return ex.InnerException?.Message ?? ex.Message;
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(ex.ToString());
                return ex.Message;
            }
        }
        #endregion

        #region DeleteFtpFile
        /// <summary>
        /// 删除ftp上的文件
        /// </summary>
        public static string Delete(string ftpPath)
        {
            try
            {
                using (var ftp = BaseFtp.GetFluentFTPClient())
                {
                    ftp.Connect();

                    if (!ftp.IsConnected)
                    {
                        return "ftp 未能连接成功，请检查配置。";
                    }

                    // No status is checked here; success means only that DeleteFile did not throw.
                    ftp.DeleteFile(ftpPath);
                    return null;
                }
            }
            catch (FtpException ex)
            {
                ZrLog4Net.File.WriteLine(ex.ToString());
                return ex.InnerException?.Message ?? ex.Message;
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(ex.ToString());
                return ex.Message;
            }
        }
        #endregion

        #region GetFtpFilePath
        /// <summary>
        /// 获得ftp上保存文件的相对路径
        /// </summary>
        public static string GetUploadFilePath(string fc, string fileName, bool rename = true)
        {
            // Folders nest by FC and then by the year, month and day of
            // ApplicationData.StartUpDateTime, not the current time. With rename, the file gets a
            // fresh GUID plus its original extension: fc A01 and plan.docx give
            // A01/yyyy/MM/dd/<guid>.docx. Without rename, plan.docx keeps its own name in that
            // folder.
            if (rename)
                return $@"{fc}/{ApplicationData.StartUpDateTime.ToString("yyyy")}/{ApplicationData.StartUpDateTime.ToString("MM")}/{ApplicationData.StartUpDateTime.ToString("dd")}/{Guid.NewGuid().ToString()}{Path.GetExtension(fileName)}";
            else
                return $@"{fc}/{ApplicationData.StartUpDateTime.ToString("yyyy")}/{ApplicationData.StartUpDateTime.ToString("MM")}/{ApplicationData.StartUpDateTime.ToString("dd")}/{Path.GetFileName(fileName)}";
        }
        #endregion
    }
}

/*
 * Moves report files to and from the configured FTP server with FluentFTP. Every call opens its
 * own connection from the application's address and port, connects, checks IsConnected, and then
 * performs one transfer. The string-returning methods return null on success and a message
 * otherwise. The callback variants pass the same null-or-message to the callback together with the
 * FileExplain, including when an exception is caught, so the caller always hears back exactly
 * once.
 */
using FluentFTP;
using System;
using System.IO;
using BRARITOR.Model;

namespace BRARITOR.Report
{
    public static class Ftp
    {
        /// <summary>
        /// The local file at AbsoultePath is sent to UploadPath. An existing remote file is
        /// overwritten, and the final true lets FluentFTP create missing remote directories.
        /// </summary>
        public static string Upload(FileExplain fileExplain)
        {
            try
            {
                using (FtpClient conn = new FtpClient(ZrApplicationMap.ApplicationData.FileExplainFtpAddress, ZrApplicationMap.ApplicationData.FileExplainFtpPort, "example_account", "FTP_PASSWORD_PLACEHOLDER"))
                {
                    conn.Connect();
                    var isConnected = conn.IsConnected;
                    if (!isConnected)
                    {
                        return ("ftp 未能连接成功，请检查配置。");
                    }
                    else
                    {
                        var s = conn.UploadFile(fileExplain.AbsoultePath, fileExplain.UploadPath, FtpRemoteExists.Overwrite, true);
                        return s == FtpStatus.Success ? null : "上传失败";
                    }
                }
            }
            catch (FtpException ftpEx)
            {
                ZrLog4Net.File.WriteLine(ftpEx.ToString());
                return ftpEx.InnerException != null ? ftpEx.InnerException.Message : ftpEx.Message;
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// Same transfer as the string-returning Upload, but the outcome is delivered through
        /// callBack instead of a return value. Any exception is reported through the callback too.
        /// </summary>
        public static void Upload(FileExplain fileExplain, Action<string, FileExplain> callBack)
        {
            try
            {
                using (FtpClient conn = new FtpClient(ZrApplicationMap.ApplicationData.FileExplainFtpAddress, ZrApplicationMap.ApplicationData.FileExplainFtpPort, "example_account", "FTP_PASSWORD_PLACEHOLDER"))
                {
                    conn.Connect();
                    var isConnected = conn.IsConnected;
                    if (!isConnected)
                    {
                        callBack("ftp 未能连接成功，请检查配置。", fileExplain);
                        return;
                    }
                    else
                    {
                        var s = conn.UploadFile(fileExplain.AbsoultePath, fileExplain.UploadPath, FtpRemoteExists.Overwrite, true);
                        callBack(s == FtpStatus.Success ? null : "上传失败", fileExplain);
                    }
                }
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(ex.ToString());
                callBack(ex.Message, fileExplain);
            }
        }

        /// <summary>
        /// Every pipe character in both paths is replaced by an underscore before use. For example,
        /// "a|b.pdf" becomes "a_b.pdf" on both sides, so the remote name must already use the
        /// underscore form.
        /// </summary>
        public static string Download(string ftpPath, string localAbsoultePath)
        {
            string ftpP = ftpPath.Replace("|", "_");
            string localAP = localAbsoultePath.Replace("|", "_");
            try
            {
                using (FtpClient conn = new FtpClient(ZrApplicationMap.ApplicationData.FileExplainFtpAddress, ZrApplicationMap.ApplicationData.FileExplainFtpPort, "example_account", "FTP_PASSWORD_PLACEHOLDER"))
                {
                    conn.Connect();
                    var isConnected = conn.IsConnected;
                    if (!isConnected)
                    {
                        return ("ftp 未能连接成功，请检查配置。");
                    }
                    else
                    {
                        // In FluentFTP's DownloadFile, the local path comes first and the remote
                        // path second, so the arguments are reversed compared with UploadFile.
                        var s = conn.DownloadFile(localAP, ftpP);
                        return s == FtpStatus.Success ? null : "下载失败";
                    }
                }
            }
            catch (FtpException ftpEx)
            {
                ZrLog4Net.File.WriteLine(ftpEx.ToString());
                return ftpEx.InnerException != null ? ftpEx.InnerException.Message : ftpEx.Message;
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// The remote file at UploadPath is saved locally to AbsoultePath. No pipe replacement is
        /// done here.
        /// </summary>
        public static string Download(FileExplain fileExplain)
        {
            try
            {
                using (FtpClient conn = new FtpClient(ZrApplicationMap.ApplicationData.FileExplainFtpAddress, ZrApplicationMap.ApplicationData.FileExplainFtpPort, "example_account", "FTP_PASSWORD_PLACEHOLDER"))
                {
                    conn.Connect();
                    var isConnected = conn.IsConnected;
                    if (!isConnected)
                    {
                        return ("ftp 未能连接成功，请检查配置。");
                    }
                    else
                    {
                        var s = conn.DownloadFile(fileExplain.AbsoultePath, fileExplain.UploadPath);
                        return s == FtpStatus.Success ? null : "下载失败";
                    }
                }
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(ex.ToString());
                return ex.Message;
            }
        }

        public static void Download(FileExplain fileExplain, Action<string, FileExplain> callBack)
        {
            try
            {
                using (FtpClient conn = new FtpClient(ZrApplicationMap.ApplicationData.FileExplainFtpAddress, ZrApplicationMap.ApplicationData.FileExplainFtpPort, "example_account", "FTP_PASSWORD_PLACEHOLDER"))
                {
                    conn.Connect();
                    var isConnected = conn.IsConnected;
                    if (!isConnected)
                    {
                        callBack("ftp 未能连接成功，请检查配置。", fileExplain);
                        return;
                    }
                    else
                    {
                        var s = conn.DownloadFile(fileExplain.AbsoultePath, fileExplain.UploadPath);
                        callBack(s == FtpStatus.Success ? null : "下载失败", fileExplain);
                    }
                }
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(ex.ToString());
                callBack(ex.Message, fileExplain);
            }
        }
    }
}

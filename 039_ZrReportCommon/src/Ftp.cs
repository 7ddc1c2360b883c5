/*
 * Wraps FluentFTP transfers to a server whose address and port come from ApplicationData. Each
 * method builds its own client from the FtpClient property, connects, does one upload, batch
 * upload or download, and disposes the client, so calls share no connection. Results come back as
 * a string, or through callBack in the Action overloads: null means success, and anything else is
 * a message. For an FtpException the inner exception's message is preferred when there is one.
 * Exceptions are caught and passed to File instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentFTP;
using BRARITOR.Model;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using System.Linq.Expressions;
using System.Drawing.Imaging;
using System.Threading;
using ZrLog4Net;
using ZrApplicationMap;
using JG.QRCode;

namespace ZrReportCommon
{
    /// <summary>
    /// Ftp功能文件
    /// </summary>
    public static class Ftp
    {
        /// <summary>
        /// Returns a new client on every read; the caller owns it and must dispose it, which each
        /// using block here does.
        /// </summary>
        public static FtpClient FtpClient
        {
            get
            {
                return new FtpClient(ApplicationData.FileExplainFtpAddress, ApplicationData.FileExplainFtpPort, "<FTP_USER>", "<FTP_PASSWORD>");
            }
        }


        /// <summary>
        /// 上传
        /// </summary>
        public static string Upload(FileExplain fileExplain)
        {
            try
            {
                using (FtpClient client = FtpClient)
                {
                    client.Connect();
                    // A client that reports not connected returns the configuration message
                    // without attempting the transfer.
                    bool connected = client.IsConnected;
                    if (!connected)
                    {
                        return "ftp 未能连接成功，请检查配置。";
                    }

                    // Overwrites an existing remote file, and the true argument lets FluentFTP
                    // create missing remote directories.
                    FtpStatus status = client.UploadFile(fileExplain.AbsoultePath, fileExplain.UploadPath, FtpRemoteExists.Overwrite, true);
                    return (status == FtpStatus.Success) ? null : "上传失败";
                }
            }
            catch (FtpException ftpEx)
            {
                File.WriteLine("上传ftp出错：" + fileExplain.UploadPath);
                File.WriteException(ftpEx);
                if (null != ftpEx.InnerException) return ftpEx.InnerException.Message;
                return ftpEx.Message;
            }
            catch (Exception e)
            {
                File.WriteException(e);
                return e.Message;
            }
        }

        /// <summary>
        /// 批量上传文件
        /// </summary>
        /// <param name="files"></param>
        /// <returns>NULL:成功。else：Error</returns>
        public static string Uploads(IList<UploadFile> files)
        {
            // Declared outside the try so the general catch can name the file that was in
            // progress.
            UploadFile file = null;
            try
            {
                using (FtpClient client = FtpClient)
                {
                    client.Connect();

                    bool connected = client.IsConnected;
                    if (!connected) return "ftp 未能连接成功，请检查配置。";

                    FtpStatus status = FtpStatus.Success;
                    int waitSeconds = 9;
                    // An empty list uploads nothing and returns null. Files go in order, and the
                    // method returns on the first bad path or failed upload, leaving earlier files
                    // already on the server.
                    foreach (var uploadFile in files)
                    {
                        file = uploadFile;
                        if (FtpExtensions.IsBlank(uploadFile.LocalPath)) return "上传文件路径不能为空。";
                        if (!System.IO.File.Exists(uploadFile.LocalPath)) return "上传文件：" + uploadFile.LocalPath + " 不存在.";

                        string isFileOccupiedText = null;
                        // Checks the file up to ten times (i from 0 to waitSeconds = 9), sleeping
                        // one second after each busy check, so it waits about ten seconds at most.
                        // The upload is then tried even if the file is still busy;
                        // isFileOccupiedText only notes that case for the failure log.
                        for (int i = 0; i <= waitSeconds; i++)
                        {
                            bool occupied = FileHelper.IsFileOccupied(uploadFile.LocalPath);
                            if (occupied)
                            {
                                // Writes what IsFileOccupiedByHandle returns for each busy check.
                                string processName = FileHelper.IsFileOccupiedByHandle(uploadFile.LocalPath, ApplicationData.StartupPath, out var output);
                                File.WriteLine($"IsFileOccupiedByHandle{i},processName:{processName}, output:{output}");
                                Thread.Sleep(1000);
                            }
                            else
                            {
                                break;
                            }
                            if (i == waitSeconds) isFileOccupiedText = $"被占用=是";
                        }

                        status = client.UploadFile(uploadFile.LocalPath, uploadFile.ServerPath, FtpRemoteExists.Overwrite, true);
                        if (status != FtpStatus.Success)
                        {
                            // The failure line records whether the local file still exists and is
                            // busy at that moment.
                            File.WriteLine($"local:{uploadFile.LocalPath},exists:{System.IO.File.Exists(uploadFile.LocalPath)},occupied:{FileHelper.IsFileOccupied(uploadFile.LocalPath)},serverPath:{uploadFile.ServerPath},isFileOccupiedText:{isFileOccupiedText}");
                            return "未知错误,上传失败";
                        }                    
                    }
                    // Reached only when every file succeeded or the list was empty, so this always
                    // yields null.
                    return (status == FtpStatus.Success) ? null : "未知错误,上传失败";
                }

            }
            catch (FtpException ftpEx)
            {
                File.WriteLine(ftpEx.ToString());
                if (null != ftpEx.InnerException) return ftpEx.InnerException.Message;
                return ftpEx.Message;
            }
            catch (Exception e)
            {
                File.WriteLine((file != null ? file.LocalPath : "") + " " + e.ToString());
                return e.Message;
            }
        }

        /// <summary>
        /// Same steps as Upload(FileExplain), but the outcome goes to callBack along with the same
        /// FileExplain, so the callback knows which item it concerns.
        /// </summary>
        public static void Upload(FileExplain fileExplain, Action<string, FileExplain> callBack)
        {
            try
            {
                using (FtpClient client = FtpClient)
                {
                    client.Connect();
                    bool connected = client.IsConnected;
                    if (!connected)
                    {
                        callBack.Invoke("ftp 未能连接成功，请检查配置。", fileExplain);
                        return;
                    }

                    FtpStatus status = client.UploadFile(fileExplain.AbsoultePath, fileExplain.UploadPath, FtpRemoteExists.Overwrite, true);
                    callBack.Invoke((status == FtpStatus.Success) ? null : "上传失败", fileExplain);
                }
            }
            catch (FtpException ftpEx)
            {
                File.WriteLine(ftpEx.ToString());
                callBack.Invoke(ftpEx.InnerException != null ? ftpEx.InnerException.Message : ftpEx.Message, fileExplain);
            }
            catch (Exception e)
            {
                File.WriteLine(e.ToString());
                callBack.Invoke(e.Message, fileExplain);
            }
        }



        /// <summary>
        /// 下载文件
        /// </summary>
        public static string Download(string ftpPath, string localAbsoultePath)
        {
            // Any "|" in either path becomes "_", so the remote name looked up and the local file
            // written both use the replaced form.
            ftpPath = ftpPath.Replace("|", "_"); localAbsoultePath = localAbsoultePath.Replace("|", "_");
            try
            {
                using (FtpClient client = FtpClient)
                {
                    client.Connect();
                    bool connected = client.IsConnected;
                    if (!connected)
                    {
                        return "ftp 未能连接成功，请检查配置。";
                    }

                    // connected is reused here to hold whether the remote file exists; a missing
                    // file returns "文件不存在" without trying the download.
                    connected = client.FileExists(ftpPath);
                    if (connected)
                    {
                        var status = client.DownloadFile(localAbsoultePath, ftpPath, FtpLocalExists.Overwrite);
                        return (status == FtpStatus.Success) ? null : "下载失败";
                    }
                    return "文件不存在";
                }
            }
            catch (FtpException ftpEx)
            {
                File.WriteLine(ftpEx.ToString());
                return ftpEx.InnerException != null ? ftpEx.InnerException.Message : ftpEx.Message;
            }
            catch (Exception e)
            {
                File.WriteLine(e.ToString());
                return e.Message;
            }
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        public static string Download(FileExplain fileExplain)
        {

            try
            {
                using (FtpClient client = FtpClient)
                {
                    client.Connect();
                    bool connected = client.IsConnected;
                    if (!connected)
                    {
                        return "ftp 未能连接成功，请检查配置。";
                    }
                    // Downloads from UploadPath to AbsoultePath, the same two paths Upload uses in
                    // the other direction, but without the existence check or the "|" replacement
                    // of the string overload.
                    var status = client.DownloadFile(fileExplain.AbsoultePath, fileExplain.UploadPath, FtpLocalExists.Overwrite);
                    return (status == FtpStatus.Success) ? null : "下载失败";
                }
            }
            catch (FtpException ftpEx)
            {
                File.WriteLine(ftpEx.ToString());
                return ftpEx.InnerException != null ? ftpEx.InnerException.Message : ftpEx.Message;
            }
            catch (Exception e)
            {
                File.WriteLine(e.ToString());
                return e.Message;
            }
        }

        /// <summary>
        /// Callback form of Download(FileExplain): it returns nothing and passes null or the
        /// message to callBack with the item.
        /// </summary>
        public static void Download(FileExplain fileExplain, Action<string, FileExplain> callBack)
        {
            try
            {
                using (FtpClient client = FtpClient)
                {
                    client.Connect();
                    bool connected = client.IsConnected;
                    if (!connected)
                    {
                        callBack.Invoke("ftp 未能连接成功，请检查配置。", fileExplain);
                        return;
                    }
                    var status = client.DownloadFile(fileExplain.AbsoultePath, fileExplain.UploadPath, FtpLocalExists.Overwrite);
                    callBack.Invoke((status == FtpStatus.Success) ? null : "下载失败", fileExplain);
                }
            }
            catch (FtpException ftpEx)
            {
                File.WriteLine(ftpEx.ToString());
                callBack.Invoke(ftpEx.InnerException != null ? ftpEx.InnerException.Message : ftpEx.Message, fileExplain);
            }
            catch (Exception e)
            {
                File.WriteLine(e.ToString());
                callBack.Invoke(e.Message, fileExplain);
            }
        }
    }
}

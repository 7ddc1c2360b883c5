/*
 * Reads the attachment FTP settings from ZrApplicationMap.ApplicationData into a FileFtpConifg and
 * exposes upload, download, existence and delete operations over BLLAppendixDocument. Each Helper
 * instance takes the settings once in its constructor, so later changes to the application
 * settings are not seen by it. Upload sends the file over FTP first and writes the database record
 * only after that succeeds; download checks for an active record before fetching.
 */
using System;
using ZrAppendixDocument.Model;

namespace ZrAppendixDocument
{
    public class FileFtpConifg
    {
        public string FtpAddress { get; set; }

        public int FtpServerPort { get; set; }

        public string FtpUserName { get; set; }

        public string FtpPassWord { get; set; }
    }


    public class Helper
    {
        ZrAppendixDocument.BLL.BLLAppendixDocument bllAppendixDocument = new BLL.BLLAppendixDocument();
        private readonly FileFtpConifg fileFtpConifg;

        public Helper()
        {
            if (fileFtpConifg == null)
                fileFtpConifg = new FileFtpConifg();
            // Missing settings become empty strings; an empty FtpAddress later makes upload and
            // download stop early.
            fileFtpConifg.FtpAddress = string.IsNullOrEmpty(ZrApplicationMap.ApplicationData.AppendixDocumentFtpAddress) ? "" : ZrApplicationMap.ApplicationData.AppendixDocumentFtpAddress;
            fileFtpConifg.FtpUserName = string.IsNullOrEmpty(ZrApplicationMap.ApplicationData.AppendixDocumentFtpUserName) ? "" : ZrApplicationMap.ApplicationData.AppendixDocumentFtpUserName;
            fileFtpConifg.FtpPassWord = string.IsNullOrEmpty(ZrApplicationMap.ApplicationData.AppendixDocumentFtpPassWord) ? "" : ZrApplicationMap.ApplicationData.AppendixDocumentFtpPassWord;
            // The port defaults to 21 when unset; any other text goes through Convert.ToInt32 and
            // throws if it is not a number.
            fileFtpConifg.FtpServerPort = string.IsNullOrEmpty(ZrApplicationMap.ApplicationData.AppendixDocumentFtpServerPort) ? 21 : Convert.ToInt32(ZrApplicationMap.ApplicationData.AppendixDocumentFtpServerPort);
        }



        public string UploadDocument(string filePath, AppendixDocumentModel model)
        {
            if (string.IsNullOrEmpty(fileFtpConifg.FtpAddress))
                return "上传失败，附录文件FTP服务器基本信息未配置。";

            string result = ZrAppendixDocument.BLL.BLLAppendixDocument.UploadFtp(filePath, fileFtpConifg);
            // The record is written only after the FTP upload succeeds; if the database step
            // fails, the uploaded file remains on the server.
            if (result == null)
            {
                if (bllAppendixDocument.UpdateDocumentState(model))
                    return null;
                else
                    return "FTP文件上传成功，数据库更新失败。";
            }
            else
            {
                return result;
            }
        }


        public string DownloadDocument(AppendixDocumentModel model)
        {
            // Returns an empty string when no FTP address is set, null when no active record
            // matches, and otherwise whatever DownloadFtp returns.
            if (string.IsNullOrEmpty(fileFtpConifg.FtpAddress))
                return "";

            if (bllAppendixDocument.ExistDocument(model))
            {
                // The file name comes from the model, not from the stored record.
                return ZrAppendixDocument.BLL.BLLAppendixDocument.DownloadFtp(model.AppendixDocumentFileName, fileFtpConifg);
            }
            return null;
        }

        public bool ExistDocument(AppendixDocumentModel model)
        {
            return bllAppendixDocument.ExistDocument(model);
        }
        public bool ExistData(AppendixDocumentModel model)
        {
            return bllAppendixDocument.ExistData(model);
        }

        public bool DelDocument(AppendixDocumentModel model)
        {
            return bllAppendixDocument.DeleteDocument(model);
        }

        public string GetDocumentFileName(AppendixDocumentModel model)
        {
            return bllAppendixDocument.GetDocumentFileName(model);
        }
    }


}

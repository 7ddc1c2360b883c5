/*
 * Stores and looks up attachment records in table T_SYS_AppendixDocument and moves the attachment
 * files to and from an FTP server. Each record is keyed by CorrelationInfoID,
 * CorrelationInfoZrCode, CorrelationInfoCondition, FC and AppendixDocumentItemType. Rows are never
 * removed but flagged with IsDel=1, and every query skips flagged rows. The read and delete
 * queries embed escaped values into SQL text, while the state update sends parameterized
 * statements through ExecuteSqlTran. Upload stores a file under its URL-encoded name and download
 * encodes the same way, so a file uploaded here is found again by its plain name.
 */
using FluentFTP;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Web;
using ZR.Runtime;

namespace ZrAppendixDocument.BLL
{
    public class BLLAppendixDocument
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Passes null as an empty string, so parameters compare the same way as the ISNULL(...,'')
        /// columns in the WHERE clauses.
        /// </summary>
        private static SqlParameter SqlParam(string name, string value)
        {
            return new SqlParameter(name, value ?? "");
        }

        public bool ExistDocument(Model.AppendixDocumentModel model)
        {
            // A key part that is null in the model becomes '' and, through ISNULL, matches rows
            // where that column is NULL or empty; FC has no ISNULL, so a row with NULL FC never
            // matches.
            string strSQL = string.Format("SELECT TOP 1 AppendixDocumentFileName FROM T_SYS_AppendixDocument WHERE \r\nCorrelationInfoID='{0}' AND ISNULL(CorrelationInfoZrCode,'')='{1}' AND ISNULL(CorrelationInfoCondition,'')='{2}' AND FC='{3}' AND IsDel=0 AND AppendixDocumentItemType ='{4}' ", SqlText(model.CorrelationInfoID), SqlText(model.CorrelationInfoZrCode), SqlText(model.CorrelationInfoCondition), SqlText(model.FC), SqlText(model.AppendixDocumentItemType));
            // The document counts as found whenever GetSingle returns something other than null.
            object result = SQLObbeVik.GetSingle(strSQL);
            return result != null;
        }

        public bool ExistData(Model.AppendixDocumentModel model)
        {
            // Same key filter as ExistDocument, but selects the constant 1, so the answer does not
            // depend on the stored file name value.
            string strSQL = string.Format("SELECT TOP 1 1 FROM T_SYS_AppendixDocument WHERE \r\nCorrelationInfoID='{0}' AND ISNULL(CorrelationInfoZrCode,'')='{1}' AND ISNULL(CorrelationInfoCondition,'')='{2}' AND FC='{3}' AND IsDel=0 AND AppendixDocumentItemType ='{4}' ", SqlText(model.CorrelationInfoID), SqlText(model.CorrelationInfoZrCode), SqlText(model.CorrelationInfoCondition), SqlText(model.FC), SqlText(model.AppendixDocumentItemType));
            object result = SQLObbeVik.GetSingle(strSQL);
            return result != null;
        }

        public bool DeleteDocument(Model.AppendixDocumentModel model)
        {
            // Soft delete that flags only active rows also matching the model's file name, so
            // other files under the same key stay active.
            string strSQL = string.Format("UPDATE T_SYS_AppendixDocument SET IsDel=1 WHERE \r\nCorrelationInfoID='{0}' AND ISNULL(CorrelationInfoZrCode,'')='{1}' AND ISNULL(CorrelationInfoCondition,'')='{2}' AND FC='{3}' AND IsDel=0  AND AppendixDocumentFileName='{4}' AND AppendixDocumentItemType ='{5}' ", SqlText(model.CorrelationInfoID), SqlText(model.CorrelationInfoZrCode), SqlText(model.CorrelationInfoCondition), SqlText(model.FC), SqlText(model.AppendixDocumentFileName), SqlText(model.AppendixDocumentItemType));
            // True when at least one row was flagged; a repeated call for the same file returns
            // false because IsDel=0 no longer matches.
            return SQLObbeVik.ExecuteSql(strSQL) > 0;
        }

        public string GetDocumentFileName(Model.AppendixDocumentModel model)
        {
            // Reads one active file name for the key; TOP 1 without ORDER BY leaves the choice
            // open if several active rows exist.
            string strSQL = string.Format("SELECT TOP 1 AppendixDocumentFileName FROM T_SYS_AppendixDocument WHERE \r\nCorrelationInfoID='{0}' AND ISNULL(CorrelationInfoZrCode,'')='{1}' AND ISNULL(CorrelationInfoCondition,'')='{2}' AND FC='{3}' AND IsDel=0  AND AppendixDocumentItemType ='{4}' ", SqlText(model.CorrelationInfoID), SqlText(model.CorrelationInfoZrCode), SqlText(model.CorrelationInfoCondition), SqlText(model.FC), SqlText(model.AppendixDocumentItemType));
            object result = SQLObbeVik.GetSingle(strSQL);
            // Gives an empty string, not null, when no row is found.
            if (result != null)
                return result.ToString();
            else
                return "";
        }

        public bool UpdateDocumentState(Model.AppendixDocumentModel model)
        {
            // listSQL and listPs are paired by index: the n-th parameter list belongs to the n-th
            // statement.
            List<string> listSQL = new List<string>();

            List<List<SqlParameter>> listPs = new List<List<SqlParameter>>();

            // Step one flags every active row for this key, so after the insert the new row is the
            // one left active; it runs first so it cannot touch the row being inserted.
            string strSQL = "UPDATE T_SYS_AppendixDocument SET IsDel=1 WHERE \r\nCorrelationInfoID=@CorrelationInfoID AND ISNULL(CorrelationInfoZrCode,'')=@CorrelationInfoZrCode AND ISNULL(CorrelationInfoCondition,'')=@CorrelationInfoCondition AND FC=@FC AND IsDel=0  AND AppendixDocumentItemType =@AppendixDocumentItemType ";
            listSQL.Add(strSQL);
            listPs.Add(new List<System.Data.SqlClient.SqlParameter>
            {
                SqlParam("@CorrelationInfoID", model.CorrelationInfoID),
                SqlParam("@CorrelationInfoZrCode", model.CorrelationInfoZrCode),
                SqlParam("@CorrelationInfoCondition", model.CorrelationInfoCondition),
                SqlParam("@FC", model.FC),
                SqlParam("@AppendixDocumentItemType", model.AppendixDocumentItemType)
            });

            // Step two records the new file; IsDel is not set here and comes from the table.
            // UploadFtpID is filled from the configured FTP user name, not from the model's
            // FtpUserID.
            strSQL = "INSERT INTO T_SYS_AppendixDocument (CorrelationInfoID,CorrelationInfoZrCode,CorrelationInfoCondition,AppendixDocumentFileName,AppendixDocumentItemType,UploadFtpID,FC) VALUES (@CorrelationInfoID,@CorrelationInfoZrCode,@CorrelationInfoCondition,@AppendixDocumentFileName,@AppendixDocumentItemType,@UploadFtpID,@FC)";
            listSQL.Add(strSQL);
            listPs.Add(new List<System.Data.SqlClient.SqlParameter>
            {
                SqlParam("@CorrelationInfoID", model.CorrelationInfoID),
                SqlParam("@CorrelationInfoZrCode", model.CorrelationInfoZrCode),
                SqlParam("@CorrelationInfoCondition", model.CorrelationInfoCondition),
                SqlParam("@AppendixDocumentFileName", model.AppendixDocumentFileName),
                SqlParam("@AppendixDocumentItemType", model.AppendixDocumentItemType),
                SqlParam("@UploadFtpID", ZrApplicationMap.ApplicationData.AppendixDocumentFtpUserName),
                SqlParam("@FC", model.FC)
            });

            // True when ExecuteSqlTran reports a count above zero.
            return SQLObbeVik.ExecuteSqlTran(listSQL, listPs) > 0;
        }


        /// <summary>
        /// 附录文件Ftp文件上传
        /// </summary>
        /// <param name="filePath">本地文件路径</param>
        /// <param name="fileFtpConifg">FTP配置信息</param>
        /// <returns>成功返回null，失败返回错误信息</returns>
        public static string UploadFtp(string filePath, FileFtpConifg fileFtpConifg)
        {
            try
            {
                FtpClient client = new FtpClient(fileFtpConifg.FtpAddress, fileFtpConifg.FtpServerPort, fileFtpConifg.FtpUserName, fileFtpConifg.FtpPassWord);
                // The remote name is the local file name URL-encoded as UTF-8, e.g. "a b.txt"
                // becomes "a+b.txt" and non-ASCII characters become %XX bytes.
                string ftpFileName = HttpUtility.UrlEncode(Path.GetFileName(filePath), Encoding.UTF8).ToString();
                // Overwrite replaces a remote file of the same name; no remote folder is created
                // and no verification runs.
                var status = client.UploadFile(filePath, ftpFileName, FtpRemoteExists.Overwrite, false, FtpVerify.None, null);
                // Any status other than Success is returned by its enum name as the error text.
                return status == FtpStatus.Success ? null : status.ToString();
            }
            catch (Exception ex)
            {
                // Connection and transfer errors are reported as text instead of being thrown.
                return $"FTP传输异常：{ex.ToString()}";
            }
        }




        /// <summary>
        ///  附录文件ftp文件下载
        /// </summary>
        /// <param name="appendixDocumentFileName">文件名</param>
        /// <returns>本地文件</returns>
        public static string DownloadFtp(string appendixDocumentFileName, FileFtpConifg fileFtpConifg)
        {
            FtpClient client = new FtpClient(fileFtpConifg.FtpAddress, fileFtpConifg.FtpServerPort, fileFtpConifg.FtpUserName, fileFtpConifg.FtpPassWord);
            try
            {
                // Downloads go to a Temp folder under the application's startup path, created on
                // first use.
                if (!Directory.Exists(Path.Combine(ZrApplicationMap.ApplicationData.StartupPath, "Temp")))
                    Directory.CreateDirectory(Path.Combine(ZrApplicationMap.ApplicationData.StartupPath, "Temp"));

                string strlocalFilePath = Path.Combine(ZrApplicationMap.ApplicationData.StartupPath, "Temp");
                strlocalFilePath = Path.Combine(strlocalFilePath, appendixDocumentFileName);
                // The remote name is encoded exactly as in UploadFtp so the plain name finds the
                // uploaded file; an existing local file is overwritten.
                var status = client.DownloadFile(strlocalFilePath, HttpUtility.UrlEncode(appendixDocumentFileName, Encoding.UTF8).ToString(), FtpLocalExists.Overwrite, FtpVerify.None, null);
                // Three outcomes: the local path on success, null for any other status, and an
                // empty string after a logged exception.
                return status == FtpStatus.Success ? strlocalFilePath : null;
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(ex.ToString());
                return "";
            }
        }

    }
}

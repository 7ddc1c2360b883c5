/*
 * Stores and retrieves report source files and sample attachments. Report files live in
 * T_CK_CheckCurrencyCommonInfo, in column pairs whose names end with the age day, either as a
 * database blob or on FTP when ZrSampleExtend.IsUploadFtp says so for the ZrCode/FC. Attachments
 * live in T_RP_UploadFile, each row holding either an FTP path with an upload status or the file
 * bytes in FileData. Reads always materialise files under GUID names via ReportTool, and FTP reads
 * fall back to the database copy. Multi-statement writes go through ExecuteSqlTran so they succeed
 * or fail together.
 */
using Aspose.Cells;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using BRARITOR.Model;
using static BRARITOR.Model.Sample;
using ZR.Runtime;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using LogFile = ZrLog4Net.File;
using ZrSampleExtend = BRARITOR.Sample.Extend.Extend;

namespace ZrReportCommon
{
    public class BllReportExcel
    {
        /// <summary>
        /// The age day chooses the column. For example Day "7" reads ReportAttachmentFileName7. An
        /// empty Day reads the plain ReportAttachmentFileName column. A missing row gives "".
        /// </summary>
        public string GetFileName(string SampleID, string Day, string zrCode, string fc)
        {
            string strsql = string.Format("select ReportAttachmentFileName{0} from T_CK_CheckCurrencyCommonInfo where IsDel=0 and SampleID='{1}' AND ZrCode='{2}' AND FC='{3}'", ColumnSuffix(Day), SqlText(SampleID), SqlText(zrCode), SqlText(fc));
            object obj = SQLObbeVik.GetSingle(strsql);
            if (obj == null)
            {
                return "";
            }
            return obj.ToString();
        }
        /// <summary>
        /// Builds the FileExplain for the local file, uploads it to FTP when FTP storage is
        /// enabled, then records it through processDb. The result is null on success or an error
        /// message on failure.
        /// </summary>
        public string UploadFile(string filePath, string sampleID, string ageday, string zrCode, string reportID, string fc)
        {
            var fileExplain = FileExplainInstance.GetBySampleID(sampleID, fc, zrCode, ageday, FileExplainTagEnum.ReportSource, absoultePath: filePath);
            if (ZrSampleExtend.IsUploadFtp(fileExplain.ZRCode, fileExplain.FC))
            {
                string ftpResult = Ftp.Upload(fileExplain);
                return processDb(ftpResult, fileExplain);
            }
            else
            {
                return processDb(null, fileExplain);
            }

        }
        private string processDb(string uploadResult, FileExplain fileExplain)
        {
            // A non-blank upload result is the FTP failure message. It is returned at once, so
            // nothing is written to the database for a failed upload.
            if (BRARITOR.SystemExtendFunction.Extend.IsNotBlank(uploadResult))
                return uploadResult;
            List<string> sqls = new List<string>();
            List<List<System.Data.SqlClient.SqlParameter>> sqlParameters = new List<List<System.Data.SqlClient.SqlParameter>>();
            byte[] all = null;
            // In FTP mode the FileExplain record is queued first with an empty parameter list, so
            // it commits in the same transaction as the main row. Without FTP the file bytes are
            // read to be stored as the blob instead.
            if (ZrSampleExtend.IsUploadFtp(fileExplain.ZRCode, fileExplain.FC))
            {
                sqls.Add(fileExplain.ToInsertSql());
                sqlParameters.Add(new List<SqlParameter>());
            }
            else
            {
                all = File.ReadAllBytes(fileExplain.AbsoultePath);
            }
            StringBuilder strSql = new StringBuilder();
            SqlParameter[] parameters = {
                                    new SqlParameter("SampleID",fileExplain.KeyID),
                                    new SqlParameter("ReportAttachmentFileName",Path.GetFileName(fileExplain.AbsoultePath)),
                                    new SqlParameter("ReportAttachmentType",Path.GetExtension(fileExplain.AbsoultePath)),
                                    new SqlParameter("ReportAttachmentFile",SqlDbType.Image),
                                     new SqlParameter("zrCode",fileExplain.ZRCode),
                                     new SqlParameter("FC",fileExplain.FC)
                                    };
            // In FTP mode all stays null, so the blob parameter becomes DBNull and the blob column
            // for this age day is written as NULL.
            parameters[3].Value = (object)all ?? DBNull.Value;
            string ageDaySuffix = ColumnSuffix(Convert.ToString(fileExplain.AgeDay));
            // getExist checks only SampleID/ZrCode/FC, not the age day, so all age days share one
            // row. The update touches only that day's suffixed name and file columns, while
            // ReportAttachmentType has no suffix and is shared.
            if (getExist(fileExplain.KeyID, fileExplain.ZRCode, fileExplain.FC))
            {
                strSql.Append("update T_CK_CheckCurrencyCommonInfo set ");
                strSql.AppendFormat("ReportAttachmentFileName{0}=@ReportAttachmentFileName,", ageDaySuffix);
                strSql.Append("ReportAttachmentType=@ReportAttachmentType,");
                strSql.AppendFormat("ReportAttachmentFile{0}=@ReportAttachmentFile", ageDaySuffix);
                strSql.Append(" where SampleID=@SampleID AND ZrCode=@ZrCode and Isdel=0 AND FC=@FC");
            }
            else
            {
                strSql.Append("insert into T_CK_CheckCurrencyCommonInfo(");
                strSql.AppendFormat("SampleID,ReportAttachmentFileName{0},ReportAttachmentType,ReportAttachmentFile{0},IsDel,zrCode,FC)", ageDaySuffix);
                strSql.Append(" values (@SampleID,@ReportAttachmentFileName,@ReportAttachmentType,@ReportAttachmentFile,'0',@zrCode,@FC)");
            }
            sqls.Add(strSql.ToString());
            sqlParameters.Add(parameters.ToList());
            int rows = SQLObbeVik.ExecuteSqlTran(sqls, sqlParameters);
            // The null/message convention matches the early return above: null means success.
            return rows > 0 ? null : "操作失败，原因未知";
        }
        public List<string> GetReportTemplateByTrustID(string trustID, string zrCode, string ageday, string fc)
        {
            // Sample IDs that fail to resolve are logged and skipped, so the returned list can be
            // shorter than the sample list and loses the one-to-one position mapping.
            var sampleIDs = ZrSampleExtend.TrustID2SampleIDs(trustID, zrCode, fc);
            var result = new List<string>(sampleIDs.Count);
            foreach (var sampleID in sampleIDs)
            {
                var v = getReportSourceFileBySampleID(sampleID, zrCode, ageday, fc);
                if (BRARITOR.SystemExtendFunction.Extend.IsNotBlank(v.Error))
                {
                    LogFile.WriteLine(v.Error);
                    continue;
                }
                result.Add(v.Result);
            }
            return result;
        }
        public string GetReportTemplateBySampleID(string sampleID, string zrCode, string ageDay, string fc)
        {
            // On failure the error is only logged, and whatever res.Result holds is returned to
            // the caller.
            var res = getReportSourceFileBySampleID(sampleID, zrCode, ageDay, fc);
            if (BRARITOR.SystemExtendFunction.Extend.IsNotBlank(res.Error))
            {
                LogFile.WriteLine(res.Error);
            }
            return res.Result;
        }
        public bool DeleteFile(string SampleID, string zrCode, string ageday, string fc)
        {

            // Clears only this age day's file and name columns and leaves the row and the other
            // days intact. FTP copies are not touched here.
            string strSql = string.Format("Update T_CK_CheckCurrencyCommonInfo set ReportAttachmentFile{2}=null,ReportAttachmentFileName{2}=null where SampleID='{0}' AND ZrCode='{1}' and isdel=0 AND FC='{3}'", SqlText(SampleID), SqlText(zrCode), ColumnSuffix(ageday), SqlText(fc));
            return SQLObbeVik.ExecuteSql(strSql) > 0;
        }
        /// <summary>
        /// The FTP path is tried first when enabled. A missing uploaded file name or a failed
        /// download both fall back to getFileFromDb, so the database blob serves as the second
        /// source.
        /// </summary>
        private BaseResult getReportSourceFileBySampleID(string sampleID, string zrCode, string ageday, string fc)
        {
            if (ZrSampleExtend.IsUploadFtp(zrCode, fc))
            {
                var fileExplain = FileExplainInstance.GetBySampleID(sampleID, fc, zrCode, ageday, FileExplainTagEnum.ReportSource);
                string sql = fileExplain.ToGetUploadFileNameSql();
                string fileName = BRARITOR.SystemExtendFunction.Extend.ObjectToString(SQLObbeVik.GetSingle(sql));
                if (string.IsNullOrEmpty(fileName))
                {
                    LogFile.WriteLine(string.Format("{0} 在 ftp 中没有文件，将从数据库中继续尝试获取。", sampleID));
                    return getFileFromDb(sampleID, zrCode, ageday, fc);
                }

                fileExplain.FileExtensionName = Path.GetExtension(fileName);
                // The download target gets a fresh GUID name with the stored file's extension, so
                // concurrent reads never overwrite each other's local copies.
                var fileNameLoad = Guid.NewGuid().ToString() + fileExplain.FileExtensionName.ToString();
                var var = ReportTool.GetNewFilePath(fileNameLoad);
                var fileNameDown = Ftp.Download(fileExplain.UploadPath, var);
                // Ftp.Download signals success with a blank return. Any text is treated as the
                // failure reason.
                if (BRARITOR.SystemExtendFunction.Extend.IsBlank(fileNameDown))
                {
                    return BaseResultInstance.Ok(var);
                }
                else
                {
                    LogFile.WriteLine(string.Format("{0} 从 ftp 中下载报告文件失败：{1}，将从数据库中继续尝试获取。", sampleID, fileNameDown));
                    return getFileFromDb(sampleID, zrCode, ageday, fc);
                }
            }
            else
            {
                return getFileFromDb(sampleID, zrCode, ageday, fc);
            }
        }
        private BaseResult getFileFromDb(string sampleID, string zrCode, string ageday, string fc)
        {
            string sql = string.Format("SELECT ReportAttachmentFileName{2},ReportAttachmentFile{2} from T_CK_CheckCurrencyCommonInfo where IsDel=0 AND SampleID='{0}' AND ZrCode='{1}' AND FC='{3}'", SqlText(sampleID), SqlText(zrCode), ColumnSuffix(ageday), SqlText(fc));
            var dt = BRARITOR.Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
            // The column names here use the raw ageday string. This matches the SELECT because
            // ColumnSuffix returns its input unchanged once it passes validation. Only the first
            // matching row is used.
            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0]["ReportAttachmentFile" + ageday] == null || dt.Rows[0]["ReportAttachmentFile" + ageday] == DBNull.Value)
            {
                return BaseResultInstance.Error("数据库中没有文件数据");
            }
            // The extension is taken from the stored file name, so the temp copy keeps the
            // original type, e.g. ".xlsx".
            var fileName = Guid.NewGuid().ToString() + Path.GetExtension(dt.Rows[0]["ReportAttachmentFileName" + ageday].ToString());
            var filePath = ReportTool.GetNewFilePath(fileName);
            try
            {
                File.WriteAllBytes(filePath, (byte[])dt.Rows[0]["ReportAttachmentFile" + ageday]);
                return BaseResultInstance.Ok(filePath);
            }
            catch (Exception ea)
            {
                LogFile.WriteException(ea);
                return BaseResultInstance.Error(ea.Message);
            }
        }
        /// <summary>
        /// True when a live row exists for the sample, ZrCode and FC. processDb uses it to choose
        /// between update and insert.
        /// </summary>
        private bool getExist(string sampleID, string zrCode, string fc)
        {
            string strsql = string.Format("select top 1 sampleid from T_CK_CheckCurrencyCommonInfo where SampleID='{0}' AND ZrCode='{1}' and isdel=0 AND FC='{2}'", SqlText(sampleID), SqlText(zrCode), SqlText(fc));
            return !string.IsNullOrEmpty(BRARITOR.SystemExtendFunction.Extend.ObjectToString(SQLObbeVik.GetSingle(strsql)));
        }
        /// <summary>
        /// Returns the stored template bytes, or null when no ModelFile value comes back.
        /// </summary>
        public static byte[] GetReportTemplateExcelBytes(string modelGuid, string fc)
        {
            string strsql = string.Format("select ModelFile from T_RP_ReportModelXls where ModelGuid='{0}' AND FC='{1}'", SqlText(modelGuid), SqlText(fc));
            LogFile.WriteLine("GetModelFile:" + strsql);
            object obj = SQLObbeVik.GetSingleWithArrayByte(strsql);
            if (obj == null)
            {
                return null;
            }
            return (byte[])obj;
        }
        /// <summary>
        /// Writes the template to a new .xlsx path and returns it. An empty string covers both a
        /// missing template and any write failure, since the catch swallows the exception.
        /// </summary>
        public static string GetReportTemplateExcelFile(string modelGuid, string fc)
        {
            byte[] file = GetReportTemplateExcelBytes(modelGuid, fc);
            if (file == null)
            {
                return "";
            }
            try
            {
                var filepath = ReportTool.GetNewExcelXlsxFilePath(null);
                File.WriteAllBytes(filepath, file);
                return filepath;
            }
            catch
            {
                return "";
            }
        }
        public DataTable GetAttachments(string sampleID, string ageDay, string zrCode, string attachmentType, string fc)
        {
            // The Chinese column aliases are the headers the result table exposes, so any code
            // binding to these columns depends on those exact names.
            string sql = string.Format("select RowID,FileType 附件类别,FileName 文件,FtpPath 上传路径,UploadTime 上传时间,UploadStatus 上传状态 from T_RP_UploadFile where SampleID='{0}' and Days='{1}' AND ZrCode='{2}' and FileType='{3}' and FC='{4}' AND IsDel=0", SqlText(sampleID), SqlText(ageDay), SqlText(zrCode), SqlText(attachmentType), SqlText(fc));
            return SQLObbeVik.QueryTable(sql);
        }

        public string GetAttachmentName(string sampleID, string ageDay, string zrCode, string attachmentType, string fc)
        {
            string sql = string.Format("select count(1) from T_RP_UploadFile where SampleID='{0}' and Days='{1}' AND ZrCode='{2}' and FileType='{3}' and FC='{4}' AND IsDel=0", SqlText(sampleID), SqlText(ageDay), SqlText(zrCode), SqlText(attachmentType), SqlText(fc));
            object obj = SQLObbeVik.GetSingle(sql);
            // Returns "未上传" for zero rows, otherwise a count text such as "共3个附件" for 3 rows.
            if (obj == null || Convert.ToInt32(obj) == 0)
                return "未上传";
            return "共" + obj.ToString() + "个附件";
        }
        public BaseResult UploadAttachmentsToFtp(string zrCode, string sampleID, string ageDay, List<string> filePaths, string attachmentType, string fc)
        {
            string insertSql = "insert into T_RP_UploadFile(IsDel,ZrCode,SampleID,Days,FileType,FileName,FileFormat,FileData,FC,UploadTime,UploadStatus,FtpPath)values (0,'{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}',GETDATE(),'{8}','{9}')";
            List<string> sqls = new List<string>();
            BaseResult result = new BaseResult();
            // Each file is uploaded on its own and an insert is queued for it whether or not the
            // upload succeeded. UploadStatus records 1 for success and 0 for failure, so later
            // reads can skip failed uploads.
            for (int i = 0; i < filePaths.Count; i++)
            {
                string path = ZrCommon.FtpHelper.GetUploadFilePath(ZrApplicationMap.ApplicationData.FC1, filePaths[i], true);
                string failureReason = ZrCommon.FtpHelper.Upload(filePaths[i], path);
                // No file bytes are stored in FTP mode, because the FileData placeholder is
                // formatted from null. The FtpPath column holds the remote path used for later
                // downloads.
                sqls.Add(string.Format(insertSql, SqlText(zrCode), SqlText(sampleID), SqlText(ageDay), SqlText(attachmentType), SqlText(Path.GetFileName(filePaths[i])), SqlText(Path.GetExtension(filePaths[i])), null, SqlText(fc), failureReason.IsBlank() ? 1 : 0, SqlText(path)));
                if (failureReason.IsNotBlank())
                {
                    // Failure messages from every file are appended into one Error string, so a
                    // single result can report several files.
                    result.Error += filePaths[i] + "上传ftp失败：" + failureReason;
                    LogFile.WriteLine(result.Error);
                }
            }            
            try
            {
                // The inserts run as one transaction after all uploads, so a database failure
                // records none of them even though the files are already on FTP. That error is
                // also appended to result.Error.
                SQLObbeVik.ExecuteSqlTran(sqls);
                return result;
            }
            catch (Exception ex)
            {
                LogFile.WriteException(ex);
                result.Error += ex.Message;
                return result;
            }
        }
        /// <summary>
        /// Reads each file fully into memory and hands the lists to addAttachment, which replaces
        /// the attachment set for this sample, day and type. The three lists stay index-aligned
        /// with filePaths.
        /// </summary>
        public bool UploadAttachments(string zrCode, string sampleID, string ageDay, List<string> filePaths, string attachmentType, string fc)
        {
            List<string> AttachmentNames = new List<string>();
            List<string> AttachmentFormats = new List<string>();
            List<byte[]> AttachmentFiles = new List<byte[]>();
            for (int i = 0; i < filePaths.Count; i++)
            {
                var format = Path.GetExtension(filePaths[i]);
                AttachmentFormats.Add(format);
                // The stored name follows the pattern id-day-type plus index plus extension. For
                // example sample "S1", day "7", type "T" and the second file "a.jpg" give
                // "S1-7-T1.jpg".
                AttachmentNames.Add(String.Concat(ZrSampleExtend.ReplaceIDIfTempReport(sampleID), "-", ageDay, "-", attachmentType, i, format));
                FileInfo fi = new FileInfo(filePaths[i]);
                using (FileStream fs = fi.OpenRead())
                {
                    byte[] imageByte = new byte[fs.Length];
                    // A single Read call with the full length fills the buffer. A file over
                    // int.MaxValue bytes makes Convert.ToInt32 throw.
                    fs.Read(imageByte, 0, Convert.ToInt32(fs.Length));
                    AttachmentFiles.Add(imageByte);
                }
            }
            return addAttachment(zrCode, sampleID, ageDay, attachmentType, AttachmentNames, AttachmentFormats, AttachmentFiles, fc);
        }

        public bool IsUploadAttachments(string zrCode, IList<string> sampleIDs, string ageDay, string fc)
        {
            // Sample IDs and the ReportAttachment.Classify types are joined with "','" inside
            // IN('...'). For example ["A","B"] becomes IN('A','B'). The result is true if any
            // matching row exists.
            string sql = string.Format("SELECT TOP 1 1 FROM T_RP_UploadFile WHERE ZRCode='{0}' AND Days='{1}' AND FC='{2}' AND SampleID IN('{3}') AND FileType IN('{4}')", SqlText(zrCode), SqlText(ageDay), SqlText(fc), string.Join("','", sampleIDs.Select(s => SqlText(s))), string.Join("','", ReportAttachment.Classify));
            return BRARITOR.SystemExtendFunction.Extend.ObjectToInt(SQLObbeVik.GetSingle(sql)) == 1;
        }
        public List<string> DownLoadAttachments(string zrCode, string sampleID, string ageDay, string attachmentType, string fc)
        {
            return getAttachment(sampleID, zrCode, ageDay, attachmentType, fc);
        }
        public bool DeleteAttachments(IList<int> ids)
        {
            // Soft delete by row ID. The IDs are ints, so they are joined directly into the IN
            // list.
            string sql = string.Format("UPDATE T_RP_UploadFile SET IsDel=1 where RowID IN ({0}) ", string.Join(",", ids));
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }
        public bool DeleteAttachments(string zrCode, string sampleID, string ageDay, string attachmentType, string fc)
        {
            // Unlike the ID overload, this one physically deletes every row for the sample, day
            // and type.
            string delAttachment = string.Format(@"delete T_RP_UploadFile where SampleID='{0}' AND ZrCode='{1}' and Days='{2}' and FileType='{3}'
                AND FC='{4}'", SqlText(sampleID), SqlText(zrCode), SqlText(ageDay), SqlText(attachmentType), SqlText(fc));
            return SQLObbeVik.ExecuteSql(delAttachment) > 0;
        }
        /// <summary>
        /// Builds one transaction that first physically deletes the existing attachments for the
        /// key, then inserts one row per file. Uploading therefore replaces the previous set
        /// instead of adding to it.
        /// </summary>
        private bool addAttachment(string zrCode, string sampleID, string ageDay, string attachmentType, List<string> AttachmentNames, List<string> AttachmentFormats, List<byte[]> AttachmentFiles, string fc)
        {
            List<string> listStrSQL = new List<string>();
            List<List<System.Data.SqlClient.SqlParameter>> paramArray = new List<List<System.Data.SqlClient.SqlParameter>>();
            // The statement contains no format placeholders, so the sampleID and zrCode arguments
            // do not change the text. The values are supplied by the parameter list that follows.
            listStrSQL.Add(string.Format("delete from T_RP_UploadFile where SampleID=@SampleID and ZrCode=@ZrCode and FileType=@FileType and Days=@Days AND FC=@FC", sampleID, zrCode));
            {
                SqlParameter[] parameters = {
                                        new SqlParameter("@SampleID", SqlDbType.VarChar,50), 
                                        new SqlParameter("@ZrCode", SqlDbType.VarChar,50),
                                        new SqlParameter("@FileType", SqlDbType.NVarChar,50),
                                        new SqlParameter("@Days", SqlDbType.VarChar,50),
                                        new SqlParameter("@FC",SqlDbType.VarChar)
                                };
                parameters[0].Value = sampleID;
                parameters[1].Value = zrCode;
                parameters[2].Value = attachmentType;
                parameters[3].Value = ageDay;
                parameters[4].Value = fc;
                // Each SQL string has its own parameter list at the same index in paramArray. That
                // pairing must stay aligned for ExecuteSqlTran.
                paramArray.Add(parameters.ToList());
            }
            for (int index = 0; index < AttachmentFiles.Count; index++)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into T_RP_UploadFile(");
                strSql.Append("IsDel,ZrCode,SampleID,Days,FileType,FileName,FileFormat,FileData,FC)");
                strSql.Append(" values (");
                strSql.Append("0,@ZrCode,@SampleID,@Days,@FileType,@FileName,@FileFormat,@FileData,@FC)");
                strSql.Append(";");
                listStrSQL.Add(strSql.ToString());
                SqlParameter[] parameters = {
                                        new SqlParameter("@ZrCode", SqlDbType.VarChar,50), 
                                        new SqlParameter("@SampleID", SqlDbType.VarChar,50),
                                        new SqlParameter("@Days",SqlDbType.VarChar,50),
                                        new SqlParameter("@FileType",SqlDbType.NVarChar,50),
                                        new SqlParameter("@FileName",SqlDbType.NVarChar,50),
                                        new SqlParameter("@FileFormat",SqlDbType.VarChar,20),
                                        new SqlParameter("@FileData",SqlDbType.Image),
                                        new SqlParameter("@FC",SqlDbType.VarChar)
                                        };
                parameters[0].Value = zrCode;
                parameters[1].Value = sampleID;
                parameters[2].Value = ageDay;
                parameters[3].Value = attachmentType;
                parameters[4].Value = AttachmentNames[index];
                parameters[5].Value = AttachmentFormats[index];
                parameters[6].Value = AttachmentFiles[index];
                parameters[7].Value = fc;

                paramArray.Add(parameters.ToList());
            }
            object obj = SQLObbeVik.ExecuteSqlTran(listStrSQL, paramArray);

            // Success is any positive count returned by ExecuteSqlTran. A null result counts as
            // failure.
            if (obj == null)
            {
                return false;
            }
            else
            {
                return Convert.ToInt32(obj) > 0;
            }
        }
        /// <summary>
        /// 获取附件到本地磁盘
        /// </summary>
        /// <param name="sampleID"></param>
        /// <returns>附件在本地磁盘上的路径列表</returns> 
        private List<string> getAttachment(string sampleID, string zrCode, string ageday, string attachmentType, string fc)
        {
            // Returns null when the key has no live rows, and an empty or partial list when rows
            // exist but none or only some could be written locally.
            string strSql = string.Format("SELECT FileName,FileData,FtpPath,FileFormat,UploadStatus from T_RP_UploadFile  where SampleID='{0}' AND ZrCode='{1}' and Days='{2}' and FileType='{3}' AND FC='{4}' AND IsDel=0", SqlText(sampleID), SqlText(zrCode), SqlText(ageday), SqlText(attachmentType), SqlText(fc));
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(strSql);
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;

            }
            List<string> result = new List<string>();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                var fullPath = ReportTool.GetNewFilePath(Guid.NewGuid().ToString() + BRARITOR.SystemExtendFunction.Extend.ObjectToString(dt.Rows[i]["FileFormat"]));
                // A row with an FtpPath is fetched from FTP only when UploadStatus is true. A
                // failed upload or a failed download skips the row. Rows without an FtpPath use
                // the FileData blob when present.
                if (BRARITOR.SystemExtendFunction.Extend.IsNotBlank(BRARITOR.SystemExtendFunction.Extend.ObjectToString(dt.Rows[i]["FtpPath"])))
                {
                    if (BRARITOR.SystemExtendFunction.Extend.ObjectToBool(dt.Rows[i]["UploadStatus"]))
                    {
                        string failureReason = ZrCommon.FtpHelper.Download(BRARITOR.SystemExtendFunction.Extend.ObjectToString(dt.Rows[i]["FtpPath"]), fullPath);
                        if (BRARITOR.SystemExtendFunction.Extend.IsNotBlank(failureReason))
                        {
                            LogFile.WriteLine(string.Format("sampleID:{0},ftp 文件下载出错：{1}", sampleID, failureReason));
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                else if (dt.Rows[i]["FileData"] != DBNull.Value)
                {
                    File.WriteAllBytes(fullPath, (byte[])dt.Rows[i]["FileData"]);
                }
                else
                {
                    continue;
                }
                // Only files actually written locally reach the result, so its count can be lower
                // than the number of rows.
                result.Add(fullPath);
            }
            return result;
        }

        /// <summary>
        /// Doubles apostrophes so the value can sit inside a single-quoted SQL literal. Null stays
        /// null and formats as empty.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Used as a column-name suffix, so it allows only letters, digits and underscores. For
        /// example "28" passes and "7;x" throws ArgumentException. Null or empty passes unchanged,
        /// which selects the unsuffixed columns.
        /// </summary>
        private static string ColumnSuffix(string value)
        {
            if (!string.IsNullOrEmpty(value) && !value.All(c => char.IsLetterOrDigit(c) || c == '_'))
            {
                throw new ArgumentException("Invalid age day: " + value, "ageday");
            }
            return value;
        }
    }
}

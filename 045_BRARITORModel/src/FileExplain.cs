/*
 * Describes one stored file and builds from its fields the server path and the SQL that records or
 * looks it up in T_RP_FileExplain. KeyID and AgeDay fall back to "0" through their Db getters, and
 * '|' in the ID or local path becomes '_'. Length and ToInsertSql read the local file, so
 * AbsoultePath must point at an existing file before either is used. UploadPath2021 is fixed on
 * its first read and reused afterwards.
 */
using System;

namespace BRARITOR.Model
{
    /// <summary>
    /// 文件解释工具类型
    /// </summary>
    public class FileExplain
    {
        /// <summary>
        /// Kept exactly as set; only the AbsoultePath getter replaces '|'.
        /// </summary>
        private string absoultePath = null;
        /// <summary>
        /// Null until UploadPath2021 is first read; after that its timestamped value stays the same
        /// for this instance.
        /// </summary>
        private string uploadPath2021 = null;

        /// <summary>
        /// 初始化文件解释工具类示例
        /// </summary>
        /// <param name="fileExplainKeyIDEnum">文件存储哪种类型的id</param>
        /// <param name="keyID">ID</param>
        /// <param name="fc">分厂</param>
        /// <param name="zrCode">检测单位代码</param>
        /// <param name="fileExplainTagEnum">文件类型标签</param>
        /// <param name="fileExtensionName">文件扩展名(包含点:.txt)</param>
        /// <param name="absoultePath">当前设备文件绝对路径</param>
        public FileExplain(FileExplainKeyIDEnum fileExplainKeyIDEnum, string keyID, string fc, string zrCode,string ageDay, FileExplainTagEnum fileExplainTagEnum, string fileExtensionName, string absoultePath = null)
        {
            this.KeyIDClassify = fileExplainKeyIDEnum;
            this.KeyID = keyID;
            this.FC = fc;
            this.ZRCode = zrCode;
            this.AgeDay = ageDay;
            this.FileExplainTag = fileExplainTagEnum;
            this.FileExtensionName = fileExtensionName;
            this.AbsoultePath = absoultePath;
        }

        /// <summary>
        /// 存储哪种类型的ID
        /// </summary>
        public FileExplainKeyIDEnum KeyIDClassify { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public string KeyID { get; set; }

        /// <summary>
        /// 和keyid一样 如果为空返回0
        /// </summary>
        public string KeyIDDb
        {
            get
            {
                return string.IsNullOrEmpty(this.KeyID) ? "0" : this.KeyID;
            }
        }

        /// <summary>
        /// 当前设备文件绝对路径
        /// </summary>
        public string AbsoultePath
        {
            get
            {
                // Null stays null; 'D:\a|b.pdf' comes back as 'D:\a_b.pdf', and Length and
                // UploadFileName work on that form.
                return absoultePath?.Replace("|","_");
            }
            set
            {
                absoultePath = value;
            }
        }
        
        /// <summary>
        /// 当前文件字节大小
        /// </summary>
        public long Length
        {
            get
            {
                // A null path or a missing file throws instead of returning 0, and ToInsertSql
                // reads this property, so it throws as well.
                if (System.IO.File.Exists(this.AbsoultePath))
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(this.AbsoultePath);
                    return fileInfo.Length;
                }
                else
                    throw new Exception("没有文件路径");
            }
        }

        /// <summary>
        /// 检测单位代码
        /// </summary>
        public string ZRCode { get; set; }
        /// <summary>
        /// 分厂
        /// </summary>
        public string FC { set; get; }

        /// <summary>
        /// 上传后的文件名
        /// </summary>
        public string UploadFileName
        {
            get
            {
                // File-name part of the cleaned path, e.g. 'D:\r\a.pdf' gives 'a.pdf'; null when
                // no path was set.
                return System.IO.Path.GetFileName(this.AbsoultePath);
            }
        }

        /// <summary>
        /// 文件扩展名(包含点:.txt)
        /// </summary>
        public string FileExtensionName { get; set; }

        /// <summary>
        /// 龄期
        /// </summary>
        public string AgeDay { get; set; }

        /// <summary>
        /// 和龄期相同 如果为空返回0
        /// </summary>
        public string AgeDayDb
        {
            get
            {
                // A null or empty age becomes "0" in UploadPath and in both SQL statements, so the
                // insert and the lookup agree on it.
                return string.IsNullOrEmpty(this.AgeDay) ? "0" : this.AgeDay;
            }
        }

        /// <summary>
        /// 文件标签(文件类型)
        /// </summary>
        public FileExplainTagEnum FileExplainTag { get; set; }

        /// <summary>
        /// 上传路径2020
        /// </summary>
        public string UploadPath
        {
            get
            {
                if (string.IsNullOrEmpty(this.FC) || string.IsNullOrEmpty(this.ZRCode) || string.IsNullOrEmpty(this.KeyID) || string.IsNullOrEmpty(this.FileExplainTag.ToString()) || string.IsNullOrEmpty(this.FileExtensionName))
                    throw new Exception("FileExplain any property is null");
                // With FC 'F1', ZRCode 'Z9', SampleID, KeyID 'S|01', no age, tag TrustReport and
                // '.pdf' this gives '/F1/Z9/SampleID/S_01-0-TrustReport.pdf'.
                return string.Format("/{0}/{1}/{2}/{3}-{4}-{5}{6}", this.FC, this.ZRCode, this.KeyIDClassify.ToString(), this.KeyIDDb.Replace("|","_"), this.AgeDayDb, this.FileExplainTag.ToString(), this.FileExtensionName);
            }
        }

        /// <summary>
        /// 上传路径2021先围绕 通知单,试验流转卡 
        /// </summary>
        public string UploadPath2021
        {
            get
            {
                if (string.IsNullOrEmpty(this.FC) || string.IsNullOrEmpty(this.ZRCode) || string.IsNullOrEmpty(this.KeyID) || string.IsNullOrEmpty(this.FileExtensionName))
                    throw new Exception("FileExplain any property is null");
                // Format is FC/year/monthday/ZRCode/ID-timestamp plus extension, with the time
                // parts taken from the local clock at first read; unlike UploadPath it has no
                // leading slash, age or tag.
                if (this.uploadPath2021 == null)
                    this.uploadPath2021 = string.Format("{0}/{1}/{2}/{3}/{4}-{5}{6}", this.FC, DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MMdd"), this.ZRCode, this.KeyIDDb.Replace("|", "_"), DateTime.Now.ToString("yyyyMMddHHmmssfff"), FileExtensionName);
                return this.uploadPath2021;
            }
        }

        /// <summary>
        /// 如果file不能添加记录返回null
        /// </summary>
        /// <returns></returns>
        public string ToInsertSql()
        {
            // The ID column is named by the KeyIDClassify enum name, the tag is stored as its byte
            // value and Length comes from disk; text values get single quotes doubled.
            string sql = string.Format("INSERT INTO T_RP_FileExplain(FC,ZRCode,{0},AgeDayDb,Tag,UploadFileName,Length)VALUES('{1}','{2}','{3}','{4}','{5}','{6}','{7}')", this.KeyIDClassify.ToString(), sqlText(this.FC), sqlText(this.ZRCode), sqlText(this.KeyID), sqlText(this.AgeDayDb), (byte)this.FileExplainTag, sqlText(this.UploadFileName), this.Length);
            return sql;
        }

        /// <summary>
        /// 修改文件说明中获取当前文件的上传的服务器文件名
        /// </summary>
        /// <returns></returns>
        public string ToGetUploadFileNameSql()
        {
            // Matches the FC, ZRCode, ID column, age and tag values that ToInsertSql writes, keeps
            // rows with IsDel=0 and takes the one with the highest ROWID.
            string sql = string.Format(@"SELECT TOP 1 UploadFileName FROM T_RP_FileExplain WHERE IsDel=0 AND FC='{0}' AND ZRCode='{1}' AND {2}='{3}' AND AgeDayDb='{4}' AND Tag='{5}' ORDER BY ROWID DESC", sqlText(this.FC), sqlText(this.ZRCode), this.KeyIDClassify.ToString(), sqlText(this.KeyID), sqlText(this.AgeDayDb), (byte)this.FileExplainTag);
            return sql;
        }

        /// <summary>
        /// 转义sql字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string sqlText(string value)
        {
            // Null passes through and string.Format prints it as nothing between the quotes;
            // "it's" becomes "it''s".
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

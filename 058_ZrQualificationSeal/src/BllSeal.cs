/*
 * Manages qualification seal records in T_SYS_QualificationSeal, each with an image, an abstract
 * and two date ranges, one for authorisation and one for use. GetImages feeds the list on the main
 * form. DeleteImage hides a record by setting IsDel=1 rather than removing it. SaveImage chooses
 * insert or update from the row id it is given. Image bytes are read from a file path, and only if
 * that file exists at save time.
 */
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
namespace ZrQualificationSeal
{
    internal class BllSeal
    {
        /// <summary>
        /// 是否已经印章
        /// </summary>
        /// <param name="description">印章描述</param>
        /// <param name="fc"></param>
        /// <returns></returns>
        private bool exists(string description, string fc)
        {
            string sql = "SELECT rowid FROM T_SYS_QualificationSeal WHERE IsDel=0 AND Description='" + Helper.EscapeSql(description) + "' AND FC='" + Helper.EscapeSql(fc) + "'";
            string value = Extend.ObjectToString(SQLObbeVik.GetSingle(sql));
            return !(string.IsNullOrEmpty(value));
        }
        public DataTable GetImage(string fc, string rowid, string description = "资质章")
        {
            string sql = "SELECT * FROM T_SYS_QualificationSeal WHERE RowID='"
                + Helper.EscapeSql(rowid) + "' AND IsDel=0 AND Description='资质章' AND FC='" + Helper.EscapeSql(fc) + "'";
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            return dt;
        }


        /// <summary>
        /// 获取章图
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        public DataTable GetImages(string fc,string description = "资质章")
        {
            // The dates are converted into varchar(10) with style 23, which gives yyyy-mm-dd text.
            // The Chinese aliases become the grid headers, and RowID is kept so the form can read
            // it back after hiding it.
            string sql = "SELECT RowID,Abstract 摘要,convert(varchar(10), AuthDateStart,23) 有效期开始,convert(varchar(10),AuthDateEnd,23) 有效期结束 FROM T_SYS_QualificationSeal WHERE IsDel=0 AND Description='资质章' AND FC='" + Helper.EscapeSql(fc) + "'";
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            return dt;
        }

        /// <summary>
        /// 删除印章图片
        /// </summary>
        /// <returns></returns>
        public bool DeleteImage(string rowid)
        {
            // Only RowID limits this update, so the row is hidden whatever its FC or description;
            // true means at least one row changed.
            string sql = string.Format("UPDATE T_SYS_QualificationSeal SET IsDel=1 WHERE RowID='{0}'", Helper.EscapeSql(rowid));
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }
        /// <summary>
        /// 保存印章图片
        /// </summary>
        /// <param name="img"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool SaveImage(string img, string description, string fc, string rowid, string abstractText, DateTime authDateStart, DateTime authDateEnd,DateTime useDateStart,DateTime useDateEnd)
        {
            // A blank rowid or "0" means a new record. Any other value is taken as an existing
            // RowID to update.
            if (Extend.IsBlank(rowid) || rowid == "0")
            {
                return addImage(img, description, fc, abstractText, authDateStart, authDateEnd,useDateStart,useDateEnd);
            }
            else
            {
                return UpdateImage(img, description, fc, rowid, abstractText, authDateStart, authDateEnd,useDateStart,useDateEnd);
            }
        }
        private bool addImage(string img, string description, string fc, string abstractText, DateTime authDateStart, DateTime authDateEnd, DateTime useDateStart,DateTime useDateEnd)
        {
            string sql = "INSERT INTO T_SYS_QualificationSeal(Description,SealImage,FC,Abstract,AuthDateStart,AuthDateEnd,UseDateStart,UseDateEnd)VALUES(@description,@SealImage,@FC,@Abstract,@AuthDateStart,@AuthDateEnd,@UseDateStart,@UseDateEnd)";
            SqlParameter[] param = new SqlParameter[]{new SqlParameter("@description",description),
                new SqlParameter("@SealImage",File.Exists(img)?File.ReadAllBytes(img):null),
                new SqlParameter("@FC",fc),
                new SqlParameter("@Abstract",abstractText),
                new SqlParameter("@AuthDateStart",authDateStart),
                new SqlParameter("@AuthDateEnd",authDateEnd),
                new SqlParameter("@UseDateStart",useDateStart),
                new SqlParameter("@UseDateEnd",useDateEnd)
            };
            // Success here means exactly one inserted row.
            return SQLObbeVik.ExecuteSql(sql, param) == 1;
        }
        private bool UpdateImage(string img, string description, string fc, string rowid, string abstractText, DateTime authDateStart, DateTime authDateEnd,DateTime useDateStart,DateTime useDateEnd)
        {
            // The WHERE clause also requires the given description, the given FC and a live row. A
            // RowID that belongs to another FC or description, or that is already deleted,
            // therefore updates nothing, and the method returns false.
            string sql = "UPDATE T_SYS_QualificationSeal SET SealImage=@SealImage,Abstract=@Abstract,AuthDateStart=@AuthDateStart,AuthDateEnd=@AuthDateEnd,UseDateStart=@UseDateStart,UseDateEnd=@UseDateEnd WHERE RowID=@RowID AND Description=@description AND IsDel=0 AND FC=@FC";
            SqlParameter[] param = new SqlParameter[]{
                 new SqlParameter("@SealImage",File.Exists(img)?File.ReadAllBytes(img):null),
                new SqlParameter("@description",description),
                new SqlParameter("@FC",fc),
                new SqlParameter("@Abstract",abstractText),
                new SqlParameter("@AuthDateStart",authDateStart),
                new SqlParameter("@AuthDateEnd",authDateEnd),
                new SqlParameter("@RowID",rowid),
                new SqlParameter("@UseDateStart",useDateStart),
                new SqlParameter("@UseDateEnd",useDateEnd)
            };
            return SQLObbeVik.ExecuteSql(sql, param) > 0;
        }
    }
}

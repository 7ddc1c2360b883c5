/*
 * Writes a qualification seal image for a description and FC to a file path and returns that path,
 * for callers that need the seal as a file. One overload reuses a path cached in ZrCache's PdfUrl
 * domain while that file still exists, and otherwise writes the first live seal. The other
 * overload picks a seal whose use and authorisation ranges both cover a report date, and it does
 * not cache. When no matching image exists, a bundled out-of-date image is written instead.
 */
using System;
using ZR.Runtime;
using ZrApplicationMap;
using System.IO;
using System.Data;
using System.Drawing;
using BRARITOR.SystemExtendFunction;

using ZrResources;
using ZrCache;
namespace ZrQualificationSeal
{
    public class Helper
    {

        public static string GetSealFile(string path, string description, string fc)
        {
            // The cache key combines description and FC, so each FC keeps its own cached path.
            string memoryKey = description + "|" + fc + "LocalFile";
            //如果印章图片存在
            if (ZrCache.Helper.Exists(Domain.PdfUrl, memoryKey))
            {
                string val = Extend.ObjectToString(ZrCache.Helper.Get(Domain.PdfUrl, memoryKey));
                // If the cached path's file has been removed, execution falls through and the file
                // is written again.
                if (File.Exists(val)) return val;
            }
            if (createSealFile(path, description, fc))
            {
                ZrCache.Helper.Set(Domain.PdfUrl, memoryKey, path, 1800);
                return path;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        ///得到授权章
        /// </summary>
        /// <returns></returns>
        public static string GetSealFile(string path, string description, string fc, DateTime reportDate)
        {
            if (createSealFileByAuthDate(path, description, fc, reportDate))
            { return path; }
            {
                return null;
            }
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        internal static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        private static bool createSealFile(string path, string description, string fc)
        {
            string sql = "SELECT TOP 1 SealImage FROM T_SYS_QualificationSeal WHERE IsDel=0 AND Description='" + EscapeSql(description) + "' AND FC='" + EscapeSql(fc) + "'";
            return createSealFile(sql, path);
        }
        private static bool createSealFileByAuthDate(string path, string description, string fc, DateTime reportDate)
        {
            // A seal matches when UseDateStart and AuthDateStart are both no later than
            // ToZrDateTime23Hour(reportDate), and both end dates are no earlier than
            // ToZrDateTime0Hour(reportDate).
            string sql = "SELECT TOP 1 SealImage FROM T_SYS_QualificationSeal WHERE IsDel=0" + string.Format(" AND Description='{0}'", EscapeSql(description))
                + string.Format(" AND FC='{0}' AND UseDateStart<='{1}' AND UseDateEnd>='{2}'", EscapeSql(fc), Extend.ToZrDateTime23Hour(reportDate), Extend.ToZrDateTime0Hour(reportDate))
                + string.Format(" AND AuthDateStart<='{0}' AND AuthDateEnd>='{1}'", Extend.ToZrDateTime23Hour(reportDate), Extend.ToZrDateTime0Hour(reportDate));
            return createSealFile(sql, path);
        }
        private static bool createSealFile(string sql, string path)
        {
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            //没有印章或没有授权日期内的授权章就默认为过期
            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0]["SealImage"] == DBNull.Value)
            {
                // The placeholder still counts as success, so the caller receives the path in this
                // case too.
                ZrResources.Properties.Auth.outofdate.Save(path);
                return true;
            }
            byte[] mybyte = (byte[])dt.Rows[0]["SealImage"];
            MemoryStream ms = new MemoryStream(mybyte);
            Image image = Image.FromStream(ms);
            // The decoded image is copied into a new Bitmap and saved as PNG, whatever format the
            // stored bytes were in.
            Bitmap bmp = new Bitmap(image);
            bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            ms.Close();
            return true;
        }
    }
}

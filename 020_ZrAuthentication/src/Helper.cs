/*
 * Fetches accreditation data for report bookmarks. Icons come through BllAuth, and titles come
 * straight from T_SYS_Auth. Unified stamps are read from T_SYS_Auth_Unify and written to temp PNG
 * files. Every SQL value goes through sqlText before string.Format inserts it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;

namespace ZrAuthentication
{
    /// <summary>
    /// 报告书签取认证章：CMA/CAL/CNAS 图标与编号（T_SYS_Auth），整章模式的统一认证章（T_SYS_Auth_Unify）
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// 认证图标，按报告日期判断是否过期
        /// </summary>
        public static Image GetImage(AuthClassify classify, DateTime reportDate, string fc)
        {
            // The classify value is sent as its enum name.
            return new BllAuth().GetImage(classify.ToString(), reportDate, fc);
        }

        /// <summary>
        /// Item1 认证编号标题，Item2 副标题（有效期）；没有记录时两个都为空
        /// </summary>
        public static Tuple<string, string> GetTitle(AuthClassify classify, DateTime reportDate, string fc)
        {
            // Matches on classify and fc among rows with IsDel=0; if several match, the first row
            // returned is used.
            DataTable tb = SQLObbeVik.QueryTable(string.Format("SELECT AuthTitle,AuthSubhead FROM T_SYS_Auth WHERE AuthClassify='{0}' AND IsDel=0 AND FC='{1}'",
                sqlText(classify.ToString()), sqlText(fc)));
            // A missing table or no match gives two empty strings, never null.
            if (tb == null || tb.Rows.Count == 0) return new Tuple<string, string>("", "");
            return new Tuple<string, string>(tb.Rows[0]["AuthTitle"].ObjectToString(), tb.Rows[0]["AuthSubhead"].ObjectToString());
        }

        /// <summary>
        /// 统一认证章图片文件，没有返回空
        /// </summary>
        public static string GetImageUnify(string tagName, string fc)
        {
            // RowID DESC puts the newest matching record in row 0, which getImageUnify reads.
            return getImageUnify(string.Format("SELECT AuthImage FROM T_SYS_Auth_Unify WHERE AuthClassify='{0}' AND IsDel=0 AND FC='{1}' ORDER BY RowID DESC",
                sqlText(tagName), sqlText(fc)));
        }

        /// <summary>
        /// 统一认证章图片文件，只取使用期限包含报告日期的
        /// </summary>
        public static string GetImageUnify(string tagName, string fc, DateTime reportDate)
        {
            // A NULL start or end leaves that side open, so a record with no start and an end
            // after reportDate still matches.
            return getImageUnify(string.Format("SELECT AuthImage FROM T_SYS_Auth_Unify WHERE AuthClassify='{0}' AND IsDel=0 AND FC='{1}' " +
                "AND (UseDateStart IS NULL OR UseDateStart<='{2}') AND (UseDateEnd IS NULL OR UseDateEnd>='{2}') ORDER BY RowID DESC",
                sqlText(tagName), sqlText(fc), reportDate.ToString("yyyy-MM-dd HH:mm:ss")));
        }

        /// <summary>
        /// Returns "" when there is no row or the image is DBNull; otherwise returns the path of a
        /// new file.
        /// </summary>
        private static string getImageUnify(string sql)
        {
            // This query variant is used so that AuthImage arrives as a byte array.
            DataTable tb = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (tb == null || tb.Rows.Count == 0 || tb.Rows[0]["AuthImage"] == DBNull.Value) return "";
            // Each call writes a new file named with a 32-character GUID in the system temp
            // folder. Nothing here deletes it.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            // The stored bytes are decoded and saved again as PNG, whatever format they were
            // stored in.
            using (Image image = Image.FromStream(new MemoryStream((byte[])tb.Rows[0]["AuthImage"])))
            {
                image.Save(file, ImageFormat.Png);
            }
            return file;
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL literal: a'b becomes a''b. null
        /// stays null, and string.Format writes it as empty.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

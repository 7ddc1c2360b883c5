/*
 * Reads and writes qualification records in T_SYS_Auth, keyed by classification and FC, where
 * IsDel=0 marks a row as live. Save and SaveImage each call Exists first and then choose UPDATE or
 * INSERT, so the text fields and the image can be written separately into the same row. Set copies
 * stored fields onto a list of UCAuth cards. GetImage picks the picture for a report date and
 * falls back to GetDefaultImage's built-in resources when no image is stored.
 */
using System;
using System.Collections.Generic;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrResources.Properties;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace ZrAuthentication
{
    class BllAuth
    {
        #region 方法

        /// <summary>
        /// Returns true when the single-value query gives any non-empty text, meaning at least one
        /// live row matches. Both arguments go through SqlText before being placed inside the
        /// quoted literals.
        /// </summary>
        public bool Exists(string classify, string fc)
        {
            string sqlExists = string.Format("SELECT 1 FROM T_SYS_Auth WHERE IsDel=0 AND AuthClassify='{0}' AND FC='{1}'", SqlText(classify), SqlText(fc));
            string one = SQLObbeVik.GetSingle(sqlExists).ObjectToString();
            return (!string.IsNullOrEmpty(one));
        }

        public bool Save(UCAuth auth, string fc)
        {
            string sql;
            // The existence check picks the statement, and both statements use the same seven
            // parameters, so the one array below serves either branch.
            if (Exists(auth.AuthClassify, fc))
            {
                sql = "UPDATE T_SYS_Auth SET AuthNO=@AuthNO,AuthDateStart=@AuthDateStart,AuthDateEnd=@AuthDateEnd,AuthTitle=@AuthTitle,AuthSubhead=@AuthSubhead WHERE IsDel=0 " +
                    "AND AuthClassify=@AuthClassify AND FC=@FC";
            }
            else
            {
                sql = "INSERT INTO T_SYS_Auth(AuthClassify,AuthNO,AuthDateStart,AuthDateEnd,AuthTitle,AuthSubhead,FC)" + 
                    "VALUES(@AuthClassify,@AuthNO,@AuthDateStart,@AuthDateEnd,@AuthTitle,@AuthSubhead,@FC)";
            }

            // Null strings are stored as empty strings, not DBNull. The image column is not
            // touched here, so an image saved earlier through SaveImage survives a text update.
            SqlParameter[] spm = new SqlParameter[]
            {
                new SqlParameter("@AuthClassify", auth.AuthClassify ?? string.Empty),
                new SqlParameter("@AuthNO", auth.AuthNO ?? string.Empty),
                new SqlParameter("@AuthDateStart", auth.AuthDateStart.ToZrDateTimeAndSecond()),
                new SqlParameter("@AuthDateEnd", auth.AuthDateEnd.ToZrDateTimeAndSecond()),
                new SqlParameter("@AuthTitle", auth.AuthTitle ?? string.Empty),
                new SqlParameter("@AuthSubhead", auth.AuthSubhead ?? string.Empty),
                new SqlParameter("@FC", fc ?? string.Empty),
            };

            // Counts as success when at least one row is affected, including an UPDATE that
            // matches several live rows.
            return SQLObbeVik.ExecuteSql(sql, spm) > 0;
        }

        public void Set(List<UCAuth> list, string fc)
        {
            // Loads every live row for this FC in one query, then filters in memory for each card
            // instead of querying once per classification.
            string sqlGet = string.Format("SELECT * FROM T_SYS_Auth WHERE IsDel=0 AND FC='{0}'", SqlText(fc));

            DataTable tb = SQLObbeVik.QueryTableWithArrayByte(sqlGet);
            if (tb == null || tb.Rows.Count == 0)
                return;

            foreach (UCAuth item in list)
            {
                // Only the first matching row is used, and a card whose classification has no row
                // is left unchanged.
                DataRow[] drs = tb.Select(string.Format("AuthClassify='{0}'", item.AuthClassify));
                if (drs == null || drs.Length == 0)
                    continue;

                item.AuthNO = drs[0]["AuthNO"].ToString();
                item.AuthDateStart = drs[0]["AuthDateStart"].ObjectToDate();
                item.AuthDateEnd = drs[0]["AuthDateEnd"].ObjectToDate();
                item.AuthTitle = drs[0]["AuthTitle"].ToString();
                item.AuthSubhead = drs[0]["AuthSubhead"].ToString();

                // The card's image is replaced only when the column holds bytes, so a row written
                // without an image keeps the card's current picture.
                if (drs[0]["AuthImage"] != null && drs[0]["AuthImage"] != DBNull.Value)
                {
                    item.AuthImage = AboutImage.GetImageFromByte((byte[])drs[0]["AuthImage"]);
                }
            }
        }

        /// <summary>
        /// 保存资质图标
        /// </summary>
        /// <param name="img"></param>
        /// <param name="classify"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool SaveImage(Image img, string classify, string fc)
        {
            string sql = null;

            if (Exists(classify, fc))
            {
                sql = "UPDATE T_SYS_Auth SET AuthImage=@image WHERE AuthClassify=@classify AND IsDel=0 AND FC=@FC";
            }
            else
            {
                // A new row gets only the image, classification and FC, and its text and date
                // columns stay at the table defaults until Save updates them.
                sql = "INSERT INTO T_SYS_Auth (AuthImage,AuthClassify,FC,IsDel)" +
                    "VALUES(@image,@classify,@FC,0)";
            }

            SqlParameter[] spm = new SqlParameter[]
            {
                new SqlParameter("@image", SqlDbType.Image),
                new SqlParameter("@classify", SqlDbType.NVarChar),
                new SqlParameter("@FC", SqlDbType.VarChar),
            };

            // A null image is stored as DBNull, which GetImage later turns into the default
            // picture.
            if (img == null)
            {
                spm[0].Value = DBNull.Value;
            }
            else
            {
                 spm[0].Value = AboutImage.GetByteFromImage(img);
            }

            spm[1].Value = classify;
            spm[2].Value = fc;

            // Unlike Save, this requires exactly one affected row to count as success.
            return (SQLObbeVik.ExecuteSql(sql, spm) == 1);
        }

        public Image GetImage(string classify, DateTime reportDate, string fc)
        {
            string sqlGet = string.Format("SELECT AuthImage,AuthDateEnd FROM T_SYS_Auth WHERE AuthClassify='{0}' AND IsDel=0 AND FC='{1}' ",
                SqlText(classify), SqlText(fc));


            DataTable tb = SQLObbeVik.QueryTableWithArrayByte(sqlGet);
            if (tb == null || tb.Rows.Count == 0)
                return null;
           
            // An end date earlier than reportDate always gives the out-of-date picture, whatever
            // image is stored. For example, an end date one day before the report date fails the
            // >= test.
            if (tb.Rows[0]["AuthDateEnd"].ObjectToDate() >= reportDate)
            {
                if (tb.Rows[0]["AuthImage"] == null || tb.Rows[0]["AuthImage"] == DBNull.Value)
                {
                    return GetDefaultImage(classify);
                }
                else
                {
                    return AboutImage.GetImageFromByte((byte[])tb.Rows[0]["AuthImage"]);
                }
            }
            else
            {
                return Auth.outofdate;
            }
        }

        /// <summary>
        /// 获取默认图片
        /// </summary>
        /// <param name="classify"></param>
        /// <returns></returns>
        public Image GetDefaultImage(string classify)
        {
            // Compares the text with the enum member names CAL, CMA and CNAS. Any other value,
            // including the "Other" card on the main form, gets the generic error image.
            if (classify == AuthClassify.CAL.ToString())
            {
                return Auth.CAL;
            }
            else if (classify == AuthClassify.CMA.ToString())
            {
                return Auth.CMA;
            }
            else if (classify == AuthClassify.CNAS.ToString())
            {
                return Auth.CNAS;
            }
            else
                return Other.ImageError;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Null passes through unchanged, and each single quote is doubled, so a'b becomes
            // a''b.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}

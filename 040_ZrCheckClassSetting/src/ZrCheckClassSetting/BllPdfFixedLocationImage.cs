/*
 * Keeps an IsOpen flag and an Info text per ZRCode and FC in T_CK_Pdf_ImageLocation. GetConfig
 * returns the live rows for a pair. Add inserts a new row, while Update rewrites only rows that
 * already exist and returns false when none match, so a first save for a pair has to go through
 * Add. Strings are passed as SqlParameters, and only the 1/0 flag is formatted into the SQL text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.Base.CommonFunctions;
using ZrMachineManage;
using ZrControl;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using BRARITOR.Base.ZrLog;
using ZrCheckClassSetting;
using System.Linq.Expressions;

namespace ZrCheckClassSetting
{
    /// <summary>
    /// pdf外部上传图片位置固定
    /// </summary>
    internal class BllPdfFixedLocationImage
    {
        /// <summary>
        /// 获取pdf图片位置配置
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public DataTable GetConfig(string zrCode, string fc)
        {
            // Both keys go through EscapeSql before being formatted into quoted literals. A null
            // key is rendered as an empty string, so it matches rows whose key is ''.
            var sql = string.Format(@"SELECT IsOpen,Info FROM {0} WHERE IsDel=0 AND ZRCode='{1}' AND FC='{2}'",
    "T_CK_Pdf_ImageLocation", EscapeSql(zrCode), EscapeSql(fc));
            var dt = SQLObbeVik.QueryTable(sql);
            return dt;
        }

        /// <summary>
        /// 添加pdf图片位置配置
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="isOpen"></param>
        /// <param name="info"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
       public bool Add(string zrCode, bool isOpen, string info,string fc)
        {
            // isOpen is formatted as the quoted literal '1' or '0'.
            var sql =string.Format(
                  @"INSERT INTO {0}(FC,ZRCode,IsOpen,Info)VALUES(@FC,@ZRCode,'{1}',@Info)",
                  "T_CK_Pdf_ImageLocation", isOpen ? 1 : 0);
            // Null strings are replaced with empty strings, because a parameter whose value is
            // null counts as not supplied.
            SqlParameter[] param = new SqlParameter[]
            {
                new SqlParameter("@FC", fc ?? string.Empty),
                new SqlParameter("@ZRCode", zrCode ?? string.Empty),
                new SqlParameter("@Info", info ?? string.Empty),
            };

            return SQLObbeVik.ExecuteSql(sql, param) > 0;
        }

        /// <summary>
        /// 修改pdf图片位置配置
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="isOpen"></param>
        /// <param name="info"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool Update(string zrCode, bool isOpen, string info, string fc)
        {
            // Rows are matched by FC and ZRCode rather than by row id, so every live row for that
            // pair receives the same IsOpen and Info.
            var sql =
              string.Format(
                  @"UPDATE {0} SET IsOpen='{1}',Info=@Info WHERE IsDel=0 AND FC=@FC AND ZRCode=@ZRCode",
                  "T_CK_Pdf_ImageLocation", isOpen ? 1 : 0);
            SqlParameter[] param = new SqlParameter[]
            {
                new SqlParameter("@Info", info ?? string.Empty),
                new SqlParameter("@FC", fc ?? string.Empty),
                new SqlParameter("@ZRCode", zrCode ?? string.Empty),
            };

            // True when at least one live row matched the pair.
            return SQLObbeVik.ExecuteSql(sql, param) > 0;
        }

        /// <summary>
        /// Doubles single quotes so that a value such as "a'b" stays inside its quoted literal as
        /// 'a''b'. Null passes through unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

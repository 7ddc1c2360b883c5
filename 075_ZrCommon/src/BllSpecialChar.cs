/*
 * Reads and rewrites the special-character rows of one FC. GetAll fetches the raw rows,
 * GetCharTypes and GetAllChar reduce them to distinct lists, and SaveChars replaces one type's
 * characters as a batch. Reads splice fc into the SQL text after doubling its quotes, while
 * SaveChars passes every value as a parameter.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using ZR.Runtime;

namespace ZrCommon
{
    /// <summary>
    /// 特殊字符表 T_DC_SpecialChar 的业务逻辑：每行一个字符（CharSting），按字符类型（CharType）分组
    /// </summary>
    public static class BllSpecialChar
    {
        /// <summary>
        /// 获取该分册的全部特殊字符（CharType, CharSting），按录入顺序
        /// </summary>
        public static DataTable GetAll(string fc)
        {
            // Doubling quotes keeps the value inside the '{0}' literal: a'b becomes a''b.
            string sql = string.Format("SELECT CharType,CharSting FROM T_DC_SpecialChar WHERE FC='{0}' ORDER BY RowID", EscapeSql(fc));
            return SQLObbeVik.QueryTable(sql);
        }

        /// <summary>
        /// 获取字符类型，按第一次出现的顺序
        /// </summary>
        public static List<string> GetCharTypes(string fc)
        {
            DataTable dt = GetAll(fc);
            if (dt == null) return new List<string>();
            return dt.AsEnumerable().Select(r => r["CharType"].ToString()).Distinct().ToList();
        }

        /// <summary>
        /// 获取全部特殊字符
        /// </summary>
        public static List<string> GetAllChar(string fc)
        {
            DataTable dt = GetAll(fc);
            if (dt == null) return new List<string>();
            // A character listed under several types appears once, at its first position.
            return dt.AsEnumerable().Select(r => r["CharSting"].ToString()).Distinct().ToList();
        }

        /// <summary>
        /// 保存一个字符类型的全部字符：先删除该类型原有的字符，再按顺序写入
        /// </summary>
        public static void SaveChars(string charType, IEnumerable<string> chars, string fc)
        {
            // An empty chars sequence leaves only this DELETE, so saving nothing removes the type
            // entirely.
            var sqls = new List<string> { "DELETE FROM T_DC_SpecialChar WHERE CharType=@CharType AND FC=@FC" };
            var pars = new List<List<SqlParameter>> { new List<SqlParameter> { new SqlParameter("@CharType", charType), new SqlParameter("@FC", fc) } };
            foreach (string c in chars)
            {
                sqls.Add("INSERT INTO T_DC_SpecialChar(CharType,CharSting,FC) VALUES(@CharType,@CharSting,@FC)");
                // Each statement gets new SqlParameter objects, because one SqlParameter cannot
                // belong to two parameter collections; pars[i] must line up with sqls[i].
                pars.Add(new List<SqlParameter> { new SqlParameter("@CharType", charType), new SqlParameter("@CharSting", c), new SqlParameter("@FC", fc) });
            }
            SQLObbeVik.ExecuteSqlTran(sqls, pars);
        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

/*
 * Manages the rows of T_RP_CommonBookMark, the bookmark (tag) configuration table, always scoped
 * by an FC value. It loads active bookmarks into a dictionary keyed by tag name and lists tags for
 * a management view with optional filters. It inserts, updates, toggles and soft-deletes rows,
 * where deleting only sets IsDel=1. It also reads the signature image size. Queries built as
 * strings pass every text value through SqlText; insert and update use SqlParameter arrays whose
 * positions must match the order in which values are assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using ZR.Runtime;
using BRARITOR.Model;
using ZrLog4Net;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using static BRARITOR.Model.Sample;
using Aspose.Cells;
using System.Drawing;
using BRARITOR.Base.CommonFunctions;
using LogFile = ZrLog4Net.File;

namespace ZrReportCommon
{
    public class BllCommonBookmark
    {/// <summary>
        /// 获取一个字典，存储标签名(key)与对应的书签配置(value)。
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, T_RP_CommonBookMark> GetCommonBookmarkField(string fc)
        {
            // Only rows that are enabled (Status=1) and not deleted count, so disabled tags never
            // reach the dictionary.
            string sql = string.Format("select * from T_RP_CommonBookMark where Status=1 and IsDel=0 AND FC='{0}'", SqlText(fc));

            DataTable dt = SQLObbeVik.QueryTable( sql);
            // An empty result yields null rather than an empty dictionary, so callers must
            // null-check before looking up tags.
            if (dt == null || dt.Rows.Count == 0)
            {
                LogFile.WriteLine("no CommonBookMark.");
                return null;
            }
            Dictionary<string, T_RP_CommonBookMark> ht = new Dictionary<string, T_RP_CommonBookMark>();
            List<T_RP_CommonBookMark> lst = new DTOAutoMapper<T_RP_CommonBookMark>().FillModel(dt);
            foreach (T_RP_CommonBookMark ddd in lst)
            {
                // Rows with a null or empty TagName are dropped. For a duplicated TagName the
                // first row in query order wins and later rows are ignored, so Add never throws.
                if (!string.IsNullOrEmpty(ddd.TagName) && !ht.ContainsKey(ddd.TagName))
                {
                    ht.Add(ddd.TagName, ddd);
                }
            }
            return ht;
        }
        public static DataTable GetAllCommonTag(string TagName, string Status,string fc)
        {
            string strsql = string.Format("select * from T_RP_CommonBookMark where IsDel=0 AND FC='{0}'", SqlText(fc));
            // The TagName filter is a substring match, so "签" matches every tag containing that
            // character.
            if (!string.IsNullOrWhiteSpace(TagName))
            {
                strsql = strsql + " and TagName like '%" + SqlText(TagName) + "%'";
            }
            // Status acts as a three-way filter. "全部", null or empty add no filter, "可用" selects
            // Status=1, and any other text selects Status=0.
            if (Status != "全部" && !string.IsNullOrEmpty(Status))
            {
                strsql = strsql + " and Status=" + (Status == "可用" ? "1" : "0");
            }
            strsql += " order by TagName ";
            return SQLObbeVik.Query(strsql).Tables[0];
        }
        public static int AddReportData(string TagName, string TagType,string GetField,string DefaultValue,string FormatDes, string ImageSize,string fc)
        {
            int FinalType;
            // The Chinese labels map to 0 (text) and 1 (image). Any other value must be a numeric
            // string, otherwise Convert.ToInt32 throws FormatException.
            if (TagType == "文本")
                FinalType = 0;
            else if (TagType == "图片")
                FinalType = 1;
            else
                FinalType = Convert.ToInt32(TagType);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into T_RP_CommonBookMark(");
            strSql.Append("TagName, TagType,Status,UpdateTime,IsDel,GetField,FormatDes,DefaultValue,ImageSize,FC)");
            strSql.Append(" values (");
            strSql.Append("@TagName,@TagType,@Status,@UpdateTime,@IsDel,@GetField,@FormatDes,@DefaultValue,@ImageSize,@FC)");
            // The trailing SELECT @@IDENTITY makes GetSingle return the identity value generated
            // by this insert, which becomes the method's result.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {new SqlParameter("@TagName", SqlDbType.NVarChar,50),
                                            new SqlParameter("@TagType",SqlDbType.TinyInt,1),
                                            new SqlParameter("@Status",SqlDbType.TinyInt,1),
                                            new SqlParameter("@UpdateTime",SqlDbType.DateTime),
                                            new SqlParameter("@IsDel",SqlDbType.Int,4),
                                            new SqlParameter("@GetField",SqlDbType.NVarChar,50),
                                            new SqlParameter("@DefaultValue",SqlDbType.NVarChar,100),
                                            new SqlParameter("@FormatDes",SqlDbType.NVarChar,20),
                                            new SqlParameter("@ImageSize",SqlDbType.NVarChar,50),
                                        new SqlParameter("@FC",SqlDbType.VarChar) };
            parameters[0].Value = TagName;
            parameters[1].Value = FinalType;
            // New rows always start enabled (Status=1) and not deleted (IsDel=0), regardless of
            // the caller's input.
            parameters[2].Value = 1;
            parameters[3].Value = DateTime.Now;
            parameters[4].Value = 0;
            parameters[5].Value = GetField;
            parameters[6].Value = DefaultValue;
            parameters[7].Value = FormatDes;
            parameters[8].Value = ImageSize;
            parameters[9].Value = fc;
            object obj = SQLObbeVik.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                // Zero is the failure signal when no identity value comes back.
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        public static bool UpdateReportModel(int RowID, string TagName, string TagType,  string GetField, string DefaultValue, string FormatDes, string ImageSize, string fc)
        {
            // Here only "文本" maps to 0 and every other TagType becomes 1, including numeric
            // strings that AddReportData would convert as numbers.
            int FinalType = TagType == "文本" ? 0 : 1;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update T_RP_CommonBookMark set ");
            strSql.Append("TagName=@TagName,");
            strSql.Append("TagType=@TagType,");
            strSql.Append("GetField=@GetField,");
            strSql.Append("DefaultValue=@DefaultValue,");
            strSql.Append("FormatDes=@FormatDes,");
            strSql.Append("UpdateTime=@UpdateTime,");
            strSql.Append("ImageSize=@ImageSize");
            // Matching on both RowID and FC means a RowID from another FC updates nothing, and the
            // method then returns false.
            strSql.Append(" where RowID=@RowID AND FC=@FC");
            SqlParameter[] parameters = {new SqlParameter("@RowID", SqlDbType.Int,4),
                                           new SqlParameter("@TagName", SqlDbType.NVarChar,50),
                                            new SqlParameter("@TagType", SqlDbType.TinyInt,1),
                                            new SqlParameter("@GetField", SqlDbType.NVarChar,50),
                                            new SqlParameter("@DefaultValue", SqlDbType.NVarChar,100),
                                            new SqlParameter("@FormatDes", SqlDbType.NVarChar,20),
                                            new SqlParameter("@UpdateTime", SqlDbType.DateTime),
                                            new SqlParameter("@ImageSize", SqlDbType.NVarChar,50),
                                        new SqlParameter("@FC",SqlDbType.VarChar)

                                      };
            parameters[0].Value = RowID;
            parameters[1].Value = TagName;
            parameters[2].Value = FinalType;
            parameters[3].Value =  GetField;
            parameters[4].Value = DefaultValue;
            parameters[5].Value = FormatDes;
            parameters[6].Value = System.DateTime.Now;
            parameters[7].Value = ImageSize;
            parameters[8].Value = fc;
            int rows = SQLObbeVik.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
                return false;
        }
        public static void DeleteLogicalReportData(string modelGuid, string fc)
        {
            // Soft-deletes every live row carrying this ModelGuid within the FC. The return value
            // is ignored, so the caller cannot tell whether anything matched.
            string strSql = "update T_RP_CommonBookMark set IsDel=1 where IsDel=0 and ModelGuid='" + SqlText(modelGuid) + "' AND FC='" + SqlText(fc) + "'";
            SQLObbeVik.ExecuteSql(strSql);
        }
        public static bool UpdateReportModelStatus(int RowID, int Status, string fc)
        {
            // Status and RowID are ints, so they are formatted straight into the SQL. Only the FC
            // text goes through SqlText.
            string strSql = string.Format("update T_RP_CommonBookMark set Status={0}  where RowID={1} AND FC='{2}'", Status, RowID, SqlText(fc));
            int rows = SQLObbeVik.ExecuteSql(strSql);
            if (rows > 0)
            {
                return true;
            }
            else
                return false;
        }
        public static bool DeleteCommonBookmark(int rowID, string fc)
        {
            string strSql = string.Format("update T_RP_CommonBookMark set IsDel=1  where RowID={0} AND FC='{1}'", rowID, SqlText(fc));
            int rows = SQLObbeVik.ExecuteSql(strSql);
            if (rows > 0)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Finds the image size configured for the enabled tag whose name ends with "签名" and parses
        /// it into a Size. It falls back to 80×40 when nothing is configured or the value cannot be
        /// parsed.
        /// </summary>
        public static Size GetSignSize(string fc)
        {
            string strSql = string.Format("SELECT ImageSize FROM T_RP_CommonBookMark WHERE IsDel=0 AND Status=1 AND TagName LIKE '%签名' AND FC='{0}'", SqlText(fc));
            object obj = SQLObbeVik.GetSingle(strSql);
            if (obj == null || string.IsNullOrEmpty(obj.ToString()))
            {
                return new System.Drawing.Size(80, 40);
            }
            else
            {
                try
                {
                    // ImageSize is stored as "width*height". For example "120*60" splits into
                    // ["120","60"] and gives Size(120, 60). A value such as "120" has no second
                    // part, so the IndexOutOfRangeException lands in the catch and returns the
                    // default.
                    string[] imageSize = obj.ToString().Split('*');
                    return new System.Drawing.Size(int.Parse(imageSize[0]), int.Parse(imageSize[1]));
                }
                catch (Exception ex)
                {
                    LogFile.WriteLine(ex.ToString(), typeof(BllCommonBookmark));
                    return new System.Drawing.Size(80, 40);
                }
            }

        }
        /// <summary>
        /// Doubles every apostrophe so the value can sit inside a single-quoted SQL literal. For
        /// example O'Neil becomes O''Neil. Null passes through as null and formats as an empty
        /// string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

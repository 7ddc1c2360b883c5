/*
 * Reads and writes the single company seal image kept per FC in T_SYS_CompanySeal, ignoring rows
 * marked IsDel=1. GetImage turns the stored bytes back into an Image. SaveImage does an upsert: it
 * first asks exists whether a live row for the FC is present, then runs either an UPDATE or an
 * INSERT with the image bytes and the pixel size it is given.
 */
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;
using ZrApplicationMap;
using System;
using System.Data;
using System.Data.SqlClient;
namespace ZrQualificationSeal
{
    internal class BllCompanySeal
    {
        /// <summary>
        /// 是否已经印章
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        private bool exists(string fc)
        {
            // The rowid is turned into a string, and any non-empty value counts as a match.
            string sql = "SELECT rowid FROM T_SYS_CompanySeal WHERE IsDel=0 AND FC='" + Helper.EscapeSql(fc) + "'";
            string value = Extend.ObjectToString(SQLObbeVik.GetSingle(sql));
            return !(string.IsNullOrEmpty(value));
        }
        /// <summary>
        /// 获取公司签章图片
        /// </summary>
        public Image GetImage(string fc)
        {
            ///取二进制图片数据
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(
                "SELECT TOP 1 SealImage FROM T_SYS_CompanySeal WHERE IsDel=0 AND FC='" + Helper.EscapeSql(fc) + "'");
            // Returns null both when no live row exists and when the row holds a NULL SealImage,
            // so a cleared seal looks the same as a missing one.
            if (dt == null || dt.Rows.Count == 0) return null;
            else if (dt.Rows[0]["SealImage"] == DBNull.Value) return null;
            else return AboutImage.GetImageFromByte((byte[])dt.Rows[0]["SealImage"]);
        }
        /// <summary>
        /// 保存印章图片
        /// </summary>
        /// <param name="img"></param>
        /// <param name="imgSize"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool SaveImage(Image img, Size imgSize, string fc)
        {
            string sql = string.Empty;
            // The branch only chooses the statement; both statements share the four parameters
            // built below, so the parameter names must match in both SQL texts.
            if (exists(fc))
            {
                //修改
                sql = "UPDATE T_SYS_CompanySeal SET Width=@Width,Height=@Height,SealImage=@SealImage WHERE IsDel=0 AND FC=@FC";
            }
            else
            {
                sql = "INSERT INTO T_SYS_CompanySeal(Width,Height,SealImage,FC)VALUES (@Width,@Height,@SealImage,@FC)";
            }
            SqlParameter[] param = new SqlParameter[]{
                new SqlParameter("@Width",SqlDbType.Int),
                new SqlParameter("@Height",SqlDbType.Int),
                new SqlParameter("@SealImage",SqlDbType.Image),
                new SqlParameter("@FC",SqlDbType.VarChar)
            };
            // Width and Height come from the caller. For example, a 300x200 image is stored as 300
            // and 200, and clearing passes 0 and 0.
            param[0].Value = imgSize.Width;
            param[1].Value = imgSize.Height;
            param[2].Value = img == null ? null : AboutImage.GetByteFromImage(img);
            param[3].Value = fc;
            return SQLObbeVik.ExecuteSql(sql, param) > 0;
        }
    }
}

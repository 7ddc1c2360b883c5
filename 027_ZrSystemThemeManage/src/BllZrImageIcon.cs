/*
 * Reads and writes theme records (T_SYS_Theme) and their images (T_SYS_ThemeImage) through
 * SQLObbeVik, scoped to an fc value, and also builds menu colour sets and shows file pickers for
 * images. Images belong to a theme by matching the image Tag to the theme Name, so the queries for
 * "the using theme's images" look up that Name in a nested SELECT on IsUsing=1. SetUseTag clears
 * IsUsing before setting it, so each fc has at most one using theme, and those nested SELECTs
 * yield a single value. Deletes only set IsDel=1, and every read filters IsDel=0. Menu colours are
 * stored as one "#RRGGBB#RRGGBB" string, and GetMenuColorStyle parses it back and fills the
 * remaining colours.
 */
using System.Collections.Generic;
using ZR.Runtime;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Drawing;
using System.Linq;
using System;
using BRARITOR.Base.CommonFunctions.Enums;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using System.Windows.Forms;
using System.IO;

namespace ZrSystemThemeManage
{
    /// <summary>
    /// 业务逻辑类BllZrImageIcon 的摘要说明。
    /// </summary>
    class BllZrImageIcon
    {

        /// <summary>
        /// 获取所有的皮肤名称
        /// </summary>
        /// <returns></returns>
        public string[] GetAllTagList(string fc)
        {
            // safeSql doubles any single quote, so a name such as a'b is written as 'a''b' and
            // stays inside the literal.
            DataTable dt = SQLObbeVik.QueryTable("SELECT DISTINCT Name FROM [dbo].[T_SYS_Theme] WHERE IsDel=0 AND FC='" + safeSql(fc) + "';");
            string[] tags = dt.AsEnumerable().Select(d => d.Field<string>("Name")).ToArray();
            // ToArray yields an empty array when no theme rows exist, and the caller then gets the
            // one name "默认".
            return tags != null && tags.Length > 0 ? tags : new string[] { "默认" };
        }

        /// <summary>
        /// 获取正在使用的皮肤
        /// </summary>
        /// <returns></returns>
        public string GetUsingTag(string fc)
        {
            // When the scalar query gives null, for example because no theme is marked in use, the
            // caller gets "默认".
            object tagName = SQLObbeVik.GetSingle("SELECT Name FROM [dbo].[T_SYS_Theme] WHERE IsUsing=1 AND IsDel=0 AND FC='" + safeSql(fc) + "';");
            return tagName == null ? "默认" : tagName.ToString();
        }

        /// <summary>
        /// 根据标签查询图片
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public List<T_SYS_ThemeImage> GetAllListByTag(string tag,string fc)
        {
            // ImageText<>'' drops rows whose text is empty, and rows whose text is NULL as well,
            // since a comparison with NULL is never true.
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(String.Format("SELECT * FROM T_SYS_ThemeImage WHERE IsDel=0 AND ImageText<>'' AND Tag='{0}' AND FC='{1}'", safeSql(tag), safeSql(fc)));
            // Gives null rather than an empty list when nothing matches, so callers must check for
            // null.
            if (dt == null || dt.Rows.Count == 0) return null;
            return new DTOAutoMapper<T_SYS_ThemeImage>().FillModel(dt);
        }

        /// <summary>
        /// 获取正在使用的主背景图
        /// </summary>
        /// <returns></returns>
        public Image GetUsingBackgroundImageMain(string fc)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT ImageText,ImageArray FROM T_SYS_ThemeImage WHERE IsDel=0 AND Tag=(SELECT name FROM T_SYS_Theme WHERE IsUsing=1 AND IsDel=0 AND FC='" + safeSql(fc) + "') AND ImageText='BGMain' AND FC='" + safeSql(fc) + "'");
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sb.ToString());
            if (dt == null || dt.Rows.Count == 0) return null;
            // Only the first matching row is decoded, even if several BGMain rows exist for the
            // theme.
            return AboutImage.GetImageFromByte((byte[])dt.Rows[0]["ImageArray"]);
        }


        /// <summary>
        /// 获取正在使用的背景图
        /// </summary>
        /// <returns></returns>
        public List<T_SYS_ThemeImage> GetUsingBackgroundImage(string fc)
        {
            StringBuilder sb = new StringBuilder();
            // As in GetUsingBackgroundImage2, this inner SELECT filters on IsDel, so a
            // deleted theme still marked IsUsing=1 cannot supply the tag.
            sb.AppendFormat("SELECT ImageText,ImageArray FROM T_SYS_ThemeImage WHERE IsDel=0 AND Tag=(SELECT name FROM T_SYS_Theme WHERE IsUsing=1 AND IsDel=0 AND FC='{0}') AND ImageText='BGStatusStrip' AND FC='{0}'", safeSql(fc));
            sb.Append(" UNION ALL ");
            sb.AppendFormat("SELECT ImageText,ImageArray FROM T_SYS_ThemeImage WHERE IsDel=0 AND Tag=(SELECT name FROM T_SYS_Theme WHERE IsUsing=1 AND IsDel=0 AND FC='{0}') AND ImageText='BGTool' AND FC='{0}'", safeSql(fc));
            sb.Append(" UNION ALL ");
            sb.AppendFormat("SELECT ImageText,ImageArray FROM T_SYS_ThemeImage WHERE IsDel=0 AND Tag=(SELECT name FROM T_SYS_Theme WHERE IsUsing=1 AND IsDel=0 AND FC='{0}') AND ImageText='BGMain' AND FC='{0}'", safeSql(fc));
            sb.Append(" UNION ALL ");
            sb.AppendFormat("SELECT ImageText,ImageArray FROM T_SYS_ThemeImage WHERE IsDel=0 AND Tag=(SELECT name FROM T_SYS_Theme WHERE IsUsing=1 AND IsDel=0 AND FC='{0}') AND ImageText='BGSplash' AND FC='{0}'", safeSql(fc));
            sb.Append(" UNION ALL ");
            sb.AppendFormat("SELECT ImageText,ImageArray FROM T_SYS_ThemeImage WHERE IsDel=0 AND Tag=(SELECT name FROM T_SYS_Theme WHERE IsUsing=1 AND IsDel=0 AND FC='{0}') AND ImageText='BGLogin' AND FC='{0}'", safeSql(fc));
            // One round trip returns up to five kinds of background row, and a kind appears once
            // for each matching row. Callers get null, not an empty list, when none match.
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sb.ToString());
            if (dt == null || dt.Rows.Count == 0) return null;
            return new DTOAutoMapper<T_SYS_ThemeImage>().FillModel(dt);
        }

        /// <summary>
        /// 获取正在使用的背景图
        /// </summary>
        /// <returns></returns>
        public Tuple<Image, Image, Image, Image, Image> GetUsingBackgroundImage2(string fc)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT ImageText,ImageArray FROM T_SYS_ThemeImage WHERE IsDel=0 AND Tag=(SELECT name FROM T_SYS_Theme WHERE IsUsing=1 AND IsDel=0 AND FC='" + safeSql(fc) + "') AND ImageText='BGStatusStrip' AND FC='" + safeSql(fc) + "'");
            sb.Append(" UNION ALL ");
            sb.Append("SELECT ImageText,ImageArray FROM T_SYS_ThemeImage WHERE IsDel=0 AND Tag=(SELECT name FROM T_SYS_Theme WHERE IsUsing=1 AND IsDel=0 AND FC='" + safeSql(fc) + "') AND ImageText='BGTool' AND FC='" + safeSql(fc) + "'");
            sb.Append(" UNION ALL ");
            sb.Append("SELECT ImageText,ImageArray FROM T_SYS_ThemeImage WHERE IsDel=0 AND Tag=(SELECT name FROM T_SYS_Theme WHERE IsUsing=1 AND IsDel=0 AND FC='" + safeSql(fc) + "') AND ImageText='BGMain' AND FC='" + safeSql(fc) + "'");
            sb.Append(" UNION ALL ");
            sb.Append("SELECT ImageText,ImageArray FROM T_SYS_ThemeImage WHERE IsDel=0 AND Tag=(SELECT name FROM T_SYS_Theme WHERE IsUsing=1 AND IsDel=0 AND FC='" + safeSql(fc) + "') AND ImageText='BGSplash' AND FC='" + safeSql(fc) + "'");
            sb.Append(" UNION ALL ");
            sb.Append("SELECT ImageText,ImageArray FROM T_SYS_ThemeImage WHERE IsDel=0 AND Tag=(SELECT name FROM T_SYS_Theme WHERE IsUsing=1 AND IsDel=0 AND FC='" + safeSql(fc) + "') AND ImageText='BGLogin' AND FC='" + safeSql(fc) + "'");
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sb.ToString());
            if (dt == null || dt.Rows.Count == 0) return null;
            Image BGLogin = null; Image BGSplash = null; Image BGMain = null; Image BGTools = null; Image BGStatusStrip = null;
            // Walks from the last row to the first and fills each slot only while it is still
            // null. With duplicate rows of one kind, the row that comes latest in the result wins.
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                if (dt.Rows[i]["ImageText"].ToString() == "BGLogin" && BGLogin == null)
                {
                    BGLogin = AboutImage.GetImageFromByte((byte[])dt.Rows[i]["ImageArray"]);

                }
                else if (dt.Rows[i]["ImageText"].ToString() == "BGSplash" && BGSplash == null)
                {
                    BGSplash = AboutImage.GetImageFromByte((byte[])dt.Rows[i]["ImageArray"]);
                }
                else if (dt.Rows[i]["ImageText"].ToString() == "BGMain" && BGMain == null)
                {
                    BGMain = AboutImage.GetImageFromByte((byte[])dt.Rows[i]["ImageArray"]);
                }
                else if (dt.Rows[i]["ImageText"].ToString() == "BGTool" && BGTools == null)
                {
                    BGTools = AboutImage.GetImageFromByte((byte[])dt.Rows[i]["ImageArray"]);
                }
                else if (dt.Rows[i]["ImageText"].ToString() == "BGStatusStrip" && BGStatusStrip == null)
                {
                    BGStatusStrip = AboutImage.GetImageFromByte((byte[])dt.Rows[i]["ImageArray"]);
                }
                // Stops as soon as all five images are decoded, so any earlier duplicates are
                // never decoded.
                if (BGLogin != null && BGSplash != null && BGMain != null && BGTools != null && BGStatusStrip != null)
                {
                    break;
                }
            }
            // The tuple order (Login, Splash, Main, Tool, StatusStrip) differs from the query
            // order. A kind with no row stays null in its slot.
            return new Tuple<Image, Image, Image, Image, Image>(BGLogin, BGSplash, BGMain, BGTools, BGStatusStrip);
        }

        /// <summary>
        /// 根据标签和文本查询图片
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="imageText"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public T_SYS_ThemeImage GetImageByTagText(string tag, string imageText,string fc)
        {
            // ImageText is matched exactly. FormEdit stores it as "name,synonym,...", so the
            // caller must pass the whole stored string.
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(String.Format("SELECT RowID,Tag,ImageText,ImageFormat,ImageArray FROM T_SYS_ThemeImage WHERE IsDel=0 AND ImageText='{0}' AND Tag='{1}' AND FC='{2}'", safeSql(imageText), safeSql(tag), safeSql(fc)));
            if (dt == null || dt.Rows.Count == 0) return null;
            // Only the first row is mapped when several images share the same tag and text.
            return new DTOAutoMapper<T_SYS_ThemeImage>().FillModel(dt.Rows[0]);
        }
        /// <summary>
        /// 保存图片
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool SaveImage(T_SYS_ThemeImage model)
        {
            // RowID 0 marks a model that has never been stored, so it is inserted. Any other RowID
            // updates that row.
            if (model.RowID == 0)
            {
                return AddImage(model);
            }
            else
            {
                return UpdateImage(model);
            }
        }

        private bool AddImage(T_SYS_ThemeImage model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO T_SYS_ThemeImage(");
            strSql.Append("Tag,ImageText,ImageFormat,ImageArray,FC)");
            strSql.Append(" VALUES (");
            strSql.Append("@Tag,@ImageText,@ImageFormat,@ImageArray,@FC)");
            SqlParameter[] parameters = {
					new SqlParameter("@Tag", SqlDbType.NVarChar),
					new SqlParameter("@ImageText", SqlDbType.NVarChar),
					new SqlParameter("@ImageFormat", SqlDbType.VarChar),
					new SqlParameter("@ImageArray", SqlDbType.Image),
                    new SqlParameter("@FC", SqlDbType.VarChar)};
            parameters[0].Value = model.Tag;
            parameters[1].Value = model.ImageText;
            // ImageFormat is sent as text, and FormEdit fills it from the format of the chosen
            // image.
            parameters[2].Value = model.ImageFormat.ToString();
            parameters[3].Value = model.ImageArray;
            parameters[4].Value = model.FC;
            // True only when exactly one row was inserted.
            return SQLObbeVik.ExecuteSql(strSql.ToString(), parameters) == 1;
        }

        /// <summary>
        /// 更新图片
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private bool UpdateImage(T_SYS_ThemeImage model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE T_SYS_ThemeImage ");
            // FC is not in the SET list, so an update keeps the row's original FC whatever the
            // model holds.
            strSql.Append(" SET Tag=@Tag,ImageText=@ImageText,ImageFormat=@ImageFormat,ImageArray=@ImageArray");
            strSql.Append(" WHERE RowID=@RowID");
            SqlParameter[] parameters = {
					new SqlParameter("@Tag", SqlDbType.NVarChar),
					new SqlParameter("@ImageText", SqlDbType.NVarChar),
					new SqlParameter("@ImageFormat", SqlDbType.VarChar),
					new SqlParameter("@ImageArray", SqlDbType.Image),
					new SqlParameter("@RowID", SqlDbType.Int)};
            parameters[0].Value = model.Tag;
            parameters[1].Value = model.ImageText;
            parameters[2].Value = model.ImageFormat;
            parameters[3].Value = model.ImageArray;
            parameters[4].Value = model.RowID;
            return SQLObbeVik.ExecuteSql(strSql.ToString(), parameters) == 1;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool DeleteImage(T_SYS_ThemeImage model)
        {
            StringBuilder strSql = new StringBuilder();
            // A soft delete. The row stays in the table, but every read here skips it through
            // IsDel=0.
            strSql.Append("UPDATE T_SYS_ThemeImage SET IsDel=1 WHERE RowID=@RowID");
            SqlParameter[] parameters ={
					new SqlParameter("@RowID", SqlDbType.Int)};
            parameters[0].Value = model.RowID;
            return SQLObbeVik.ExecuteSql(strSql.ToString(), parameters) == 1;
        }

        /// <summary>
        /// 删除标签
        /// </summary>
        /// <param name="tagName"></param>
        /// <returns></returns>
        public bool DeleteTag(string tagName, string fc)
        {
            List<string> sqlArr = new List<string>();
            sqlArr.Add(String.Format("UPDATE T_SYS_Theme SET IsDel=1 WHERE Name='{0}' AND FC='{1}'", safeSql(tagName), safeSql(fc)));
            sqlArr.Add(String.Format("UPDATE T_SYS_ThemeImage SET IsDel=1 WHERE Tag='{0}' AND FC='{1}'", safeSql(tagName), safeSql(fc)));
            // Both statements go to ExecuteSqlTran together. The method reports success only when
            // the returned count is greater than 1.
            return SQLObbeVik.ExecuteSqlTran(sqlArr) > 1;
        }

        /// <summary>
        /// 添加标签
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public bool AddTag(string tag, string fc)
        {
            // Only Name and FC are written. IsUsing and MenuColor keep whatever the table gives a
            // new row.
            string sql = String.Format("INSERT INTO T_SYS_Theme(Name,FC)VALUES('{0}','{1}')", safeSql(tag), safeSql(fc));
            return SQLObbeVik.ExecuteSql(sql) == 1;
        }

        /// <summary>
        /// 编辑标签
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="oldTag"></param>
        /// <returns></returns>
        public bool UpdateTag(string tag, string oldTag, string fc)
        {
            List<string> sqlArr = new List<string>();
            // Renames the theme and re-tags its images in one transaction. This keeps image Tag
            // equal to theme Name, which the background queries rely on.
            sqlArr.Add(String.Format("UPDATE T_SYS_Theme SET Name='{0}' WHERE Name='{1}' AND IsDel=0 AND FC='{2}'", safeSql(tag), safeSql(oldTag), safeSql(fc)));
            sqlArr.Add(String.Format("UPDATE T_SYS_ThemeImage SET Tag='{0}' WHERE Tag='{1}' AND IsDel=0 AND FC='{2}'", safeSql(tag), safeSql(oldTag), safeSql(fc)));
            return SQLObbeVik.ExecuteSqlTran(sqlArr) > 1;
        }

        /// <summary>
        /// 设置主题图片使用
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public bool SetUseTag(string tag, string fc)
        {
            // The clear step runs first and its result is ignored. Without it, two themes could be
            // IsUsing=1, and the nested SELECTs in the background queries would then get more than
            // one value.
            string sql = "UPDATE T_SYS_Theme SET IsUsing=0 WHERE IsDel=0 AND FC='" + safeSql(fc) + "'";
            SQLObbeVik.ExecuteSql(sql);
            sql = String.Format("UPDATE T_SYS_Theme SET IsUsing=1,LastModifyDateTime=getdate() WHERE IsDel=0 AND Name='{0}' AND FC='{1}'", safeSql(tag), safeSql(fc));
            // Success reflects only the second update. If tag names no live theme, every theme is
            // left unused and GetUsingTag falls back to "默认".
            return SQLObbeVik.ExecuteSql(sql) == 1;
        }

        /// <summary>
        /// 保存菜单颜色
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="backColor"></param>
        /// <param name="foreColor"></param>
        /// <returns></returns>
        public bool SaveMenuColor(string tag, Color backColor, Color foreColor, string fc)
        {
            // Builds a fixed 14-character value. For example, back (34,62,110) and white fore give
            // "#223e6e#ffffff", which GetMenuColorStyle cuts at 0 and 7. Alpha is not stored.
            string colors = "#" + toHexColor(backColor) + "#" + toHexColor(foreColor);

            string sql = String.Format("UPDATE T_SYS_Theme SET MenuColor='{0}' WHERE Name='{1}' AND IsDel=0 AND FC='{2}'", colors, safeSql(tag), safeSql(fc));
            return SQLObbeVik.ExecuteSql(sql) == 1;
        }

        /// <summary>
        /// 删除菜单颜色
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public bool DeleteMenuColor(string tag, string fc)
        {
            // Setting MenuColor to NULL makes GetMenuColorStyle report the built-in default
            // palette for this theme.
            string sql = String.Format("UPDATE T_SYS_Theme SET MenuColor=NULL WHERE Name='{0}' AND IsDel=0 AND FC='{1}'", safeSql(tag), safeSql(fc));
            return SQLObbeVik.ExecuteSql(sql) == 1;
        }

        /// <summary>
        /// 获取菜单的颜色
        /// </summary>
        /// <param name="tag">皮肤的名称</param>
        /// <returns><MenuColorStyle,bool是否使用默认的></returns>
        public Tuple<MenuColorStyle, bool> GetMenuColorStyle(string tag, string fc)
        {
            MenuColorStyle model = new MenuColorStyle();
            string menuColors;
            // An empty or null tag reads the colour of the theme in use. Otherwise it reads the
            // named theme.
            if (string.IsNullOrEmpty(tag))
            {
                menuColors = SQLObbeVik.GetSingle("SELECT MenuColor FROM T_SYS_Theme WHERE IsDel=0 AND IsUsing=1 AND FC='" + safeSql(fc) + "'").ObjectToString();
            }
            else
            {
                menuColors = SQLObbeVik.GetSingle(string.Format("SELECT MenuColor FROM T_SYS_Theme WHERE IsDel=0 AND Name='{0}' AND FC='{1}'", safeSql(tag), safeSql(fc))).ObjectToString();
            }
            bool isUseDefault = false;
            // No stored colours means the fixed blue palette below is used and Item2 is true, so
            // callers know no custom colours exist.
            if (string.IsNullOrEmpty(menuColors))
            {
                isUseDefault = true;
                model.FontColor = Color.White;
                model.MainMenuBackColor = Color.FromArgb(34, 62, 110);
                model.IconBackColor = Color.FromArgb(31, 63, 112);
                model.DropDownItemBackColor = Color.FromArgb(21, 49, 97);
                model.DropDownItemSelectedColor = Color.FromArgb(7, 113, 196);
                model.MainMenuSelectedColor = Color.FromArgb(29, 74, 131);
                model.SeparatorColor = Color.White;
                model.DropDownBorderColor = Color.FromArgb(34, 62, 110);
            }
            else
            {
                // Parses the two 7-character parts written by SaveMenuColor. Only the back and
                // font colours are set here, and GetMenuColorStyle(fc) derives the rest.
                model.MainMenuBackColor = ColorTranslator.FromHtml(menuColors.Substring(0, 7));
                model.FontColor = ColorTranslator.FromHtml(menuColors.Substring(7, 7)); ;
            }
            return new Tuple<MenuColorStyle, bool>(model, isUseDefault);
        }

        /// <summary>
        /// 功能菜单颜色数据
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        public MenuColorStyle GetMenuColorStyle(string fc)
        {
            Tuple<MenuColorStyle, bool> result = GetMenuColorStyle(null, fc);
            // Derived colours are computed only for stored custom colours. The default palette
            // already sets every colour.
            if (!result.Item2) { operateMenuColorStyle(result.Item1); }
            return result.Item1;
        }

        /// <summary>
        /// 从文件中获取图像
        /// </summary>
        /// <returns></returns>
        public string GetSelectImage()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // Allows only .png files and a single selection. Returns null when the dialog is
            // cancelled.
            dialog.Filter = "图片文件|*.png";
            dialog.Multiselect = false;
            if (dialog.ShowDialog() == DialogResult.OK)
                return dialog.FileName;
            return null;
        }

        /// <summary>
        /// 从文件中获取图像
        /// </summary>
        /// <returns></returns>
        public string[] GetSelectImageMore()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "图片文件|*.png;*.jif;*.jpg;*.bmp";
            dialog.Multiselect = true;
            // Returns every selected path, or null when the dialog is cancelled.
            if (dialog.ShowDialog() == DialogResult.OK)
                return dialog.FileNames;
            return null;
        }

        string toHexColor(Color color)
        {
            // Each channel becomes lowercase base-16 text padded to two digits, so 7 becomes "07"
            // and 110 becomes "6e".
            return string.Format("{0}{1}{2}", Convert.ToString(color.R, 16).PadLeft(2, '0'),
                Convert.ToString(color.G, 16).PadLeft(2, '0'), Convert.ToString(color.B, 16).PadLeft(2, '0'));
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        static string safeSql(string value)
        {
            // Null is passed through unchanged, and String.Format writes it as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取相似的颜色
        /// </summary>
        /// <param name="color"></param>
        /// <param name="gap"></param>
        /// <returns></returns>
        Color getSimilarColor(Color color, int gap)
        {
            // Each channel moves by gap away from its nearer end: R=100 with gap 40 gives 60, and
            // R=30 gives 70. The three-argument FromArgb sets alpha to 255.
            int c1 = Convert.ToString(color.R, 10).ToInt() > gap ? Convert.ToString(color.R, 10).ToInt() - gap
                 : Convert.ToString(color.R, 10).ToInt() + gap;

            int c2 = Convert.ToString(color.G, 10).ToInt() > gap ? Convert.ToString(color.G, 10).ToInt() - gap
             : Convert.ToString(color.G, 10).ToInt() + gap;

            int c3 = Convert.ToString(color.B, 10).ToInt() > gap ? Convert.ToString(color.B, 10).ToInt() - gap
             : Convert.ToString(color.B, 10).ToInt() + gap;

            return Color.FromArgb(c1, c2, c3);
        }

        /// <summary>
        /// 获取相似的颜色
        /// </summary>
        /// <param name="color"></param>
        /// <param name="percent">整百</param>
        /// <returns></returns>
        Color getSimilarColor(Color color, float percent)
        {
            float r = color.R;
            float g = color.G;
            float b = color.B;

            // A negative percent darkens by scaling: -0.2 multiplies each channel by 0.8. A
            // positive percent moves each channel that fraction of the way toward 255.
            if (percent < 0)
            {
                percent = 1 + percent;
                r *= percent;
                g *= percent;
                b *= percent;
            }
            else
            {
                // For example, R=34 with 0.2 gives (255-34)*0.2+34 = 78.2, and the int cast
                // truncates it to 78.
                r = (255 - r) * percent + r;
                g = (255 - g) * percent + g;
                b = (255 - b) * percent + b;
            }
            // The clamps keep each channel within 0..255, because percent values outside -1..1
            // would push channels past either end and FromArgb would reject them.
            if (r < 0) r = 0;
            if (r > 255) r = 255;
            if (g < 0) g = 0;
            if (g > 255) g = 255;
            if (b < 0) b = 0;
            if (b > 255) b = 255;

            return Color.FromArgb(color.A, (int)r, (int)g, (int)b);
        }

        /// <summary>
        /// 生成相应颜色的数据
        /// </summary>
        /// <param name="menuColorStyle"></param>
        void operateMenuColorStyle(MenuColorStyle menuColorStyle)
        {
            // With a back colour of (34,62,110), this lighter colour is (78,100,139). The icon,
            // selected and separator colours all share it, while the drop-down back and border
            // colours copy the back colour.
            menuColorStyle.IconBackColor = getSimilarColor(menuColorStyle.MainMenuBackColor, 0.2f);
            menuColorStyle.DropDownItemBackColor = menuColorStyle.MainMenuBackColor;
            menuColorStyle.DropDownItemSelectedColor = getSimilarColor(menuColorStyle.MainMenuBackColor, 0.2f);
            menuColorStyle.MainMenuSelectedColor = getSimilarColor(menuColorStyle.MainMenuBackColor, 0.2f);
            menuColorStyle.SeparatorColor = getSimilarColor(menuColorStyle.MainMenuBackColor, 0.2f);
            menuColorStyle.DropDownBorderColor = menuColorStyle.MainMenuBackColor;
        }

        /// <summary>
        /// 图像路径
        /// </summary>
        /// <returns></returns>
        public string GetImageDir()
        {
            // Always ends with a directory separator, so callers can append a file name directly.
            // The folder is created on first use.
            string folder = Path.Combine(ApplicationData.StartupPath, "Images") + Path.DirectorySeparatorChar;
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            return folder;
        }

    }

}

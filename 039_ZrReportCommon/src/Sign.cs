/*
 * Turns a report tag and its parameters into the path of a local signature image file.
 * GetSignImageFile picks a lookup by tag name: a witness or client signature by project, a
 * trust-confirmation image by sample, or a staff signature by user, optionally narrowed to a
 * sample and age. Each lookup first checks ZrCache for a stored path whose file still exists.
 * Otherwise it reads the image bytes from the database and passes them to formatSignImageSzie,
 * which writes a new file and caches its path under the lookup's key. An empty string means no
 * signature was found.
 */
using Aspose.Cells;
using Aspose.Words;
using JG;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrCache;
using ZrCommon;
using ZrLog;
using ZrPrinter;
using ZrQualificationSeal;
using ZrReportCommon;
using ZrResources.Properties;
using ZrSystemSet;

namespace ZrReportCommon
{
    /// <summary>
    /// 报告签名图片处理
    /// </summary>
    public static class Sign
    {
        /// <summary>
        /// The two TOP 1 branches, over T_SYS_Project and T_Web_Project, are joined with UNION ALL,
        /// so up to two rows come back and callers read only row 0. {0} is the project GUID and {1}
        /// the organisation code, both escaped by sqlValue before formatting.
        /// </summary>
        private static string queryTrustPerson = "SELECT TOP 1 a.RowID keyid,NameSign FROM T_SYS_Project a " +
            "INNER JOIN T_WT_UserInfo b " +
            " ON a.FC=b.FC AND a.IsDel=b.IsDel AND a.TurstClientCode=b.UserCode " +
            "WHERE a.ProjectGuid='{0}' AND a.FC='{1}' AND a.IsDel=0 AND NameSign IS NOT NULL " +
            "UNION ALL " +
            "SELECT TOP 1 a.ProjectGuid keyid,NameSign FROM T_Web_Project a " +
            "INNER JOIN T_WT_UserInfo b " +
            " ON a.FC=b.FC AND a.IsDel=b.IsDel AND a.CreateUser=b.UserCode " +
            "WHERE a.ProjectGuid='{0}' AND a.FC='{1}' AND a.IsDel=0 AND NameSign IS NOT NULL";

        /// <summary>
        /// 见证人员签名
        /// </summary>
        /// <param name="acceptState">接收状态</param>
        /// <returns></returns>
        private static string getJZTrustPerson(string tagName, string projectGuid, string acceptState, string fc)
        {
            // The lookup runs only when acceptState is null, 未受理 or 已受理; any other state returns
            // null, unlike the empty string returned when no signature exists.
            if (!(acceptState != null && acceptState != "未受理") || acceptState == "已受理")
            {
                // The key includes the tag name, so the witness and client signatures of one
                // project are cached separately.
                string cacheKey = projectGuid + fc + tagName;// 见证人员签名
                if (ZrCache.Helper.Exists(Domain.ReadWait, cacheKey))
                {
                    string cacheValue = ZrCache.Helper.Get(Domain.ReadWait, cacheKey).ObjectToString();
                    // A cached path is used only while its file still exists; otherwise the image
                    // is read again and re-cached.
                    if (File.Exists(cacheValue))
                    {
                        return cacheValue;
                    }
                }

                DataTable dt = SQLObbeVik.QueryTableWithArrayByte(string.Format(queryJZPerson, sqlValue(projectGuid), sqlValue(fc)));
                if (dt.NotHasRows())
                {
                    return "";
                }

                // NameSign can be cast straight to bytes because the query already excludes NULL
                // signatures.
                return saveImage((byte[])dt.Rows[0]["NameSign"], cacheKey);
            }

            return null;
        }

        /// <summary>
        /// 委托人签名
        /// </summary>
        /// <returns></returns>
        private static string getTrustPerson(string tagName, string projectGuid, string fc)
        {
            string cacheKey = projectGuid + fc + tagName;// 委托人签名
            if (ZrCache.Helper.Exists(Domain.ReadWait, cacheKey))
            {
                string cacheValue = ZrCache.Helper.Get(Domain.ReadWait, cacheKey).ObjectToString();
                if (File.Exists(cacheValue))
                {
                    return cacheValue;
                }
            }

            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(string.Format(queryTrustPerson, sqlValue(projectGuid), sqlValue(fc)));
            if (dt.NotHasRows())
            {
                return "";
            }

            return saveImage((byte[])dt.Rows[0]["NameSign"], cacheKey);
        }

        private static string getTrustConfirm(string zrCode, object value, string fc)
        {
            string sampleID = null;
            // value may be a parameter array whose first element is the sample ID, or the sample
            // ID itself.
            if (value is Array)
            {
                IList paramList = (IList)value;
                sampleID = paramList[0].ObjectToString();
            }
            else
            {
                sampleID = value.ObjectToString();
            }

            string cacheKey = zrCode + sampleID + fc;
            if (ZrCache.Helper.Exists(Domain.ReadWait, cacheKey))
            {
                string cacheValue = ZrCache.Helper.Get(Domain.ReadWait, cacheKey).ObjectToString();
                if (File.Exists(cacheValue))
                {
                    return cacheValue;
                }
            }

            // Only the first non-deleted confirmation matching the sample, zrCode and organisation
            // is read.
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte("select TOP 1 ConfirmImage from T_CK_TrustConfirm where IsDel='0' and SampleID='" + sqlValue(sampleID) + "' and ZrCode='" + sqlValue(zrCode) + "' and FC='" + sqlValue(fc) + "'");
            if (dt.NotHasRows())
            {
                return "";
            }

            return saveImage((byte[])dt.Rows[0]["ConfirmImage"], cacheKey);
        }

        /// <summary>
        /// 获取单位内部签名图片
        /// </summary>
        /// <param name="sampleid">子样编号</param>
        /// <param name="userCode">用户 Code</param>
        /// <param name="ageDay">龄期</param>
        /// <param name="fc">机构代码</param>
        /// <returns></returns>
        private static string getSignImageFileFromRemote(string sampleid, string userCode, string ageDay, string fc)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append($"SELECT TOP 1 SignImage FROM T_RP_AppSignImage WHERE IsDel=0 AND SampleID='{sqlValue(sampleid)}' AND UserCode='{sqlValue(userCode)}' AND FC='{sqlValue(fc)}'");
            // ageDay narrows the match only when it is given; ORDER BY RowID DESC makes TOP 1 the
            // newest record.
            if (!string.IsNullOrEmpty(ageDay))
            {
                sbSql.Append($" AND AgeDay='{sqlValue(ageDay)}'");
            }

            sbSql.Append(" ORDER BY RowID DESC");
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sbSql.ToString());
            // TOP 1 yields zero or one row, so this branch means no record. The lookup then falls
            // back to the user's own signature, with userCode passed on as the user name or code.
            if (dt.Rows.Count != 1)
            {
                string msg = $"获取签名，没有记录，SampleID：{sampleid}; AgeDay：{ageDay} UserCode：{userCode}";
                ZrLog4Net.File.WriteLine(msg);
                ZrLog.ZrLogFactory.SaveOperationLog(LogTypeEnum.GetSyncObj_SqlLog, msg, fc);

                return getSignImageFileFromLocal(userCode, fc);
            }

            byte[] bytes = (byte[])dt.Rows[0]["SignImage"];
            var ms = new MemoryStream(bytes);
            var img = Image.FromStream(ms);

            // This file is written and cached under userCode alone, without the organisation code.
            string signFile = formatSignImageSzie(img, userCode);
            ms.Close();
            return signFile;
        }

        /// <summary>
        /// 获取单位内部签名图片
        /// </summary>
        /// <param name="user">人员</param>
        /// <param name="fc">机构代码</param>
        /// <returns></returns>
        private static string getSignImageFileFromLocal(string user, string fc)
        {
            // A blank user yields an empty path with no cache or database access.
            if (user.IsBlank())
                return "";

            string cacheKey = user + fc;
            if (ZrCache.Helper.Exists(Domain.ReadWait, cacheKey))
            {
                string cacheValue = ZrCache.Helper.Get(Domain.ReadWait, cacheKey).ToString();
                if (File.Exists(cacheValue))
                {
                    return ZrCache.Helper.Get(Domain.ReadWait, cacheKey).ToString();
                }
            }

            // These two user values get the built-in administrator signature from the resources
            // instead of a database row, cached under the user alone.
            if (user == "超级管理员" || user == "888")
            {
                return formatSignImageSzie(Other.AdminSign, user);
            }

            DataTable dt = BRARITOR.Runtime.SQLObbeVik.QueryTableWithArrayByte($"select NameSign from T_SYS_UserInfo where UserName='{sqlValue(user)}' AND FC='{sqlValue(fc)}' AND IsDel=0");
            // UserName is tried first; when it matches no row or several (for example two users
            // with the same name), the query is repeated with UserCode.
            if (dt.Rows.Count != 1)
            {
                ZrLog4Net.File.WriteLine($"获取签名，没有唯一记录(记录数：{dt.Rows.Count})，按 UserCode 再查询，参数：{user}");

                dt = BRARITOR.Runtime.SQLObbeVik.QueryTableWithArrayByte($"select NameSign from T_SYS_UserInfo where UserCode='{sqlValue(user)}' AND FC='{sqlValue(fc)}' AND IsDel=0");
            }

            // A row whose NameSign is NULL counts as missing; when UserCode also matches several
            // rows, the first one is used.
            if (dt == null || dt.Rows.Count == 0
                || dt.Rows[0]["NameSign"] == DBNull.Value)
            {
                ZrLog4Net.File.WriteLine($"获取签名，没有记录，参数：{user}，该签名不能正确识别。");
                return "";
            }

            ZrLog4Net.File.WriteLine($"处理签名图片：{user}");

            return saveImage((byte[])dt.Rows[0]["NameSign"], cacheKey);
        }

        /// <summary>
        /// SQL 字符串值转义
        /// </summary>
        /// <param name="value">值</param>
        /// <returns></returns>
        private static string sqlValue(string value)
        {
            // Doubling single quotes keeps a value inside its SQL string literal, so O'Neil
            // becomes O''Neil; null stays null, which string.Format renders as empty.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取签名图片
        /// </summary>
        /// <param name="bytes">字节数组</param>
        /// <param name="cacheKey">缓存键</param>
        /// <returns></returns>
        private static string saveImage(byte[] bytes, string cacheKey)
        {
            var ms = new MemoryStream(bytes);
            // The stream stays open until the image has been written by the next call.
            var img = Image.FromStream(ms);

            string signFile = formatSignImageSzie(img, cacheKey);
            ms.Close();
            return signFile;
        }

        /// <summary>
        /// 格式化签名图片尺寸
        /// </summary>
        /// <param name="img">图片</param>
        /// <param name="cacheKey">缓存键</param>
        /// <returns></returns>
        private static string formatSignImageSzie(Image img, string cacheKey)
        {
            string signImageFile = ReportTool.GetNewImageFilePath();

            // With the original-proportion setting the image is saved unchanged; otherwise it is
            // scaled to 120×60 pixels regardless of its aspect ratio and saved as PNG.
            if (ApplicationData.IsReportFileSignImageOriginalProportion)
            {
                img.Save(signImageFile);
            }
            else
            {
                //解决保存后的签名图片花屏问题
                Bitmap bitmap = new Bitmap(img, 120, 60); //调整图片尺寸
                bitmap.Save(signImageFile, ImageFormat.Png);
            }

            // The path is cached with an expiry argument of 1800, so later tags with the same key
            // reuse the file while it exists.
            ZrCache.Helper.Set(Domain.ReadWait, cacheKey, signImageFile, 1800);

            return signImageFile;
        }

        

        /// <summary>
        /// 查询 见证人委托人信息 SQL
        /// </summary>
        private static string queryJZPerson = "SELECT TOP 1 a.RowID keyid,NameSign FROM T_SYS_Project a " +
            "INNER JOIN T_SYS_Witness b ON a.JZNo=b.WitnessNO AND a.JZName=b.WitnessName AND a.JZOrg=b.WitnessUnit AND a.FC=b.FC AND a.IsDel=b.IsDel " +
            "INNER JOIN T_WT_UserInfo c ON a.FC=c.FC AND a.IsDel=c.IsDel AND a.JZNo=c.JZNo AND a.JZName=c.JZName AND a.JZOrg=c.JZOrg " +
            "WHERE a.ProjectGuid='{0}' AND a.FC='{1}' AND a.IsDel=0 AND NameSign IS NOT NULL " +
            "UNION ALL " +
            "SELECT TOP 1 a.ProjectGuid keyid,NameSign FROM T_Web_Project a " +
            "INNER JOIN T_SYS_Witness b ON a.JZNo=b.WitnessNO AND a.JZName=b.WitnessName AND a.JZOrg=b.WitnessUnit AND a.FC=b.FC AND a.IsDel=b.IsDel " +
            "INNER JOIN T_WT_UserInfo c ON a.FC=c.FC AND a.IsDel=c.IsDel AND a.JZNo=c.JZNo AND a.JZName=c.JZName AND a.JZOrg=c.JZOrg WHERE a.ProjectGuid='{0}' AND a.FC='{1}' AND a.IsDel=0 AND NameSign IS NOT NULL";

        /// <summary>
        /// 获取签名图片
        /// </summary>
        /// <param name="tagName">标签名</param>
        /// <param name="zrCode">zrCode</param>
        /// <param name="value">人员，或有多个元素的数组形式的参数</param>
        /// <param name="fc">机构编码</param>
        /// <returns></returns>
        public static string GetSignImageFile(string tagName, string zrCode, object value, string fc)
        {
            // A null value, or one whose text is empty, returns an empty path before any lookup;
            // an array's text is its type name, so an array always passes this check.
            if (value == null || String.IsNullOrEmpty(value.ToString()))
                return "";
            switch(tagName)
            {
                case "见证人员签名":
                    {
                        // The witness tag needs an array: element 0 is passed on as the project
                        // GUID, and element 1, when present, as the acceptance state; a plain
                        // value returns null.
                        if (!(value is Array))
                        {
                            return null;
                        }
                        IList paramList = (IList)value;
                        string sampleID = paramList[0].ToString();
                        string acceptState = paramList.Count < 2 ? null : paramList[1].ToString();
                        return getJZTrustPerson(tagName, sampleID, acceptState, fc);
                    }
                    
                case "委托人签名":
                case "委托人员签名":
                    {
                        // Client tags accept either a plain project GUID or an array whose first
                        // element is the GUID.
                        if (!(value is Array))
                        {
                            return getTrustPerson(tagName, value.ToString(), fc);
                        }
                        IList paramList = (IList)value;
                        return getTrustPerson(tagName, paramList[0].ToString(), fc);
                    }

                case "委托确认签名":
                    {
                        return getTrustConfirm(zrCode, value, fc);
                    }
                default:
                    {
                        if (!(value is Array))
                        {
                            return getSignImageFileFromLocal(value.ToString(), fc);
                        }
                        IList paramList = (IList)value;
                        // A one-element array is looked up like a plain user. Longer arrays must
                        // hold the sample ID, user code and age day at indexes 0 to 2, and use the
                        // remote lookup.
                        if (paramList.Count == 1)
                        {
                            return getSignImageFileFromLocal(paramList[0].ToString(), fc);
                        }
                        return getSignImageFileFromRemote(paramList[0].ToString(), paramList[1].ToString(),  paramList[2].ToString(), fc);
                    }
            }    
        }
    }
}

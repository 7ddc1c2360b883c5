/*
 * Static helpers for the test-item code tables, all working within one FC value. They read ZRCode
 * lists and display names from T_BASE_JCTreeForUser and T_CK_CheckClass, add default
 * T_CK_CheckClass rows on a background thread, and write a summary of selected items into a
 * control. Every query is built by string formatting, and each text value passes through EscapeSql
 * first. The list lookups return null rather than an empty list when nothing matches. The name
 * lookup checks ZrCache before it goes to the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZrCache;
using ZR.Runtime;
using ZrApplicationMap;
using System.Threading;
using ZrLog4Net;
using System.Data;
using ZrUserFormBase;
using BRARITOR.SystemExtendFunction;

namespace LorvoVel
{
    public class Helper
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        internal static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. a'b
            // becomes a''b. Null stays null, and string.Format then writes it as an empty literal.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取绑定到报告库所有项目的Code列表
        /// </summary>
        /// <returns></returns>
        public static List<string> GetAllCommonZRCodes(string fc)
        {
            string sql = string.Format(@"SELECT DISTINCT ZRcode FROM T_BASE_JCTreeForUser WHERE IsCommon=1 AND IsDel=0 AND FC='{0}'",EscapeSql(fc));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            // Callers get null, not an empty list, when no row matches, so they must check for
            // null before using the result.
            if (dt.NotHasRows()) return null;
            return dt.AsEnumerable().Select(d => d.Field<string>("ZRcode")).ToList();
        }

        /// <summary>
        /// 获取非检测类的zrcode
        /// </summary>
        public static List<string> GetAllNotDevelopZRCodes(string fc)
        {
            string sql = string.Format(@"SELECT DISTINCT ZRcode FROM T_CK_CheckClass WHERE CheckClassify>0 AND IsDel=0 AND FC='{0}'",EscapeSql(fc));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            if (dt.NotHasRows()) return null;
            return dt.AsEnumerable().Select(d => d.Field<string>("ZRcode")).ToList();
        }

        /// <summary>
        /// 获取检测类名称
        /// </summary>
        /// <param name="zrCode"></param>
        /// <returns></returns>
        [Obsolete("请调用扩展方法",false)]
        public static string GetCKName(string zrCode,string fc)
        {
            if (string.IsNullOrEmpty(zrCode)) return null;
            // The cache key is zrCode alone, so a name loaded for one fc is also returned for
            // every other fc until the entry expires; 1800 is passed as its lifetime argument.
            if (!ZrCache.Helper.Exists(Domain.CK_Name_,zrCode))
            {
                // Takes CustomName unless it is null or empty, and Name otherwise.
                string name = BRARITOR.SystemExtendFunction.Extend.ObjectToString(SQLObbeVik.GetSingle(string.Format("select CASE WHEN ISNULL(CustomName,'')='' THEN Name ELSE CustomName END Name from T_BASE_JCTreeForUser where ZRCode='{0}' AND IsDel=0 AND FC='{1}'", EscapeSql(zrCode),EscapeSql(fc))));
                ZrCache.Helper.Set(Domain.CK_Name_, zrCode, name,1800);
                return name;
            }
            else
            {
                return BRARITOR.SystemExtendFunction.Extend.ObjectToString(ZrCache.Helper.Get(Domain.CK_Name_, zrCode));
            }
        }

        /// <summary>
        /// 添加设置对应关系
        /// </summary>
        public static void AddDefaultValueWhereIsNullSetting()
        {
            // The work runs on a new thread, so the caller returns at once and gets no signal when
            // the inserts finish. Any exception is logged rather than passed back.
            new Thread(() =>
            {
                try
                {
                    addDefaultValueWhereIsNullSetting_Thread();
                }
                catch (Exception ex)
                {
                    ZrLog4Net.File.WriteException("AddDefaultValueWhereIsNullSetting", ex);
                }
            }).Start();
        }

        private static void addDefaultValueWhereIsNullSetting_Thread()
        {
            ZrLog4Net.File.WriteLine("AddDefaultValueWhereIsNullSetting.", typeof(Helper), Level.Info);
            // Selects the common check-class codes in ApplicationData.FC1 that have a non-empty
            // ZRCode but no live T_CK_CheckClass row in the same FC.
            string sql = string.Format(@"SELECT DISTINCT ZRCode FROM T_BASE_JCTreeForUser WHERE IsDel=0 AND FC='{0}'
                AND IsCheckClass=1 AND IsCommon=1 AND LEN(ZRCode)>0 AND ZRCode NOT IN 
        (SELECT ZRCode FROM T_CK_CheckClass WHERE IsDel=0 and FC='{0}')", EscapeSql(ApplicationData.FC1));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            if (dt == null || dt.Rows.Count == 0) return;
            List<string> list = new List<string>(dt.Rows.Count);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each missing code gets a default row that points at T_CK_CheckCurrencyCommonInfo
                // and CHK_Currency.dll, with every flag set to 0.
                list.Add(string.Format(@"INSERT INTO T_CK_CheckClass(ZRCode,TableNames,DllFileName,CheckClassType,IsAutoResult,IsShowQRCode,IsAddReportIdByTrust,IsAddReportIdByDay,FC)VALUES('{0}','T_CK_CheckCurrencyCommonInfo','CHK_Currency.dll','0','0','0','0','0','{1}')", EscapeSql(dt.Rows[i]["ZRCode"].ToString()),EscapeSql(ApplicationData.FC1)));
            }
            ZrLog4Net.File.WriteLine("AddDefaultValueWhereIsNullSetting,Count:" + dt.Rows.Count.ToString(), typeof(Helper), Level.Info);
            // All the inserts go in one transaction through ExecuteSqlTran.
            SQLObbeVik.ExecuteSqlTran(list);
        }

        public static void SelectedZRCodesShowSomeText(Dictionary<string, string> dict, List<string> currentZrCodes, Control showText)
        {
            // When NotHasItem is true, both currentZrCodes and the control are left unchanged.
            if (dict.NotHasItem()) return;
            // The caller's list is cleared and refilled with the keys in the dictionary's
            // enumeration order, so it ends up matching dict.
            currentZrCodes.Clear();
            foreach (var p in dict)
            {
                currentZrCodes.Add(p.Key);
            }
            // Up to three names are joined with commas. With more than three, only the first name
            // is shown, followed by the count; e.g. five entries give the first name and then
            // 等5个项目.
            if (dict.Count == 1)
                showText.Text = dict[currentZrCodes[0]];
            else if (dict.Count == 2)
                showText.Text = dict[currentZrCodes[0]] + "," + dict[currentZrCodes[1]];
            else if (dict.Count == 3)
                showText.Text = dict[currentZrCodes[0]] + "," + dict[currentZrCodes[1]] + "," + dict[currentZrCodes[2]];
            else
                showText.Text = dict[currentZrCodes[0]] + string.Format("等{0}个项目", dict.Count);
        }
    }
}

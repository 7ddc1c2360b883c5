/*
 * Reads and writes rows of T_DC_DefaultValue, which holds ordered lists of default values keyed by
 * ZrCode, FieldName and FC. Every string argument goes through EscapeSql before it is formatted
 * into SQL text, and the SQL is run through SQLObbeVik. GetItems caches its results in ZrCache's
 * Other domain. FillF11DataSource loads those results into a ComboBox.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;
using ZrCache;
using ZrApplicationMap;

namespace ZrCommon
{
    class BllDictionary
    {
        /// <summary>
        /// Returns every column of the rows that match all three filters exactly, sorted by
        /// ValueOrder; this result is never cached.
        /// </summary>
        public DataTable GetDataTable(string ZrCode, string FieldName, string fc)
        {
            string cmdText = string.Format("select * from T_DC_DefaultValue where ZrCode='{0}' and FieldName='{1}' AND FC='{2}' order by ValueOrder",
                EscapeSql(ZrCode), EscapeSql(FieldName), EscapeSql(fc));
            return SQLObbeVik.QueryTable(cmdText);
        }


        /// <summary>
        /// 区域编码，单元格字段名，返回默认值
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="fieldName"></param>
        /// <param name="fc"></param>
        public string[] GetItems(string zrCode, string fieldName,string fc)
        {
            // If any argument is blank, the method returns null before it touches the cache or the
            // database.
            if (zrCode.IsBlank() || fieldName.IsBlank() || fc.IsBlank())
                return null;
            // The key joins the three values directly, e.g. "A1", "Type" and "F1" give
            // "DVA1TypeF1".
            string key = "DV" + zrCode + fieldName + fc;
            if (!ZrCache.Helper.Exists(Domain.Other, key))
            {
                string sql = string.Format("SELECT DefaultValue FROM T_DC_DefaultValue where ZrCode='{0}' and FieldName='{1}' AND FC='{2}' order by ValueOrder", EscapeSql(zrCode), EscapeSql(fieldName), EscapeSql(fc));
                DataTable dt = BRARITOR.Runtime.SQLObbeVik.QueryTable(sql);
                // An empty result returns null and is not cached, so the next call queries the
                // database again.
                if (dt.NotHasRows()) return null;
                string[] arr = dt.AsEnumerable().Select(d => d.Field<string>("DefaultValue")).ToArray();
                // The array is cached with a lifetime argument of 30 * 60 = 1800.
                ZrCache.Helper.Set(Domain.Other, key, arr, 30 * 60);//写入缓存
                // Callers get a copy, so changing the returned array cannot alter the cached one.
                return arr.Clone() as string[];
            }
            else
            {
                object obj = ZrCache.Helper.Get(Domain.Other, key);
                // A cache hit is copied the same way; the as cast yields null if the stored object
                // is not a string array.
                return obj.Clone() as string[];
            }
        }


        /// <summary>
        /// 添加字典数据
        /// </summary>
        /// <param name="ZrCode"></param>
        /// <param name="FieldName"></param>
        /// <param name="DefaultValue"></param>
        /// <param name="OrderValue"></param>
        /// <returns></returns>
        public int AddDefaultValue(string ZrCode, string FieldName, string DefaultValue, int OrderValue,string fc)
        {
            // Inserts one row and reads back @@IDENTITY in the same batch; only DefaultValue gets
            // the N prefix, so it is sent as a Unicode literal.
            string strSql = string.Format(@"insert into T_DC_DefaultValue(ZrCode,FieldName,DefaultValue,ValueOrder,FC) values
                ('{0}','{1}',N'{2}',{3},'{4}');select @@IDENTITY",
                EscapeSql(ZrCode), EscapeSql(FieldName), EscapeSql(DefaultValue), OrderValue, EscapeSql(fc));
            object obj = SQLObbeVik.GetSingle(strSql);
            // Returns the new identity, or 0 when the batch yields no value.
            return obj == null ? 0 : Convert.ToInt32(obj);
        }

        /// <summary>
        /// 更新字典数据
        /// </summary>
        /// <param name="RowID"></param>
        /// <param name="DefaultValue"></param>
        /// <param name="OrderValue"></param>
        public bool UpdateDefaultValue(int RowID, string DefaultValue, int OrderValue)
        {
            string strSql = string.Format("update T_DC_DefaultValue set DefaultValue=N'{0}',ValueOrder={1} where RowID={2}", EscapeSql(DefaultValue), OrderValue, RowID);
            // Returns true only when at least one row with that RowID was changed.
            return SQLObbeVik.ExecuteSql(strSql) > 0;
        }

        /// <summary>
        /// 删除字典数据
        /// </summary>
        /// <param name="RowID"></param>
        public bool DeleteDefaultValue(int RowID)
        {
            string strSql = string.Format("delete from T_DC_DefaultValue where RowID={0}", RowID);
            return SQLObbeVik.ExecuteSql(strSql) > 0;
        }

        /// <summary>
        /// 填充 F11 下拉数据
        /// </summary>
        /// <param name="cmb">控件实例</param>
        /// <param name="f11Key">F11键值</param>
        /// <param name="zrCode">区域编码，默认为全部</param>
        /// <param name="fc">分册，默认为 ApplicationData.FC1</param>
        /// <param name="firstEmpty">首项添加一条空记录</param>
        /// <param name="lastEmpty">结尾添加一条数据</param>
        /// <param name="selectedFirstItem">加载完成之后，默认选中第一行记录</param>
        public void FillF11DataSource(ComboBox cmb, string f11Key, string zrCode = "ALL", string fc = null, bool firstEmpty = false, bool lastEmpty = false, bool selectedFirstItem = true)
        {
            if (cmb == null)
                return;
            // A null fc falls back to ApplicationData.FC1; zrCode defaults to the literal "ALL",
            // which must match rows stored under that code.
            var arr = GetItems(zrCode, f11Key, fc == null ? ApplicationData.FC1 : fc);
            cmb.Items.Clear();
            if (firstEmpty)
                cmb.Items.Add("");
            if (arr.HasItem())
                cmb.Items.AddRange(arr);
            if (lastEmpty)
                cmb.Items.Add("");
            // Selects the first real value: with firstEmpty the blank item sits at index 0, so "",
            // "A", "B" selects "A". With no values nothing is selected, although blank items may
            // still be added.
            if (selectedFirstItem && arr != null && arr.Length > 0)
            {
                cmb.SelectedIndex = firstEmpty ? 1 : 0;
            }
        }

        /// <summary>
        /// Doubles single quotes so each value stays inside its SQL string literal, e.g. O'Neil
        /// becomes O''Neil; null stays null, and string.Format writes it as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}

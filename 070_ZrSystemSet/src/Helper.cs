/*
 * Describes the ConfigKey enum as a table and answers one configuration question from the
 * database.
 */
using System;
using System.Data;

namespace ZrSystemSet
{
    public class Helper
    {
        /// <summary>
        /// Builds one row for each ConfigKeyAttribute found on each ConfigKey member. The name
        /// comes from the member and the other columns from the attribute, and members without the
        /// attribute add no row.
        /// </summary>
        public DataTable GetAllConfigKeyList()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("配置项", typeof(string));
            dt.Columns.Add("默认值", typeof(string));
            dt.Columns.Add("分类", typeof(string));
            dt.Columns.Add("说明备注", typeof(string));
            dt.Columns.Add("适用企业", typeof(string));
            System.Type t = typeof(ConfigKey);
            string[] array = Enum.GetNames(typeof(ConfigKey));
            foreach (string s in array)
            {
                System.Reflection.FieldInfo field = t.GetField(s);
                object[] objs = field.GetCustomAttributes(typeof(ConfigKeyAttribute), false);    //获取描述属性
 
                foreach (ConfigKeyAttribute v in objs)
                {
                    DataRow dr = dt.NewRow();
                    dr["配置项"] = s;
                    dr["默认值"] = v.Default;
                    dr["分类"] = v.Tag;
                    dr["说明备注"] = v.Remark;
                    dr["适用企业"] = v.Enterprise;
                    dt.Rows.Add(dr);
                }
            }
            return dt;
            

        }

        /// <summary>
        /// 结构部位存放在委托公共表（T_CK_CheckCommonInfo）的字段中：设置了结构部位字段名称时为真
        /// </summary>
        public static bool PositionIsInCommonTable()
        {
            // Reads the key for the current plant through GetValue.Get(string); any non-empty
            // stored value, even "0", gives true.
            return !string.IsNullOrEmpty(GetValue.Get(ConfigKey.结构部位字段名称.ToString()));
        }
    }
}

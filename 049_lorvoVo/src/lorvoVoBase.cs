using System;
using System.Collections.Generic;
using System.Linq;

namespace lorvoVo
{
    /// <summary>
    /// Builds SQL field lists from lorvoVoAttribute markings on an entity type.
    /// </summary>
    public class lorvoVoBase
    {
        /// <summary>
        ///  GetTableFields  for  datacharts
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static Tuple<string, string> GetTableFields<T>() where T : class, new()
        {

            Type type = typeof(T);
            var tableName = type.Name;
            // The first lorvoVoAttribute on the type replaces the class name, even when its
            // TableName is unset and so null.
            foreach (var item in type.GetCustomAttributes(typeof(lorvoVoAttribute), true))
            {
                if (item is lorvoVoAttribute)
                {
                    tableName = (item as lorvoVoAttribute).TableName;
                    break;
                }
            }

            List<string> listFields = new List<string>();

            foreach (var item in type.GetProperties())
            {
                System.Object[] attrs = item.GetCustomAttributes(typeof(lorvoVoAttribute), true);
                // Only the first lorvoVoAttribute on a property is read. Properties without one
                // are never selected.
                if (attrs.Length > 0)
                {
                    if (attrs[0] is lorvoVoAttribute)
                    {
                        if ((attrs[0] as lorvoVoAttribute).IsSelect)
                        {
                            // Each entry is "Name HeaderText", the header acting as a column
                            // alias; with no HeaderText it becomes "Name " with a trailing space.
                            listFields.Add(string.Format("{0} {1}", item.Name, (attrs[0] as lorvoVoAttribute).HeaderText));
                        }
                    }
                }
            }

            // With no selected properties the field list is an empty string.
            return new Tuple<string, string>(tableName, string.Join(",", listFields));
        }

        /// <summary>
        /// GetTableFields  pagination 在关联查询的时候需要 为每个表设置别名  tableNameAlia 不能使用表名 有的查询 代码生成器为每个表生成别名 如果这里别名不一致 会报错
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="tableAlias"></param>
        /// <returns></returns>
        public static Tuple<string, string, string> GetTableFieldsForPage<T>(string tableAlias = "") where T : class, new()
        {

            Type type = typeof(T);
            var tableName = type.Name;
            string strAlias = null;
            // With an alias "t", columns come out as "t.Name"; without one they are bare names.
            if (string.IsNullOrEmpty(tableAlias))
                strAlias = "";
            else
                strAlias = tableAlias + ".";

            foreach (var item in type.GetCustomAttributes(typeof(lorvoVoAttribute), true))
            {
                if (item is lorvoVoAttribute)
                {
                    tableName = (item as lorvoVoAttribute).TableName;
                    break;
                }
            }

            List<string> listFields = new List<string>();
            List<string> listFieldsEx = new List<string>();//在关联查询的时候需要 为每个表设置别名  tableNameAlia 不能使用表名

            foreach (var item in type.GetProperties())
            {
                System.Object[] attrs = item.GetCustomAttributes(typeof(lorvoVoAttribute), true);
                if (attrs.Length > 0)
                {
                    if (attrs[0] is lorvoVoAttribute)
                    {
                        if ((attrs[0] as lorvoVoAttribute).IsSelect)
                        {
                            listFields.Add(string.Format("{0} {1}", item.Name, (attrs[0] as lorvoVoAttribute).HeaderText));
                            // This list keeps the bare, alias-qualified names with no header, kept
                            // in the same order as listFields.
                            listFieldsEx.Add(strAlias + item.Name);
                        }
                    }
                }
            }
            // Item1 is "Table t" with an alias, or "Table " with a trailing space when none is
            // given.
            return new Tuple<string, string, string>(tableName + " " + tableAlias, string.Join(",", listFields), string.Join(",", listFieldsEx));
        }
    }
}

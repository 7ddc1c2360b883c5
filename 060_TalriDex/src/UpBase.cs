/*
 * Shared base for upgrade step classes. GetVersion turns the class name into the Version used to
 * order and filter steps. The getSql_ helpers build SQL Server column changes guarded by
 * syscolumns checks, so the statements can be run more than once.
 */
using System;

namespace TalriDex
{
    /// <summary>
    /// 升级接口实现类基类
    /// </summary>
    class UpBase
    {
        public Version GetVersion()
        {
            // With ToString not overridden, this is the full type name, so the last dot-separated
            // part is the class name, e.g. "V2018061102".
            string[] array = ToString().Split('.');
            string str = array[array.Length - 1].Replace("V", "");
            // An eight-digit name has no sequence number and gets 1: "20171129" becomes
            // "201711291".
            if (str.Length == 8)
                str += "1";
            // Dots are inserted from the right so that earlier inserts do not shift later
            // positions. For example, "2018061102" becomes "2018.06.11.02", which gives Version
            // 2018.6.11.2, and "201711291" gives 2017.11.29.1. Fewer than eight digits throws in
            // Insert, and non-digits throw in the Version constructor.
            string v = str.Insert(8, ".").Insert(6, ".").Insert(4, ".");
            return new Version(v);
        }

        /// <summary>
        /// 判断列是否存在，存在就删除
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        protected string getSql_DropColumn(string tableName,string columnName)
        {
            return $"IF EXISTS (SELECT * FROM syscolumns WHERE id=object_id('{tableName}') AND name='{columnName}') ALTER TABLE {tableName} DROP COLUMN {columnName};";
        }

        /// <summary>
        /// 修改列数据类型
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <param name="type_length">"char(50)"或"nvarchar(50)"等</param>
        /// <returns></returns>
        protected string getSql_AlterColumn(string tableName,string columnName, string type_length)
        {
            return $"IF EXISTS (SELECT * FROM syscolumns WHERE id=object_id('{tableName}') AND name='{columnName}') ALTER TABLE {tableName} ALTER COLUMN {columnName} {type_length};";
        }
        /// <summary>
        /// 新增列
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <param name="type_length">"char(50)"或"nvarchar(50)"等</param>
        /// <param name="allowNull"></param>
        /// <param name="default_value"></param>
        /// <returns></returns>
        protected string getSql_AddColumn(string tableName, string columnName, string type_length, bool allowNull=true, string default_value=null)
        {
            // Example: ("T_A","Col","int",false,"0") yields ALTER TABLE T_A ADD Col int NOT NULL
            // DEFAULT ((0)), which runs only when T_A exists and lacks Col. default_value goes in
            // as raw SQL text, so string defaults need their own quotes.
            return $"IF(object_id('{tableName}','U') IS NOT NULL) IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('{tableName}') AND name='{columnName}') ALTER TABLE {tableName} ADD {columnName} {type_length} {(allowNull ? "" : " NOT NULL")} {(string.IsNullOrEmpty(default_value) ? "" : $" DEFAULT (({default_value}))")};";
        }
        /// <summary>
        /// 新增列
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <param name="type_length"></param>
        /// <param name="allowNull"></param>
        /// <param name="default_value"></param>
        /// <returns></returns>
        protected System.Collections.Generic.List<string> getSql_AddColumn(string[] tableName, string[] columnName, string[] type_length, bool[] allowNull, string[] default_value)
        {
            // columnName and type_length, and also allowNull or default_value when non-empty, need
            // at least as many items as tableName. A null or empty flag array means every column
            // is nullable with no default.
            if (tableName == null ||tableName.Length==0)
                return null;
            var tmp = new System.Collections.Generic.List<string>(tableName.Length);
            for(int i = 0; i < tableName.Length; i++)
            {
                tmp.Add(getSql_AddColumn(tableName[i], columnName[i], type_length[i], allowNull?.Length>0 ? allowNull[i] : true, default_value?.Length>0 ? default_value[i]:null));
            }
            return tmp;
        }
    }
}

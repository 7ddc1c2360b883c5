using System.Data;
using System.Data.SqlClient;
using ZR.Runtime;

namespace BRARITOR.Base
{
    /// <summary>
    /// 单表简易操作：按表名查询、取单值、按RowID删除
    /// </summary>
    public class DBEasyOperation
    {
        private readonly string tableName;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="tableName">表名</param>
        public DBEasyOperation(string tableName)
        {
            this.tableName = tableName;
        }

        /// <summary>
        /// 取数据列表
        /// </summary>
        /// <param name="where">条件，含 WHERE 关键字，如 " WHERE IsDel=0"</param>
        public DataTable GetList(string where)
        {
            return SQLObbeVik.QueryTableWithArrayByte(string.Format("SELECT * FROM {0} {1}", tableName, where));
        }

        /// <summary>
        /// 取单个字段的值
        /// </summary>
        /// <param name="field">字段名</param>
        /// <param name="where">条件，不含 WHERE 关键字</param>
        /// <returns>没有数据时返回null</returns>
        public object GetSinge(string field, string where)
        {
            return SQLObbeVik.GetSingle(string.Format("SELECT {0} FROM {1} WHERE {2}", field, tableName, where));
        }

        /// <summary>
        /// 按RowID删除
        /// </summary>
        /// <param name="rowID">RowID</param>
        /// <param name="isLogicDelete">true:逻辑删除(IsDel=1)；false:物理删除</param>
        /// <returns>受影响的行数</returns>
        public int DeleteByRowID(int rowID, bool isLogicDelete)
        {
            string sql = isLogicDelete
                ? string.Format("UPDATE {0} SET IsDel=1 WHERE RowID=@RowID", tableName)
                : string.Format("DELETE FROM {0} WHERE RowID=@RowID", tableName);
            return SQLObbeVik.ExecuteSql(sql, new[] { new SqlParameter("@RowID", rowID) });
        }

        /// <summary>
        /// 执行查询语句
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            return SQLObbeVik.QueryTable(sql);
        }
    }
}

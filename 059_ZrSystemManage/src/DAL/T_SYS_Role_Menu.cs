/*
 * Provides row-level access to T_SYS_Role_Menu keyed by the integer RowID: an existence check,
 * single and batch delete, a record count and a paged listing. Each method builds its SQL text and
 * hands it to SQLObbeVik. The key-based methods bind RowID as an Int parameter, while the count
 * and paging methods place caller-supplied filter and order text directly into the statement.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using ZR.Runtime;

namespace ZrSystemManage.DAL
{
    /// <summary>
    /// 数据访问类:T_SYS_Role_Menu
    /// </summary>
    public class T_SYS_Role_Menu
    {
        public T_SYS_Role_Menu()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Delegates to SQLObbeVik.GetMaxID with the RowID column and this table name.
            return SQLObbeVik.GetMaxID("RowID", "T_SYS_Role_Menu");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int RowID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from T_SYS_Role_Menu");
            strSql.Append(" where RowID=@RowID");
            SqlParameter[] parameters = {
					new SqlParameter("@RowID", SqlDbType.Int,4)			};
            parameters[0].Value = RowID;

            return SQLObbeVik.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int RowID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from T_SYS_Role_Menu ");
            strSql.Append(" where RowID=@RowID");
            SqlParameter[] parameters = {
					new SqlParameter("@RowID", SqlDbType.Int,4)			};
            parameters[0].Value = RowID;

            // Returns true only when the delete removed at least one row, so an unknown RowID
            // gives false.
            int rows = SQLObbeVik.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string RowIDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from T_SYS_Role_Menu ");
            // Splitting with RemoveEmptyEntries skips blanks, so "3,,7," yields the two ids 3 and
            // 7. An entry that is not an integer after trimming makes int.Parse throw before any
            // SQL runs.
            string[] ids = RowIDlist.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] names = new string[ids.Length];
            SqlParameter[] parameters = new SqlParameter[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                // Each id gets its own parameter named @RowID0, @RowID1 and so on. For "3,7" the
                // statement ends with where RowID in (@RowID0,@RowID1), bound to 3 and 7.
                names[i] = "@RowID" + i;
                parameters[i] = new SqlParameter(names[i], SqlDbType.Int, 4);
                parameters[i].Value = int.Parse(ids[i].Trim());
            }
            strSql.Append(" where RowID in (" + string.Join(",", names) + ")  ");
            int rows = SQLObbeVik.ExecuteSql(strSql.ToString(), parameters);
            // True when at least one listed row was deleted, even if some ids matched nothing.
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获得数据条数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM T_SYS_Role_Menu ");
            // strWhere must not be null. A blank filter counts every row, and a null scalar is
            // reported as 0.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = SQLObbeVik.GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 分页获取数据
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // orderby must not be null. When it is blank, rows are numbered by RowID descending.
            // Otherwise the text is prefixed with T., so it must start with a column of T:
            // "MenuCode asc" gives order by T.MenuCode asc.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.RowID desc");
            }
            strSql.Append(")AS Row, T.*  from T_SYS_Role_Menu T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // startIndex and endIndex are inclusive ROW_NUMBER positions starting at 1. For
            // example, 11 and 20 return the second page of ten rows. Each returned row also
            // carries the Row column next to the table's columns.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return SQLObbeVik.Query(strSql.ToString());
        }
        #endregion  BasicMethod
    }
}

/*
 * Stores and reads quick-button layouts in T_SYS_QuicklyButtons, one layout per user or per role
 * within an FC value. Reads put the values into the query text with quotes doubled by EscapeSql,
 * run it through SQLObbeVik and map the rows with DTOAutoMapper. GetUserBtns falls back to the
 * layout of the user's role when the user has none. Rows are never removed: removal sets IsDel=1,
 * and every read keeps only IsDel=0 rows. Save sends one soft-delete followed by one parameterized
 * insert per button as a single transaction call, with getSQL appending each insert and its
 * parameters at matching positions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using ZR.Runtime;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;

namespace ZrQuicklyTools
{
    internal class BllQuickLyTools
    {

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null, which string.Format then writes as an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 删除(实际是更新IsDel)用户自己所有的按钮
        /// </summary>
        /// <returns></returns>
        public bool DeleteUserBtns(string userCode, string fc)
        {
            // Marks only this user's active rows for this FC as deleted; the rows stay in the
            // table, which is why every read filters IsDel=0.
            string Sql = string.Format("update T_SYS_QuicklyButtons set isdel=1 where isdel=0 and UserCode='{0}' AND FC='{1}'",
                EscapeSql(userCode), EscapeSql(fc));
            SQLObbeVik.ExecuteSql(Sql);
            // Returns true whatever the update affected, including zero rows.
            return true;
        }
        public List<T_SYS_QuicklyButtons> GetUserBtns(string userCode, string fc)
        {

            List<T_SYS_QuicklyButtons> list = new List<T_SYS_QuicklyButtons>();
            string sql = string.Format(@"SELECT MenuCode,DrawNumber,UserImage,
        ShowTips,SortIndex FROM T_SYS_QuicklyButtons WHERE IsDel=0 AND UserCode='{0}' AND FC='{1}' ORDER BY SortIndex", EscapeSql(userCode), EscapeSql(fc));
            DataTable tb = SQLObbeVik.QueryTableWithArrayByte(sql);
            // A null table and an empty table both mean the user has no layout of their own, so
            // the role query replaces tb.
            if ((tb == null) || (tb.Rows.Count == 0))
            {
                //没有取得自己的快捷方式设定，使用角色的设定
                sql = string.Format(@"SELECT MenuCode,DrawNumber,UserImage,
                ShowTips,SortIndex FROM T_SYS_QuicklyButtons t1,T_SYS_UserInfo t2
                WHERE t1.IsDel=0 and t2.isdel=0 AND t1.FC='{1}' AND t2.FC='{1}' and t1.RoleGuid=t2.RoleGuid
                AND t2.UserCode='{0}'  ORDER BY SortIndex", EscapeSql(userCode), EscapeSql(fc));
                tb = SQLObbeVik.QueryTableWithArrayByte(sql);
            }
            DTOAutoMapper<T_SYS_QuicklyButtons> D = new DTOAutoMapper<T_SYS_QuicklyButtons>();
            return D.FillModel(tb);
        }
        public List<T_SYS_QuicklyButtons> GetRoleBtns(string roleGuid, string fc)
        {
            List<T_SYS_QuicklyButtons> list = new List<T_SYS_QuicklyButtons>();
            // Uses the same columns and SortIndex order as GetUserBtns, but filters by role and
            // has no fallback.
            string sql = string.Format(@"SELECT MenuCode,DrawNumber,UserImage,ShowTips,SortIndex FROM T_SYS_QuicklyButtons WHERE IsDel=0 AND RoleGuid='{0}' AND FC='{1}' ORDER BY SortIndex", EscapeSql(roleGuid), EscapeSql(fc));
            DataTable tb = SQLObbeVik.QueryTableWithArrayByte(sql);
            DTOAutoMapper<T_SYS_QuicklyButtons> D = new DTOAutoMapper<T_SYS_QuicklyButtons>();
            return D.FillModel(tb);
        }

        #region 根据用户自定义的菜单存储用户的菜单设定
        /// <summary>
        /// 组装Sql
        /// </summary>
        private void getSQL(T_SYS_QuicklyButtons model,
            ref List<string> listSql, ref List<List<SqlParameter>> listParams)
        {
            // Builds one parameterized insert for a button and appends the SQL and its parameters
            // at the same index, so statement i always runs with parameter set i.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO T_SYS_QuicklyButtons(");
            strSql.Append("UserCode,MenuCode,DrawNumber,UserImage,ShowTips,SortIndex,FC,RoleGuid,IsByRole)");
            strSql.Append(" VALUES (");
            strSql.Append("@UserCode,@MenuCode,@DrawNumber,@UserImage,@ShowTips,@SortIndex,@FC,@RoleGuid,@IsByRole)");

            List<SqlParameter> paras = new List<SqlParameter> {
                new SqlParameter("@UserCode", SqlDbType.VarChar),
                new SqlParameter("@MenuCode", SqlDbType.VarChar),
                new SqlParameter("@DrawNumber", SqlDbType.VarChar),
                new SqlParameter("@UserImage",SqlDbType.Image),
                new SqlParameter("@ShowTips", SqlDbType.VarChar),
                new SqlParameter("@SortIndex", SqlDbType.Int),
                new SqlParameter("@FC", SqlDbType.VarChar),
                new SqlParameter("@RoleGuid", SqlDbType.VarChar),
                new SqlParameter("@IsByRole", SqlDbType.Bit)
            }.ToList();

            // The assignment order must match the list above: index 3 is the Image parameter for
            // UserImage and index 8 is the Bit flag IsByRole.
            paras[0].Value = model.UserCode;
            paras[1].Value = model.MenuCode;
            paras[2].Value = model.DrawNumber;
            paras[3].Value = model.UserImage;
            paras[4].Value = model.ShowTips;
            paras[5].Value = model.SortIndex;
            paras[6].Value = model.FC;
            paras[7].Value = model.RoleGuid;
            paras[8].Value = model.IsByRole;
            listSql.Add(strSql.ToString());
            listParams.Add(paras);
        }

        /// <summary>
        /// 保存快捷菜单结构
        /// </summary>
        public bool Save(List<T_SYS_QuicklyButtons> list, bool IsByRole, string RoleGuid)
        {
            // The first statement soft-deletes the previous layout, matched by RoleGuid or by the
            // current user's code. The inserts that follow therefore replace that layout rather
            // than add to it.
            List<string> listSql = new List<string>();
            List<SqlParameter> deleteParams = new List<SqlParameter>();
            if (IsByRole)
            {
                listSql.Add("UPDATE T_SYS_QuicklyButtons SET IsDel=1 WHERE RoleGuid=@DelKey AND FC=@DelFC");
                // A null RoleGuid becomes an empty string, which matches only rows whose RoleGuid
                // is empty.
                deleteParams.Add(new SqlParameter("@DelKey", RoleGuid ?? string.Empty));
            }
            else
            {
                listSql.Add("UPDATE T_SYS_QuicklyButtons SET IsDel=1 WHERE UserCode=@DelKey AND FC=@DelFC");
                deleteParams.Add(new SqlParameter("@DelKey", ApplicationData.CurrentUserCode ?? string.Empty));
            }
            // FC comes from the first button only, so all buttons are expected to share it. An
            // empty list throws here, before anything is sent.
            deleteParams.Add(new SqlParameter("@DelFC", list[0].FC ?? string.Empty));

            List<List<SqlParameter>> listPras = new List<List<SqlParameter>>();
            // deleteParams goes in at index 0 to pair with the delete statement at listSql[0].
            listPras.Add(deleteParams);

            foreach (T_SYS_QuicklyButtons model in list)
            {
                // Each button's own UserCode, RoleGuid and IsByRole are inserted as given; the
                // method's IsByRole and RoleGuid arguments only decide which rows are deleted.
                getSQL(model, ref listSql, ref listPras);
            }
            // True when the transaction call reports a count above zero.
            return SQLObbeVik.ExecuteSqlTran(listSql, listPras) > 0;
        }
        #endregion
    }
}

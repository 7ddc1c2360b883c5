/*
 * Maps the delegated-user table to SQL commands: Add inserts a row, Update rewrites every column
 * of one row by RowID, and Delete only flags the row as deleted. Add and Update both take their
 * parameter values from the private parameters helper, which turns a model into SqlParameters. Its
 * withRowID flag adds the key only for the statement whose text contains a RowID placeholder.
 * Every statement goes through SQLObbeVik.ExecuteSql, whose int result Add returns unchanged and
 * the other two compare with zero.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using ZR.Runtime;

namespace ZrSystemManage.DAL
{
    /// <summary>
    /// 数据访问类:委托用户
    /// </summary>
    public class T_WT_UserInfo
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ZrSystemManage.Model.T_WT_UserInfo model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into T_WT_UserInfo(");
            strSql.Append("UserCode,UserName,PassWord,ContactTel,NameSign,Department,Address,CardID,Status,IsDel,FC,CreateTime,Email,Openid,IsCreateProject,RoleName)");
            strSql.Append(" values (");
            strSql.Append("@UserCode,@UserName,@PassWord,@ContactTel,@NameSign,@Department,@Address,@CardID,@Status,@IsDel,@FC,@CreateTime,@Email,@Openid,@IsCreateProject,@RoleName)");
            // RowID is left out of both the column list and the parameters (withRowID false), so
            // the database supplies the key for the new row.
            return SQLObbeVik.ExecuteSql(strSql.ToString(), parameters(model, false));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(ZrSystemManage.Model.T_WT_UserInfo model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update T_WT_UserInfo set ");
            strSql.Append("UserCode=@UserCode,UserName=@UserName,PassWord=@PassWord,ContactTel=@ContactTel,NameSign=@NameSign,Department=@Department,Address=@Address,CardID=@CardID,");
            strSql.Append("Status=@Status,IsDel=@IsDel,FC=@FC,CreateTime=@CreateTime,Email=@Email,Openid=@Openid,IsCreateProject=@IsCreateProject,RoleName=@RoleName");
            strSql.Append(" where RowID=@RowID");
            // The key is the only parameter added for true. Returns true only when at least one
            // row matched, so a RowID that no longer exists gives false, not an exception.
            return SQLObbeVik.ExecuteSql(strSql.ToString(), parameters(model, true)) > 0;
        }

        /// <summary>
        /// 删除一条数据（逻辑删除）
        /// </summary>
        public bool Delete(int RowID)
        {
            SqlParameter[] p = { new SqlParameter("@RowID", SqlDbType.Int, 4) { Value = RowID } };
            // The row stays in the table with IsDel set to 1. Deleting the same RowID again still
            // matches and returns true.
            return SQLObbeVik.ExecuteSql("update T_WT_UserInfo set IsDel=1 where RowID=@RowID", p) > 0;
        }

        /// <summary>
        /// Parameter names and sizes must match the placeholders in both Add and Update, e.g.
        /// UserName is NVarChar(20). A null property is sent as DBNull, except IsDel and
        /// IsCreateProject, which fall back to false. The (object) cast lets ?? combine a property
        /// with DBNull or bool.
        /// </summary>
        private static SqlParameter[] parameters(ZrSystemManage.Model.T_WT_UserInfo model, bool withRowID)
        {
            var list = new System.Collections.Generic.List<SqlParameter>
            {
                new SqlParameter("@UserCode", SqlDbType.VarChar, 50) { Value = (object)model.UserCode ?? DBNull.Value },
                new SqlParameter("@UserName", SqlDbType.NVarChar, 20) { Value = (object)model.UserName ?? DBNull.Value },
                new SqlParameter("@PassWord", SqlDbType.VarChar, 100) { Value = (object)model.PassWord ?? DBNull.Value },
                new SqlParameter("@ContactTel", SqlDbType.VarChar, 20) { Value = (object)model.ContactTel ?? DBNull.Value },
                new SqlParameter("@NameSign", SqlDbType.Image) { Value = (object)model.NameSign ?? DBNull.Value },
                new SqlParameter("@Department", SqlDbType.NVarChar, 200) { Value = (object)model.Department ?? DBNull.Value },
                new SqlParameter("@Address", SqlDbType.NVarChar, 200) { Value = (object)model.Address ?? DBNull.Value },
                new SqlParameter("@CardID", SqlDbType.VarChar, 30) { Value = (object)model.CardID ?? DBNull.Value },
                new SqlParameter("@Status", SqlDbType.Int, 4) { Value = (object)model.Status ?? DBNull.Value },
                new SqlParameter("@IsDel", SqlDbType.Bit, 1) { Value = (object)model.IsDel ?? false },
                new SqlParameter("@FC", SqlDbType.VarChar, 100) { Value = (object)model.FC ?? DBNull.Value },
                new SqlParameter("@CreateTime", SqlDbType.DateTime) { Value = (object)model.CreateTime ?? DBNull.Value },
                new SqlParameter("@Email", SqlDbType.VarChar, 128) { Value = (object)model.Email ?? DBNull.Value },
                new SqlParameter("@Openid", SqlDbType.VarChar, 128) { Value = (object)model.Openid ?? DBNull.Value },
                new SqlParameter("@IsCreateProject", SqlDbType.Bit, 1) { Value = (object)model.IsCreateProject ?? false },
                new SqlParameter("@RoleName", SqlDbType.NVarChar, 20) { Value = (object)model.RoleName ?? DBNull.Value },
            };
            // Only Update asks for the key. Adding it for Add would pass a parameter its SQL never
            // uses.
            if (withRowID)
                list.Add(new SqlParameter("@RowID", SqlDbType.Int, 4) { Value = model.RowID });
            return list.ToArray();
        }
    }
}

/*
 * Data access for T_SYS_UserInfo: insert a row, update profile fields by UserID, soft-delete by
 * setting IsDel, and select rows with a caller-built filter. Insert, update and delete use
 * parameters. Optional reference fields are turned into DBNull so that a null model value is
 * stored as NULL. Every statement runs through SQLObbeVik. Add returns its raw result, while
 * Update and Delete turn it into true only when at least one row was affected.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using ZR.Runtime;

namespace ZrSystemManage.DAL
{
    /// <summary>
    /// 数据访问类:用户信息
    /// </summary>
    public class T_SYS_UserInfo
    {
        public T_SYS_UserInfo()
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ZrSystemManage.Model.T_SYS_UserInfo model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into T_SYS_UserInfo(");
            strSql.Append("UserCode,UserName,PassWord,JobNumber,ContactTel,Address,Department,CardID,NameSign,CreateTime,Status,IsDel,IsFilterZrCode,RoleGuid,FC)");
            strSql.Append(" values (");
            strSql.Append("@UserCode,@UserName,@PassWord,@JobNumber,@ContactTel,@Address,@Department,@CardID,@NameSign,@CreateTime,@Status,@IsDel,@IsFilterZrCode,@RoleGuid,@FC)");
            // The Value assignments below use these array indexes, so a parameter added or moved
            // here shifts every index after it.
            SqlParameter[] parameters = {
					new SqlParameter("@UserCode", SqlDbType.VarChar,30),
					new SqlParameter("@UserName", SqlDbType.NVarChar,30),
					new SqlParameter("@PassWord", SqlDbType.VarChar,100),
					new SqlParameter("@JobNumber", SqlDbType.VarChar,30),
					new SqlParameter("@ContactTel", SqlDbType.VarChar,50),
					new SqlParameter("@Address", SqlDbType.NVarChar,200),
					new SqlParameter("@Department", SqlDbType.NVarChar,100),
					new SqlParameter("@CardID", SqlDbType.VarChar,30),
					new SqlParameter("@NameSign", SqlDbType.Image),
					new SqlParameter("@CreateTime", SqlDbType.DateTime),
					new SqlParameter("@Status", SqlDbType.Int,4),
					new SqlParameter("@IsDel", SqlDbType.Bit,1),
					new SqlParameter("@IsFilterZrCode", SqlDbType.Bit,1),
					new SqlParameter("@RoleGuid", SqlDbType.Char,36),
					new SqlParameter("@FC", SqlDbType.VarChar,100)};
            // UserCode, UserName and PassWord are not turned into DBNull, so the model must supply
            // them.
            parameters[0].Value = model.UserCode;
            parameters[1].Value = model.UserName;
            parameters[2].Value = model.PassWord;
            parameters[3].Value = (object)model.JobNumber ?? DBNull.Value;
            parameters[4].Value = (object)model.ContactTel ?? DBNull.Value;
            parameters[5].Value = (object)model.Address ?? DBNull.Value;
            parameters[6].Value = (object)model.Department ?? DBNull.Value;
            parameters[7].Value = (object)model.CardID ?? DBNull.Value;
            parameters[8].Value = (object)model.NameSign ?? DBNull.Value;
            // CreateTime becomes NULL when the model has none. No default time is filled in here.
            parameters[9].Value = (object)model.CreateTime ?? DBNull.Value;
            parameters[10].Value = model.Status;
            parameters[11].Value = model.IsDel;
            parameters[12].Value = model.IsFilterZrCode;
            parameters[13].Value = (object)model.RoleGuid ?? DBNull.Value;
            // FC is assigned directly, so the model must carry it.
            parameters[14].Value = model.FC;

            return SQLObbeVik.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新一条数据（密码另由 UpdatePassword 修改）
        /// </summary>
        public bool Update(ZrSystemManage.Model.T_SYS_UserInfo model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update T_SYS_UserInfo set ");
            strSql.Append("UserName=@UserName,");
            strSql.Append("JobNumber=@JobNumber,");
            strSql.Append("ContactTel=@ContactTel,");
            strSql.Append("Address=@Address,");
            strSql.Append("Department=@Department,");
            strSql.Append("CardID=@CardID,");
            strSql.Append("NameSign=@NameSign,");
            strSql.Append("Status=@Status,");
            strSql.Append("IsFilterZrCode=@IsFilterZrCode,");
            strSql.Append("RoleGuid=@RoleGuid");
            strSql.Append(" where UserID=@UserID");
            // The indexes must match the assignments below, the same as in Add, with UserID last.
            SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.NVarChar,30),
					new SqlParameter("@JobNumber", SqlDbType.VarChar,30),
					new SqlParameter("@ContactTel", SqlDbType.VarChar,50),
					new SqlParameter("@Address", SqlDbType.NVarChar,200),
					new SqlParameter("@Department", SqlDbType.NVarChar,100),
					new SqlParameter("@CardID", SqlDbType.VarChar,30),
					new SqlParameter("@NameSign", SqlDbType.Image),
					new SqlParameter("@Status", SqlDbType.Int,4),
					new SqlParameter("@IsFilterZrCode", SqlDbType.Bit,1),
					new SqlParameter("@RoleGuid", SqlDbType.Char,36),
					new SqlParameter("@UserID", SqlDbType.Int,4)};
            parameters[0].Value = model.UserName;
            parameters[1].Value = (object)model.JobNumber ?? DBNull.Value;
            parameters[2].Value = (object)model.ContactTel ?? DBNull.Value;
            parameters[3].Value = (object)model.Address ?? DBNull.Value;
            parameters[4].Value = (object)model.Department ?? DBNull.Value;
            parameters[5].Value = (object)model.CardID ?? DBNull.Value;
            parameters[6].Value = (object)model.NameSign ?? DBNull.Value;
            parameters[7].Value = model.Status;
            parameters[8].Value = model.IsFilterZrCode;
            parameters[9].Value = (object)model.RoleGuid ?? DBNull.Value;
            parameters[10].Value = model.UserID;

            int rows = SQLObbeVik.ExecuteSql(strSql.ToString(), parameters);
            return rows > 0;
        }

        /// <summary>
        /// 删除一条数据（逻辑删除）
        /// </summary>
        public bool Delete(int UserID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@UserID", SqlDbType.Int,4)};
            parameters[0].Value = UserID;
            // The row remains in the table with IsDel set to 1. GetList does not skip such rows,
            // so callers who want only live users must add a condition such as IsDel=0.
            int rows = SQLObbeVik.ExecuteSql("update T_SYS_UserInfo set IsDel=1 where UserID=@UserID", parameters);
            return rows > 0;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM T_SYS_UserInfo ");
            // strWhere must not be null, because Trim is called on it. An empty or blank string
            // returns every row, and the text is appended as raw SQL, so any values in it must
            // already be quoted and escaped by the caller.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return SQLObbeVik.QueryTableWithArrayByte(strSql.ToString());
        }
    }
}

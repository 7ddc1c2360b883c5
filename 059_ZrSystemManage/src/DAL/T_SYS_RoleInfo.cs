/*
 * Reads and writes role rows in T_SYS_RoleInfo through SQLObbeVik. Add inserts a role and reads
 * back the new identity with GetSingle, and Update rewrites a role found by its RoleGuid. GetList
 * and GetRecordCount share the same optional filter string, appended verbatim after where.
 * Parameter arrays are filled by position, so their order must match the assignments that follow
 * them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using ZR.Runtime;
using ZrSystemManage.Model;

namespace ZrSystemManage.DAL
{
    /// <summary>
    /// 数据访问类:角色列表
    /// </summary>
    public class T_SYS_RoleInfo
    {
        public T_SYS_RoleInfo()
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ZrSystemManage.Model.T_SYS_RoleInfo model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into T_SYS_RoleInfo(");
            strSql.Append("RoleName,RoleMeo,IsDel,CreateTime,FC,RoleGuid)");
            strSql.Append(" values (");
            strSql.Append("@RoleName,@RoleMeo,@IsDel,@CreateTime,@FC,@RoleGuid)");
            // Appending select @@IDENTITY makes the batch end with the identity value generated by
            // the insert, which Add reads back as a scalar.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@RoleName", SqlDbType.VarChar,50),
					new SqlParameter("@RoleMeo", SqlDbType.VarChar,200),
					new SqlParameter("@IsDel", SqlDbType.Bit,1),
					new SqlParameter("@CreateTime", SqlDbType.DateTime),
                    new SqlParameter("@FC", SqlDbType.VarChar,100),
					new SqlParameter("@RoleGuid", SqlDbType.VarChar,100)};
            parameters[0].Value = model.RoleName;
            parameters[1].Value = model.RoleMeo;
            parameters[2].Value = model.IsDel;
            parameters[3].Value = model.CreateTime;
            parameters[4].Value = model.FC;
            parameters[5].Value = model.RoleGuid;

            // The object from GetSingle is converted with Convert.ToInt32, and a null result
            // becomes 0. For example, a generated id of 12 is returned as 12, while a return of 0
            // means no id came back.
            object obj = SQLObbeVik.GetSingle(strSql.ToString(), parameters);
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
        /// 更新一条数据
        /// </summary>
        public bool Update(ZrSystemManage.Model.T_SYS_RoleInfo model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update T_SYS_RoleInfo set ");
            strSql.Append("RoleName=@RoleName,");
            strSql.Append("RoleMeo=@RoleMeo,");
            strSql.Append("IsDel=@IsDel,");
            // CreateTime is overwritten with the model's value, so the caller must supply the
            // original time to keep it.
            strSql.Append("CreateTime=@CreateTime");
            // Rows are matched by RoleGuid, not by an integer key. FC is neither matched nor
            // changed, so a role keeps the company it was inserted with.
            strSql.Append(" where RoleGuid=@RoleGuid");
            SqlParameter[] parameters = {
					new SqlParameter("@RoleName", SqlDbType.VarChar,50),
					new SqlParameter("@RoleMeo", SqlDbType.VarChar,200),
					new SqlParameter("@IsDel", SqlDbType.Bit,1),
					new SqlParameter("@CreateTime", SqlDbType.DateTime),
					new SqlParameter("@RoleGuid", SqlDbType.VarChar)};
            parameters[0].Value = model.RoleName;
            parameters[1].Value = model.RoleMeo;
            parameters[2].Value = model.IsDel;
            parameters[3].Value = model.CreateTime;
            parameters[4].Value = model.RoleGuid;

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
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select RoleGuid,RoleCode,RoleName,RoleMeo,IsDel,CreateTime ");
            strSql.Append(" FROM T_SYS_RoleInfo ");
            // strWhere must not be null, since Trim is called on it. An empty or whitespace-only
            // string lists every role. Otherwise it becomes the where clause as written: "IsDel=0"
            // gives ... FROM T_SYS_RoleInfo where IsDel=0.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return SQLObbeVik.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得数据条数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM T_SYS_RoleInfo ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The same strWhere rules as GetList apply. A null scalar is reported as 0 rows.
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
    }
}

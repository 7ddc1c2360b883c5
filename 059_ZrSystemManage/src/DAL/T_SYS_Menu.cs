/*
 * Writes menu records into the T_SYS_Menu table through parameterized SQL. Add inserts a row from
 * a model object and returns its new identity, while Update rewrites the columns of the row
 * matched by both MenuID and FC. Both methods build the statement text in a StringBuilder, fill a
 * positional SqlParameter array from the model, and hand both to SQLObbeVik for execution. No
 * state is kept between calls, so the methods can be called in any order.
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
    /// 数据访问类:菜单列表
    /// </summary>
    public class T_SYS_Menu
    {
        /// <summary>
        /// Inserts one menu row and returns the identity value the database assigned to it; the
        /// model's MenuID and CreateTime are not read here.
        /// </summary>
        public int Add(ZrSystemManage.Model.T_SYS_Menu model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into T_SYS_Menu(");
            strSql.Append("MenuCode,MenuName,MenuImage,FrmName,FrmNameSapce,MenuParamter,DllName,ParentMenuCode,OrderId,Status,IsDel,MenuButton,CreateTime,FC)");
            strSql.Append(" values (");
            // CreateTime is set from the server clock by getdate(), so it is not taken from the
            // model on insert.
            strSql.Append("@MenuCode,@MenuName,@MenuImage,@FrmName,@FrmNameSapce,@MenuParamter,@DllName,@ParentMenuCode,@OrderId,@Status,@IsDel,@MenuButton,getdate(),@FC)");
            // Appending the select to the same batch makes the batch's single result the identity
            // just generated in this session, and that is the value GetSingle's result is
            // converted from.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@MenuCode", SqlDbType.VarChar,10),
					new SqlParameter("@MenuName", SqlDbType.VarChar,50),
					new SqlParameter("@MenuImage", SqlDbType.Image),
					new SqlParameter("@FrmName", SqlDbType.VarChar,50),
					new SqlParameter("@FrmNameSapce", SqlDbType.VarChar,100),
					new SqlParameter("@MenuParamter", SqlDbType.NVarChar,50),
					new SqlParameter("@DllName", SqlDbType.NVarChar,50),
					new SqlParameter("@ParentMenuCode", SqlDbType.VarChar,10),
					new SqlParameter("@OrderId", SqlDbType.Int,4),
					new SqlParameter("@Status", SqlDbType.Int,4),
					new SqlParameter("@IsDel", SqlDbType.Bit,1),
					new SqlParameter("@MenuButton", SqlDbType.NVarChar,500),
					new SqlParameter("@FC", SqlDbType.VarChar)};
            // Values are assigned by array index, so this order must match the parameter
            // declarations above; adding a parameter in the middle means shifting every later
            // index in both places.
            parameters[0].Value = model.MenuCode;
            parameters[1].Value = model.MenuName;
            parameters[2].Value = model.MenuImage;
            parameters[3].Value = model.FrmName;
            parameters[4].Value = model.FrmNameSapce;
            parameters[5].Value = model.MenuParamter;
            parameters[6].Value = model.DllName;
            parameters[7].Value = model.ParentMenuCode;
            parameters[8].Value = model.OrderId;
            parameters[9].Value = model.Status;
            parameters[10].Value = model.IsDel;
            parameters[11].Value = model.MenuButton;
            parameters[12].Value = model.FC;

            // Convert.ToInt32 turns the scalar into an int, so a returned decimal 42 from
            // @@IDENTITY becomes 42.
            return Convert.ToInt32(SQLObbeVik.GetSingle(strSql.ToString(), parameters));
        }

        /// <summary>
        /// Overwrites all listed columns, CreateTime included, on the row whose MenuID and FC both
        /// match the model, and reports whether any row changed.
        /// </summary>
        public bool Update(ZrSystemManage.Model.T_SYS_Menu model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update T_SYS_Menu set ");
            strSql.Append("MenuCode=@MenuCode,");
            strSql.Append("MenuName=@MenuName,");
            strSql.Append("MenuImage=@MenuImage,");
            strSql.Append("FrmName=@FrmName,");
            strSql.Append("FrmNameSapce=@FrmNameSapce,");
            strSql.Append("MenuParamter=@MenuParamter,");
            strSql.Append("DllName=@DllName,");
            strSql.Append("ParentMenuCode=@ParentMenuCode,");
            strSql.Append("OrderId=@OrderId,");
            strSql.Append("Status=@Status,");
            strSql.Append("IsDel=@IsDel,");
            strSql.Append("MenuButton=@MenuButton,");
            strSql.Append("CreateTime=@CreateTime");
            // Matching on FC as well as MenuID means a model with a correct MenuID but a different
            // FC updates nothing, and the method returns false.
            strSql.Append(" where MenuID=@MenuID AND FC=@FC");
            SqlParameter[] parameters = {
					new SqlParameter("@MenuCode", SqlDbType.VarChar,10),
					new SqlParameter("@MenuName", SqlDbType.VarChar,50),
					new SqlParameter("@MenuImage", SqlDbType.Image),
					new SqlParameter("@FrmName", SqlDbType.VarChar,50),
					new SqlParameter("@FrmNameSapce", SqlDbType.VarChar,100),
					new SqlParameter("@MenuParamter", SqlDbType.NVarChar,50),
					new SqlParameter("@DllName", SqlDbType.NVarChar,50),
					new SqlParameter("@ParentMenuCode", SqlDbType.VarChar,10),
					new SqlParameter("@OrderId", SqlDbType.Int,4),
					new SqlParameter("@Status", SqlDbType.Int,4),
					new SqlParameter("@IsDel", SqlDbType.Bit,1),
					new SqlParameter("@MenuButton", SqlDbType.NVarChar,500),
					new SqlParameter("@CreateTime", SqlDbType.DateTime),
					new SqlParameter("@MenuID", SqlDbType.Int,4),
					new SqlParameter("@FC", SqlDbType.VarChar)};
            parameters[0].Value = model.MenuCode;
            parameters[1].Value = model.MenuName;
            parameters[2].Value = model.MenuImage;
            parameters[3].Value = model.FrmName;
            parameters[4].Value = model.FrmNameSapce;
            parameters[5].Value = model.MenuParamter;
            parameters[6].Value = model.DllName;
            parameters[7].Value = model.ParentMenuCode;
            parameters[8].Value = model.OrderId;
            parameters[9].Value = model.Status;
            parameters[10].Value = model.IsDel;
            parameters[11].Value = model.MenuButton;
            // Unlike Add, the stored creation time is replaced here with the model's value, so the
            // model must carry the time that should remain saved.
            parameters[12].Value = model.CreateTime;
            parameters[13].Value = model.MenuID;
            parameters[14].Value = model.FC;
            // ExecuteSql's return is read as an affected-row count: any positive count gives true,
            // and zero gives false.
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
    }
}

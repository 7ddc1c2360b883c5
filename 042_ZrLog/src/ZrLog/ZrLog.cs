/*
 * Writes error and operation log rows to the database immediately, on the calling thread. LogError
 * binds every value as a SqlParameter. SaveOperateLog builds the same T_Log_Operate insert as
 * ZrLogFactory.GetSaveOperationLog, escaping through ZrLogFactory.EscapeSql, and then executes it.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text;
using System.Collections.Concurrent;
using static BRARITOR.Runtime;
using ZrApplicationMap;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Base.ZrLog;

namespace ZrLog
{
     public class ZrLog
    {
        /// <summary>
        /// The login IP comes from ApplicationData.LocalIP rather than from a parameter. DealStatus
        /// is always stored as 0.
        /// </summary>
        public void LogError(string LoginUserId, string LoginUserName,string ErrorType, string ErrorTitle, string ErrorMessage, string SoftVersion, string fc)
        {
            StringBuilder strSql = new StringBuilder(); 
            strSql.Append("insert into T_Log_ErrorLog(");
            strSql.Append("LoginUserId,LoginUserName,ErrorType,ErrorTitle,LoginIP,ErrorMessage,DealStatus,SoftVersion,FC)");
            strSql.Append(" values (");
            strSql.Append("@LoginUserId,@LoginUserName,@ErrorType,@ErrorTitle,@LoginIP,@ErrorMessage,@DealStatus,@SoftVersion,@FC)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@LoginUserId", SqlDbType.NVarChar,10),
					new SqlParameter("@LoginUserName", SqlDbType.NVarChar,10),
					new SqlParameter("@ErrorType", SqlDbType.VarChar,50),
					new SqlParameter("@ErrorTitle", SqlDbType.VarChar,500),
					new SqlParameter("@LoginIP", SqlDbType.VarChar,50),
					new SqlParameter("@ErrorMessage", SqlDbType.Text),
					new SqlParameter("@DealStatus", SqlDbType.TinyInt,1),
					new SqlParameter("@SoftVersion", SqlDbType.VarChar,50),
                    new SqlParameter("@FC", SqlDbType.VarChar)
                                         };
            
            parameters[0].Value = LoginUserId;
            parameters[1].Value = LoginUserName;
            parameters[2].Value = ErrorType;
            parameters[3].Value = ErrorTitle;
            parameters[4].Value = ApplicationData.LocalIP;
            parameters[5].Value = ErrorMessage;
            // Every new error row starts with DealStatus 0.
            parameters[6].Value = 0;
            parameters[7].Value = SoftVersion;
            parameters[8].Value = fc;

            SQLObbeVik.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 保存日志
        /// </summary>
        public void SaveOperateLog(string LoginUserId, string LoginUserName, string OperationType, string OperationContent, string toFC)
        {
            // Content is cut to 500 characters. A null OperationContent throws here.
            if (OperationContent.Length > 500)
                OperationContent = OperationContent.Substring(0, 500);

            // The IP used here is LocalIPName, not LocalIP as in LogError. An empty or null toFC
            // falls back to FC1.
            string sqlInsert = $"insert into T_Log_Operate(LoginUserId,LoginUserName,LoginIP,OperationType,OperationContent,FC) values ('{ZrLogFactory.EscapeSql(LoginUserId)}','{ZrLogFactory.EscapeSql(LoginUserName)}','{ZrLogFactory.EscapeSql(ApplicationData.LocalIPName)}','{ZrLogFactory.EscapeSql(OperationType)}','{ZrLogFactory.EscapeSql(OperationContent)}','{ZrLogFactory.EscapeSql(string.IsNullOrEmpty(toFC) ? ApplicationData.FC1 : toFC)}')";

            SQLObbeVik.ExecuteSql(sqlInsert);
        }
    }
}

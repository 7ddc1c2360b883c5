/*
 * Reads the lock-report reminders waiting for one user and marks a reminder as ignored. The user
 * code and FC given to the constructor scope every query. GetDataTable lists rows with Status=0,
 * and Ignore sets Status=2 with an operation log entry, so an ignored row leaves the list on the
 * next read.
 */
namespace FenmeFen.LockReport
{
    using System.Collections.Generic;
    using System.Data;
    using BRARITOR.Base.CommonFunctions;
    using ZR.Runtime;
    using ZrLog4Net;
    using BRARITOR.SystemExtendFunction;

    public class BllLockReport
    {
        private readonly string _userCode;
        private readonly string _fc;

        public BllLockReport(string userCode,string fc)
        {
            _userCode = userCode;
            _fc = fc;
        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public DataTable GetDataTable()
        {

            // The column aliases become grid headers; ZRCode keeps its name so the form can read
            // it from the hidden cells.
            string sql = string.Format("SELECT a.ZRCode,CASE WHEN ISNULL(b.CustomName, '')='' THEN Name ELSE CustomName END 检测项目,a.TrustID 委托编号,a.ModifyPerson 修改人员,a.ModifyReason 修改原因,a.CreateDateTime 修改时间 FROM T_CK_LockReport a LEFT JOIN T_BASE_JCTreeForUser b ON a.FC=b.FC AND a.ZRCode=b.ZRCode AND a.IsDel=b.IsDel" +
                 " WHERE a.RemindUserCode='{0}' AND a.Status=0 AND a.FC='{1}' AND a.IsDel=0", EscapeSql(_userCode), EscapeSql(_fc));

            return SQLObbeVik.QueryTableWithArrayByte(sql);
        }

        public string Ignore(string trustID, string zrCode
            , string userName, string machineInfo)
        {
            var sqlList = new List<string>();

            // Matches every non-deleted row for the trust ID, project code and FC, not only the
            // rows reminding this user.
            sqlList.Add(string.Format("UPDATE T_CK_LockReport SET Status=2,ProcessDateTime=getdate(),LastModifyUser='{0}',LastModifyDateTime=getdate(),LastModifyMachineInfo='{1}' WHERE TrustID='{2}' AND ZRCode='{3}' AND FC='{4}' AND IsDel=0",
                                        EscapeSql(userName), EscapeSql(machineInfo), EscapeSql(trustID), EscapeSql(zrCode), EscapeSql(_fc)));

            // The log statement is added to the same statement list, so both statements are sent
            // in one ExecuteSqlTran call.
            sqlList.Add(ZrLog.ZrLogFactory.GetSaveOperationLog(ZrLog.LogTypeEnum.报告锁定, $"忽略处理，委托编号{trustID}，ZRCode:{zrCode}", _fc));

            // Returns null on success. On failure it writes the exception and the statements to
            // the file log, then returns the exception message.
            try
            {
                SQLObbeVik.ExecuteSqlTran(sqlList);
                return null;
            }
            catch (System.Exception ex)
            {
                ZrLog4Net.File.WriteException(ex);
                ZrLog4Net.File.WriteLines(sqlList);
                return ex.Message;
            }
        }
            
    }
}

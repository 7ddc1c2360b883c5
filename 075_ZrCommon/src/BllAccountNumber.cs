/*
 * Builds SQL text for the T_SYS_AccountNumber table and runs it through SQLObbeVik: a filtered
 * list query, a single-row lookup by RowID, an existence check, a soft delete and an
 * insert-or-update save. String values placed between quotes in the SQL built here go through
 * EscapeSql first. The list query and the existence check are scoped by FC and IsDel=0, so rows
 * flagged as deleted drop out of both. Delete and save each put the change and an operation-log
 * statement from ZrLogFactory in one list and send it to a single ExecuteSqlTran call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrLog;

namespace ZrCommon
{
    /// <summary>
    /// 帐套号业务逻辑类
    /// </summary>
    public class BllAccountNumber
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling each single quote keeps a value such as a'b as one literal 'a''b'; null
            // passes through as null, which string.Format writes as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取帐套号DataTable
        /// </summary>
        /// <returns></returns>
        public DataTable GetANDataTable(string abs, string state, string fc)
        {
            string sql = @"SELECT RowID,AccountNumber 帐套号,Abstract 摘要,State 状态,Remark 备注 FROM T_SYS_AccountNumber" +
                string.Format(@" WHERE FC='{0}' AND IsDel=0", EscapeSql(fc));
            // Only when abs passes IsNotBlank is a filter added, and it matches the text anywhere
            // inside Abstract.
            if (abs.IsNotBlank())
                sql += string.Format(@" AND Abstract LIKE '%{0}%'", EscapeSql(abs));
            if (state.IsNotBlank())
            {
                // Only the two display labels map to a State value; any other non-blank state adds
                // no filter, so rows of both states are returned.
                if (state == "启用")
                    sql += " AND State='1'";
                else if (state == "禁用")
                    sql += " AND State='0'";
            }
            sql += " ORDER BY AccountNumber";
            return SQLObbeVik.QueryTableWithArrayByte(sql);
        }

        /// <summary>
        /// 获取帐套号DataTable
        /// </summary>
        /// <returns></returns>
        public DataTable GetANOne(int id)
        {
            // id is an int, so it is formatted straight into the WHERE clause; TOP 1 yields at
            // most one row, and unlike the list query this lookup does not filter on IsDel.
            string sql = @"SELECT TOP 1 * FROM T_SYS_AccountNumber" +
                string.Format(@" WHERE RowID={0}", id);
            return SQLObbeVik.QueryTableWithArrayByte(sql);
        }

        /// <summary>
        /// 指定的帐套号是否存在
        /// </summary>
        /// <param name="an">帐套号</param>
        /// <returns>是否存在</returns>
        public bool ExistsAN(string an, string fc)
        {
            // The row counts only if it is undeleted and matches both FC and AccountNumber; the
            // two conditions go to DataExists as separate entries.
            return SQLObbeVik.DataExists("T_SYS_AccountNumber", new string[] { @"IsDel=0",
                string.Format(@"FC='{0}' AND AccountNumber='{1}'", EscapeSql(fc), EscapeSql(an)) });
        }

        /// <summary>
        /// 删除帐套号
        /// </summary>
        /// <param name="rowid">RowID</param>
        /// <returns>是否删除</returns>
        public bool DeleteAN(int rowid, string abs, string fc)
        {
            List<string> sqls = new List<string>();

            // Deletion is soft: the row stays, and IsDel=1 hides it from GetANDataTable and
            // ExistsAN, with the current user and machine stamped on it.
            sqls.Add(string.Format(@"UPDATE T_SYS_AccountNumber SET IsDel=1,LastModifyDateTime=getdate(),LastModifyUser='{0}',LastModifyMachineInfo='{1}' WHERE RowID={2}",
                       EscapeSql(ApplicationData.CurrentUserName), EscapeSql(ApplicationData.MachineInfo), rowid));
            sqls.Add(string.Format(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.帐套, string.Format("删除帐套号：{0}, RowID：{1}", EscapeSql(abs), rowid), fc)));

            // True when the count returned by ExecuteSqlTran for the update plus the log entry is
            // above zero.
            return SQLObbeVik.ExecuteSqlTran(sqls) > 0;
        }

        /// <summary>
        /// 保存帐套号
        /// </summary>
        /// <param name="an">帐套号</param>
        /// <param name="abs">描述</param>
        /// <param name="remark">备注</param>
        /// <param name="state">状态</param>
        /// <returns>成功则返回null；失败，则返回异常信息</returns>
        public string SaveAN(int rowid, string an, string abs, string remark, bool state, string fc)
        {
            List<string> sqls = new List<string>();
            // A rowid of zero or below means a new row; FormAccountNumberEdit passes 0 for a new
            // entry.
            if (rowid <= 0)
            {
                // state.ToInt() is stored in State, which GetANDataTable's '1' and '0' filters
                // read back as enabled and disabled.
                sqls.Add(string.Format(@"INSERT INTO T_SYS_AccountNumber(FC,AccountNumber,Abstract,Remark,State)" +
                    @"VALUES('{0}','{1}','{2}','{3}','{4}')", EscapeSql(fc), EscapeSql(an), EscapeSql(abs), EscapeSql(remark), state.ToInt()));
                sqls.Add(string.Format(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.帐套, string.Format("新增帐套号：{0}", EscapeSql(abs)), fc)));
            }
            else
            {
                // The update leaves AccountNumber and FC unchanged, so an existing number can't be
                // renamed here; the edit form also makes that box read-only.
                sqls.Add(@"UPDATE T_SYS_AccountNumber SET" +
                    string.Format(@" Abstract='{0}',Remark='{1}',State='{2}' WHERE RowID={3}", EscapeSql(abs), EscapeSql(remark), state.ToInt(), rowid));
                sqls.Add(string.Format(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.帐套, string.Format("修改帐套号：{0}, RowID：{1}", EscapeSql(abs), rowid), fc)));
            }

            try
            {
                // Any exception from the transaction becomes the return text, so callers test for
                // null to detect success instead of catching.
                SQLObbeVik.ExecuteSqlTran(sqls);
                return null;
            }
            catch (System.Exception ex)
            {
                return ex.Message;
            }
        }
    }
}

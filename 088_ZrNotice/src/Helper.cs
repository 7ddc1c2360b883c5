/*
 * Inserts one notice row through a parameterised INSERT. The sender's code, name and machine come
 * from ApplicationData, and each call gets a new GUID as its ID. Only the execution step sits
 * inside try/catch, so a failed insert is logged and comes back as false instead of throwing.
 */
using System;
using System.Data.SqlClient;
using ZrApplicationMap;

namespace ZrNotice
{
    /// <summary>
    /// 系统消息：写入消息表 T_SYS_Notice（由 TalriDex 的升级脚本 V20180831、V20200629 建立）。
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// 增加一条系统消息，发送人为当前用户、当前机器。写入失败只记日志，不抛出异常，
        /// 因为调用处多在异常处理中。
        /// </summary>
        /// <param name="fc">FC</param>
        /// <param name="isError">true：异常消息；false：一般消息</param>
        /// <param name="body">消息内容</param>
        /// <param name="title">标题，为空时按消息类别取“系统异常”或“系统消息”</param>
        /// <param name="toUserCode">接收人编号，为空时不指定接收人</param>
        /// <param name="toUserName">接收人姓名</param>
        /// <returns>写入成功返回true</returns>
        public static bool Add(string fc, bool isError, string body, string title = null, string toUserCode = null, string toUserName = null)
        {
            // 内容列为 nvarchar(1000)
            if (body != null && body.Length > 1000)
                body = body.Substring(0, 1000);
            string sql = "INSERT INTO T_SYS_Notice (FC,ID,FromUserCode,FromUserName,ToUserCode,ToUserName,Title,Body,FromMachine) " +
                         "VALUES (@FC,@ID,@FromUserCode,@FromUserName,@ToUserCode,@ToUserName,@Title,@Body,@FromMachine)";
            // A null optional argument becomes an empty string rather than DBNull, so every column
            // gets a value. A null or empty title falls back to 系统异常 or 系统消息 depending on isError.
            // If MachineInfo is null, the machine name is used for FromMachine.
            SqlParameter[] parameters =
            {
                new SqlParameter("@FC", fc ?? ""),
                new SqlParameter("@ID", Guid.NewGuid().ToString()),
                new SqlParameter("@FromUserCode", ApplicationData.CurrentUserCode ?? ""),
                new SqlParameter("@FromUserName", ApplicationData.CurrentUserName ?? ""),
                new SqlParameter("@ToUserCode", toUserCode ?? ""),
                new SqlParameter("@ToUserName", toUserName ?? ""),
                new SqlParameter("@Title", string.IsNullOrEmpty(title) ? (isError ? "系统异常" : "系统消息") : title),
                new SqlParameter("@Body", body ?? ""),
                new SqlParameter("@FromMachine", ApplicationData.MachineInfo ?? Environment.MachineName)
            };
            try
            {
                // Success means at least one row was affected. An insert that affects 0 rows also
                // returns false, even though no exception occurred.
                return BRARITOR.Runtime.SQLObbeVik.ExecuteSql(sql, parameters) > 0;
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteException("ZrNotice.Helper.Add", ex);
                return false;
            }
        }
    }
}

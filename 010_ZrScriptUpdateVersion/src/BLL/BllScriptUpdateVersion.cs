/*
 * Data access for T_CM_ScriptUpdateVersion. GetPage only describes a paged list query, GetDetail
 * reads one script, and the two updates set flags by ScriptID. The existence check and the notice
 * list share noticeWhere, so the count and the list always agree on which rows still need a
 * reminder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using BRARITOR.Model.Create.ZrDb.ZrScriptUpdateVersion;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;
using ZrApplicationMap;
using ZrDbComponent;

namespace ZrScriptUpdateVersion.BLL
{
    /// <summary>
    /// 运维平台脚本更新通知：台账分页、确认更新、不再提醒、待提醒的通知
    /// </summary>
    public class BllScriptUpdateVersion
    {
        /// <summary>
        /// 还要提醒的通知：没有停止提醒、没有确认、还没有更新
        /// </summary>
        private const string noticeWhere = @"(IsStopNotice = 0 or IsStopNotice IS NULL) and (IsConfirmed = 0 or IsConfirmed IS NULL)
            and (IsUpdate = 0 or IsUpdate IS NULL)";

        /// <summary>
        /// 台账分页查询；where 为不带 where 关键字的条件，可为空
        /// </summary>
        public PageInfo GetPage(string where)
        {
            // Only a query description is built here; nothing runs against the database.
            PageInfo pageInfo = new PageInfo();
            pageInfo.TableName = "T_CM_ScriptUpdateVersion";
            pageInfo.SelectFields = @"RowID,ScriptID 脚本编号,ScriptName 脚本名称,UpdateType 更新类型,IsUpdate 是否更新,UpdateTime 更新日期,
                IsConfirmed 是否确认,ConfirmedUser 确认人,ConfirmedTime 确认日期,IsStopNotice 不再通知,CreateDateTime 创建日期";
            pageInfo.JoinSelectOrderByFields = " order by RowID desc";
            // Blank or whitespace-only input gives no filter; anything else is prefixed with
            // "where " and used as given.
            pageInfo.Where = string.IsNullOrWhiteSpace(where) ? "" : "where " + where;
            return pageInfo;
        }

        /// <summary>
        /// 一个脚本的全部信息（列名为中文说明），没有时为空表
        /// </summary>
        public DataTable GetDetail(string scriptID)
        {
            // Single quotes are doubled before embedding; a null scriptID throws at Replace.
            string sql = string.Format(@"select ScriptID 脚本编号,ScriptName 脚本名称,UpdateType 更新类型,IsUpdate 是否更新,UpdateTime 更新时间,
                IsConfirmed 是否确认,ConfirmedUser 确认人,ConfirmedTime 确认时间,IsStopNotice 不再通知,CreateDateTime 创建时间,ScriptRemark 脚本内容
                from T_CM_ScriptUpdateVersion where ScriptID='{0}'", scriptID.Replace("'", "''"));
            return SQLObbeVik.QueryTable(sql);
        }

        /// <summary>
        /// 不再提醒
        /// </summary>
        public bool UpdateStopNotice(string scriptID)
        {
            // True when at least one row changed; an unknown ID gives false, and every row sharing
            // the ID is updated.
            return SQLObbeVik.ExecuteSql("update T_CM_ScriptUpdateVersion set IsStopNotice=1 where ScriptID=@ScriptID",
                new[] { new SqlParameter("@ScriptID", scriptID) }) > 0;
        }

        /// <summary>
        /// 确认更新：记下确认人和确认时间
        /// </summary>
        public bool UpdateIsConfirmed(string scriptID)
        {
            // A null user name is stored as empty; the time comes from the database server's
            // getdate().
            return SQLObbeVik.ExecuteSql("update T_CM_ScriptUpdateVersion set IsConfirmed=1,ConfirmedUser=@ConfirmedUser,ConfirmedTime=getdate() where ScriptID=@ScriptID",
                new[] { new SqlParameter("@ConfirmedUser", ApplicationData.CurrentUserName ?? ""), new SqlParameter("@ScriptID", scriptID) }) > 0;
        }

        /// <summary>
        /// 是否有待提醒的通知
        /// </summary>
        public bool ExistNoticeInfo()
        {
            // Only whether any row matches matters; any count above 0 gives true.
            return SQLObbeVik.GetSingle("select count(1) from T_CM_ScriptUpdateVersion where " + noticeWhere).ObjectToInt() > 0;
        }

        /// <summary>
        /// 待提醒的通知，新的在前
        /// </summary>
        public List<T_CM_ScriptUpdateVersion> GetNoticeList()
        {
            // RowID breaks ties between equal creation times. In SQL Server NULL times sort
            // lowest, so they come last here.
            DataTable dt = SQLObbeVik.QueryTable("select ScriptID,ScriptName,ScriptRemark,UpdateType,CreateDateTime from T_CM_ScriptUpdateVersion where "
                + noticeWhere + " order by CreateDateTime desc,RowID desc");
            List<T_CM_ScriptUpdateVersion> list = new List<T_CM_ScriptUpdateVersion>();
            // A null table gives an empty list, so callers can loop without checking.
            if (dt == null) return list;
            foreach (DataRow row in dt.Rows)
            {
                list.Add(new T_CM_ScriptUpdateVersion
                {
                    ScriptID = row["ScriptID"].ObjectToString(),
                    ScriptName = row["ScriptName"].ObjectToString(),
                    ScriptRemark = row["ScriptRemark"].ObjectToString(),
                    UpdateType = row["UpdateType"].ObjectToInt(),
                    CreateDateTime = row["CreateDateTime"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(row["CreateDateTime"])
                });
            }
            return list;
        }
    }
}

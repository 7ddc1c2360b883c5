/*
 * Data access for butt companies (T_CHR_ButtCompany) and for binding projects in T_SYS_Project to
 * them. Every statement is built as SQL text, and every value placed between quotes goes through
 * EscapeSql first. Records are scoped by FC and soft-deleted through IsDel, so reads and the
 * duplicate check skip rows with IsDel=1. The list form gets its paging setup from
 * GetButtCompanyPage and loads single rows with GetModelByRowID; SaveBindProject writes both
 * binding directions and a log entry in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;

namespace ZrProjectManage
{
    /// <summary>
    /// 对接单位
    /// </summary>
    class BllButtCompany
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside its quoted SQL literal, for
            // example O'Neil becomes O''Neil. Null stays null, and string.Format then writes it as
            // an empty string, giving ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string SaveData(T_CHR_ButtCompany model)
        {
            // Returns null on success or the exception message on failure, so callers must treat a
            // non-null result as the error text.
            string sql = null;
            // A blank RowID means a new record: the database assigns the key with NEWID() and the
            // creation time with getdate().
            if (model.RowID.IsBlank())
            {
                sql = string.Format("INSERT INTO T_CHR_ButtCompany(" +
                    "RowID,CompanyName,ContactPerson,ContactPhone,Email,ContactAddr,Remarks,FC,CreateUser,CreateDateTime)" +
                   "VALUES(NEWID(),'{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}',getdate())",
                    EscapeSql(model.CompanyName), EscapeSql(model.ContactPerson), EscapeSql(model.ContactPhone), EscapeSql(model.Email), EscapeSql(model.ContactAddr), EscapeSql(model.Remarks),
                    EscapeSql(model.FC), EscapeSql(model.CreateUser));
            }
            else
            {
                // The placeholders are not in order: {6} is RowID and {7} is FC in the WHERE
                // clause, and {8} is the current user written to LastModifyUser. The update only
                // matches a row that has both the same RowID and the same FC.
                sql = string.Format("UPDATE T_CHR_ButtCompany SET " +
                    "CompanyName='{0}',ContactPerson='{1}',ContactPhone='{2}',Email='{3}',ContactAddr='{4}',Remarks='{5}'," +
                    "LastModifyDateTime=getdate(),LastModifyUser='{8}' " +
                    "WHERE RowID='{6}' AND FC='{7}'",
                    EscapeSql(model.CompanyName), EscapeSql(model.ContactPerson), EscapeSql(model.ContactPhone), EscapeSql(model.Email), EscapeSql(model.ContactAddr), EscapeSql(model.Remarks),
                    EscapeSql(model.RowID), EscapeSql(model.FC), EscapeSql(ZrApplicationMap.ApplicationData.CurrentUserName));
            }
            try
            {
                SQLObbeVik.ExecuteSql(sql);
                return null;
            }
            catch (Exception e)
            {
                // Both the exception and the exact SQL text are logged so the failing statement
                // can be reproduced.
                ZrLog4Net.File.WriteLine(e.ToString());
                ZrLog4Net.File.WriteLine(sql);
                return e.Message;
            }
        }

        /// <summary>
        /// 数据是否存在
        /// </summary>
        /// <param name="rowid"></param>
        /// <param name="companyName"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool Exists(string rowid, string companyName,string fc)
        {
            // When rowid is given, as during an edit, that row is excluded so a record is not
            // counted as a duplicate of itself.
            string where = "IsDel=0";
            if (rowid.IsNotBlank())
                where += string.Format(" AND RowID<>'{0}'", EscapeSql(rowid));
            // Three separate conditions go to DataExists: the same CompanyName, the same FC, and
            // the not-deleted/not-self clause.
            return SQLObbeVik.DataExists("T_CHR_ButtCompany",
                string.Format("CompanyName='{0}'", EscapeSql(companyName)),
                string.Format("FC='{0}'", EscapeSql(fc)),where);

        }
        /// <summary>
        /// 查询分页数据
        /// </summary>
        /// <param name="fc"></param>
        /// <param name="buttCompany"></param>
        /// <param name="person"></param>
        /// <param name="tel"></param>
        /// <returns></returns>
        public ZrDbComponent.PageInfo GetButtCompanyPage(string fc, string buttCompany, string person, string tel)
        {
            // Item1, Item2 and Item3 of the returned tuple fill the table name, the header texts
            // and the select list of the page below.
            var ss = lorvoVo.lorvoVoBase.GetTableFieldsForPage<T_CHR_ButtCompany>("");
            ZrDbComponent.PageInfo pageInfo = new ZrDbComponent.PageInfo();
            pageInfo.OrderByFields = " ORDER BY  RowID DESC ";
            pageInfo.SelectFields = ss.Item3;
            pageInfo.SelectFieldsForHeadText = ss.Item2;
            pageInfo.TableName = ss.Item1;
            // Where must begin with the WHERE keyword, and each filter is appended with AND. For
            // example, buttCompany "建" adds " AND CompanyName like '%建%'", which is a substring
            // match, and blank filters add nothing.
            pageInfo.Where = " WHERE IsDel=0 AND FC='" + EscapeSql(fc) + "'";
            if (buttCompany.IsNotBlank())
            {
                pageInfo.Where += string.Format(" AND CompanyName like '%{0}%'", EscapeSql(buttCompany));
            }
            if (person.IsNotBlank())
            {
                pageInfo.Where += string.Format(" AND ContactPerson like '%{0}%'", EscapeSql(person));
            }
            if (tel.IsNotBlank())
            {
                pageInfo.Where += string.Format(" AND ContactPhone like '%{0}%'", EscapeSql(tel));
            }
            return pageInfo;
        }
        
        /// <summary>
        /// 查询对象
        /// </summary>
        /// <param name="rowID"></param>
        /// <returns></returns>
        public DataRow GetModelByRowID(string rowID)
        {
            // Returns null when RowID is unknown or soft-deleted, and otherwise the first matching
            // row.
            DataTable dt = SQLObbeVik.QueryTable(
                   string.Format("SELECT * FROM T_CHR_ButtCompany WHERE IsDel=0 AND RowID='{0}'", EscapeSql(rowID)));
            if (dt.Rows.Count == 0)
                return null;
            return dt.Rows[0];
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="rowID"></param>
        /// <returns></returns>
        public bool DeleteByRowID(string rowID)
        {
            // A soft delete that marks IsDel and records who deleted the row and when. It returns
            // true only when ExecuteSql reports exactly one row.
            return SQLObbeVik.ExecuteSql(
                string.Format("UPDATE T_CHR_ButtCompany SET IsDel=1,DeleteDateTime=getdate(),DeleteUser='{0}' WHERE RowID='{1}'",
                EscapeSql(ZrApplicationMap.ApplicationData.CurrentUserName), EscapeSql(rowID))) == 1;
        }

        /// <summary>
        /// 查询已绑定的工程
        /// </summary>
        /// <param name="buttCompanyId"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public DataTable QueryAlreadyBindProject(string buttCompanyId, string fc)
        {
            // The Chinese aliases become the column names of the returned table.
            // ChildProjectCount=0 limits the result to projects with no child projects.
            string sql = "SELECT ProjectGuid,ButtCompanyName 对接单位,Area 区域,ProjectCode 工程代码,ProjectName 工程名称,EntrustOrg 委托单位,ConstructOrg 施工单位," +
                "委托人,DetectionType 工程类型 FROM T_SYS_Project " +
                   string.Format(" WHERE ButtCompanyId='{0}' AND FC='{1}' AND IsDel=0 AND ChildProjectCount=0",
                   EscapeSql(buttCompanyId), EscapeSql(fc))
                   + " ORDER BY ProjectName";
            return SQLObbeVik.QueryTableWithArrayByte(sql);
        }

        /// <summary>
        /// 查询工程
        /// </summary>
        /// <param name="buttCompanyId"></param>
        /// <param name="fc"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable QueryProject(string buttCompanyId, string fc, string @where)
        {
            // The where text is inserted as given, so the caller must include the WHERE keyword.
            // ORDER BY uses the alias 工程名称, and row_number numbers rows in project-name order.
            string sql = "SELECT ProjectGuid,ButtCompanyName 对接单位,Area 区域,ProjectCode 工程代码,ProjectName 工程名称,EntrustOrg 委托单位,ConstructOrg 施工单位," +
                "委托人,Row_Number() OVER (ORDER BY ProjectName) row_number FROM T_SYS_Project "
                   + where + " ORDER BY 工程名称";
             return SQLObbeVik.QueryTableWithArrayByte(sql);
        }

        /// <summary>
        /// 保存绑定工程
        /// </summary>
        /// <param name="buttCompanyId"></param>
        /// <param name="buttCompanyName"></param>
        /// <param name="fc"></param>
        /// <param name="projectGuidsAppend"></param>
        /// <param name="projectGuidsRemove"></param>
        /// <returns></returns>
        public bool SaveBindProject(string buttCompanyId,string buttCompanyName,string fc, IList<string> projectGuidsAppend,IList<string> projectGuidsRemove)
        {
            // Statements are queued first and run together afterwards, so either all bindings
            // change or none do.
            List<string> sqls = new List<string>();
            foreach(var projectGuid in projectGuidsAppend)
            {
                sqls.Add(string.Format("UPDATE T_SYS_Project SET ButtCompanyId='{0}',ButtCompanyName='{1}' WHERE ProjectGuid='{2}' AND FC='{3}' AND IsDel=0",
                    EscapeSql(buttCompanyId), EscapeSql(buttCompanyName), EscapeSql(projectGuid), EscapeSql(fc)));
            }
            // Removals are queued after additions. A GUID present in both lists therefore ends up
            // unbound, with its ButtCompanyId and ButtCompanyName set to empty strings.
            foreach (var projectGuid in projectGuidsRemove)
            {
                sqls.Add(string.Format("UPDATE T_SYS_Project SET ButtCompanyId='',ButtCompanyName='' WHERE ProjectGuid='{0}' AND FC='{1}' AND IsDel=0",
                    EscapeSql(projectGuid), EscapeSql(fc)));
            }
            // The operation-log statement goes last in the same batch, so it is written only if
            // the binding updates commit.
            sqls.Add(ZrLog.ZrLogFactory.GetSaveOperationLog(ZrLog.LogTypeEnum.Project, string.Format("对接单位:{0}的绑定工程", buttCompanyName), fc));
            return SQLObbeVik.ExecuteSqlTran(sqls) > 0;
        }
    }
}

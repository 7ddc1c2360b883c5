/*
 * Builds and runs SQL for projects, contracts, supervision and safety organizations, and data
 * submitted from the web side. Almost every query is limited to one account set by the FC code and
 * skips rows marked IsDel=1. Text values are embedded through EscapeSql and column names through
 * QuoteIdentifier, and all database access goes through SQLObbeVik. The paged methods only fill a
 * PageInfo with table, select list, header text, WHERE and ORDER BY pieces, so executing the query
 * is left to the caller. Multi-statement changes are collected into a list and run by
 * ExecuteSqlTran, which returns null on success or the exception message on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using ZrDbComponent;
using lorvoVo;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;

namespace ZrProjectManage
{
    /// <summary>
    /// Holds no fields, so every call builds its SQL from scratch and one instance can serve any
    /// number of calls.
    /// </summary>
    class BllProject
    {
        /// <summary>
        /// Doubles every single quote so the value stays inside a '...' literal, e.g. O'Neil
        /// becomes O''Neil. Null stays null, and string.Format then renders it as an empty string,
        /// giving a comparison such as FC=''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Brackets a column name and doubles any closing bracket so the name cannot end the
        /// identifier early, e.g. a]b becomes [a]]b]. Null becomes [].
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// 获取所有已委托的工程
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllProject(string fc)
        {
            // Item1 is used as the table name and Item2 as the column list of the SELECT.
            var info = lorvoVoBase.GetTableFields<T_SYS_Project>();

            string sql = string.Format("SELECT {0} FROM {1} WHERE IsDel=0 AND FC='{2}'", info.Item2, info.Item1, EscapeSql(fc));
            return SQLObbeVik.QueryTable(sql);
        }
        /// <summary>
        /// 获取所有已委托的工程--返回分页数据
        /// </summary>
        /// <returns></returns>
        public PageInfo GetAllProjectPage(string DetectionType,string ProjectName,string ProjectCode,string IsPackage,string TrustPerson,string IsDiscount,string fc)
        {
            // An empty alias yields unqualified columns. Item3 becomes the select list and Item2
            // the header-text list.
            var info = lorvoVoBase.GetTableFieldsForPage<T_SYS_Project>("");
            PageInfo page = new PageInfo();
            page.OnePageCount = 50;
            page.OrderByFields = " ORDER BY  RowID DESC ";
            page.SelectFields = info.Item3;
            page.SelectFieldsForHeadText = info.Item2;
            page.TableName = info.Item1;
            // Base filter: not soft-deleted, current account set, and ChildProjectCount equal to
            // zero. Each optional filter below is appended with AND, and null or empty inputs add
            // nothing.
            page.Where = " WHERE IsDel=0 AND FC='" + EscapeSql(fc) + "' AND ChildProjectCount=0";
            if (!string.IsNullOrEmpty(DetectionType))
            {
                page.Where += string.Format(" and DetectionType='{0}'", EscapeSql(DetectionType));
            }
            if (!string.IsNullOrEmpty(ProjectName))
            {
                // LIKE '%x%' is a contains match. Any % or _ typed by the user still acts as a
                // LIKE wildcard, because EscapeSql only touches quotes.
                page.Where += string.Format(" and ProjectName like '%{0}%'", EscapeSql(ProjectName));
            }
            if (!string.IsNullOrEmpty(ProjectCode))
            {
                page.Where += string.Format(" and ProjectCode like '%{0}%'", EscapeSql(ProjectCode));
            }
            if (!string.IsNullOrEmpty(TrustPerson))
            {
                page.Where += string.Format(" and 委托人 like '%{0}%'", EscapeSql(TrustPerson));
            }
            // The flag is three-way: 是 filters on 1, 否 filters on 0, and any other value,
            // including empty, leaves IsPackage unfiltered. IsDiscount below follows the same
            // rule.
            if (IsPackage == "是")
            {
                page.Where += string.Format(" and IsPackage=1 ");
            }
            else if (IsPackage == "否")
            {
                page.Where += string.Format(" and IsPackage=0 ");
            }
            if (IsDiscount == "是")
            {
                page.Where += string.Format(" and IsDiscount=1 ");
            }
            else if (IsDiscount == "否")
            {
                page.Where += string.Format(" and IsDiscount=0 ");
            }

            return page;
        }
        /// <summary>
        /// 获取所有已委托的工程--返回分页数据--表——T_SYS_Project别名a
        /// </summary>
        /// <returns></returns>
        public PageInfo GetAllProjectPage2(string IsPackage, string IsDiscount, string fc,string where)
        {  
            // Alias a qualifies every column, so the extra WHERE text passed in must also refer to
            // this table as a.
            var info = lorvoVoBase.GetTableFieldsForPage<T_SYS_Project>("a");
            PageInfo page = new PageInfo();
            // Two orderings are kept, one alias-qualified and one unqualified, both by RowID
            // descending.
            page.JoinSelectOrderByFields = " ORDER BY a.RowID DESC";
            page.OrderByFields = " ORDER BY RowID DESC ";
            page.SelectFields = info.Item3;
            page.SelectFieldsForHeadText = info.Item2;
            page.TableName = info.Item1;
            // The where argument is placed verbatim right after ChildProjectCount=0. It must
            // therefore start with its own leading " AND ..." and already be complete SQL, since
            // it is not escaped here.
            page.Where = string.Format(" WHERE a.IsDel=0 AND a.FC='{0}' AND a.ChildProjectCount=0{1}", EscapeSql(fc), where);

            if (IsPackage == "是")
                page.Where += string.Format(" AND a.IsPackage=1 ");
            else if (IsPackage == "否")
                page.Where += string.Format(" AND a.IsPackage=0 ");
            if (IsDiscount == "是")
                page.Where += string.Format(" AND a.IsDiscount=1 ");
            else if (IsDiscount == "否")
                page.Where += string.Format(" AND a.IsDiscount=0 ");

            return page;
        }
        /// <summary>
        /// 获取所有已委托的工程--返回分页数据（带对接单位、确认状态）
        /// </summary>
        /// <returns></returns>
        public PageInfo GetAllProjectPage3(string DetectionType, string ProjectName, string ProjectCode, string IsPackage, string TrustPerson, string IsDiscount, string fc,string ConfirmStatus, string area, string companyName)
        {
            var info = lorvoVoBase.GetTableFieldsForPage<T_SYS_Project>("a");
            PageInfo page = new PageInfo();
            page.OnePageCount = 50;
            page.JoinSelectOrderByFields = " ORDER BY a.RowID";
            page.OrderByFields = " ORDER BY RowID DESC ";
            // CompanyName from the joined company table is added to the select list and shown
            // under the header 对接单位.
            page.SelectFields = info.Item3+",CompanyName";
            page.SelectFieldsForHeadText = info.Item2+",CompanyName 对接单位";
            // A LEFT JOIN keeps projects with no matching company. Because the join also requires
            // equal IsDel and FC, a deleted company or one from another account set yields a null
            // CompanyName.
            page.TableName = info.Item1 + " LEFT JOIN T_CHR_ButtCompany b ON a.ButtCompanyId=b.RowID AND a.IsDel=b.IsDel AND a.FC=b.FC";
            page.Where = " WHERE a.IsDel=0 AND a.FC='" + EscapeSql(fc) + "' AND a.ChildProjectCount=0";
            if (!string.IsNullOrEmpty(DetectionType))
                page.Where += string.Format(" and a.DetectionType='{0}'", EscapeSql(DetectionType));

            if (!string.IsNullOrEmpty(ProjectName))
            {
                page.Where += string.Format(" and a.ProjectName like '%{0}%'", EscapeSql(ProjectName));
            }
            if (!string.IsNullOrEmpty(ProjectCode))
            {
                page.Where += string.Format(" and a.ProjectCode like '%{0}%'", EscapeSql(ProjectCode));
            }
            if (BRARITOR.SystemExtendFunction.Extend.IsNotBlank(area))
            {
                page.Where += string.Format(" and a.Area like '%{0}%'", EscapeSql(area));
            }
            // 未确认 also matches NULL, so projects whose status was never set count as unconfirmed.
            // 已确认 matches exactly, and any other value adds no status filter.
            if (ConfirmStatus == "未确认")
            {
                page.Where += string.Format(" and (a.ConfirmStatus = '未确认' or a.ConfirmStatus is null)", ConfirmStatus);
            }
            else if (ConfirmStatus == "已确认")
            {
                page.Where += string.Format(" and a.ConfirmStatus = '已确认' ", ConfirmStatus);
            }
            if (!string.IsNullOrEmpty(TrustPerson))
            {
                page.Where += string.Format(" and a.委托人 like '%{0}%'", EscapeSql(TrustPerson));
            }
            if (IsPackage == "是")
            {
                page.Where += string.Format(" and a.IsPackage=1 ");
            }
            else if (IsPackage == "否")
            {
                page.Where += string.Format(" and a.IsPackage=0 ");
            }
            if (IsDiscount == "是")
            {
                page.Where += string.Format(" and a.IsDiscount=1 ");
            }
            else if (IsDiscount == "否")
            {
                page.Where += string.Format(" and a.IsDiscount=0 ");
            }
            if (BRARITOR.SystemExtendFunction.Extend.IsNotBlank(companyName))
            {
                // This filters on the joined column, so once a company name is given, projects
                // without a matched company drop out, because NULL never satisfies LIKE.
                page.Where += string.Format(" and b.CompanyName like '%{0}%'", EscapeSql(companyName));
            }

            return page;
        }
        /// <summary>
        /// 获取所有已委托的工程--用于导出
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllProjectForExport(string DetectionType, string ProjectName, string ProjectCode, string IsPackage, string TrustPerson, string IsDiscount, string fc)
        {
            var info = lorvoVoBase.GetTableFieldsForPage<T_SYS_Project>("");
            // Applies the same filters as GetAllProjectPage but runs the query directly. Item2 is
            // used as the column list, and the rows come back ordered by RowID descending.
            string sql = "SELECT " + info.Item2 + " FROM " + info.Item1 + " WHERE IsDel=0 AND FC='" + EscapeSql(fc) + "' AND ChildProjectCount=0" ?? "";
            if (!string.IsNullOrEmpty(DetectionType))
            {
                sql += string.Format(" and DetectionType='{0}'", EscapeSql(DetectionType));
            }
            if (!string.IsNullOrEmpty(ProjectName))
            {
                sql += string.Format(" and ProjectName like '%{0}%'", EscapeSql(ProjectName));
            }
            if (!string.IsNullOrEmpty(ProjectCode))
            {
                sql += string.Format(" and ProjectCode like '%{0}%'", EscapeSql(ProjectCode));
            }

            if (!string.IsNullOrEmpty(TrustPerson))
            {
                sql += string.Format(" and 委托人 like '%{0}%'", EscapeSql(TrustPerson));
            }
            if (IsPackage == "是")
            {
                sql += string.Format(" and IsPackage=1 ");
            }
            else if (IsPackage == "否")
            {
                sql += string.Format(" and IsPackage=0 ");
            }
            if (IsDiscount == "是")
            {
                sql += string.Format(" and IsDiscount=1 ");
            }
            else if (IsDiscount == "否")
            {
                sql += string.Format(" and IsDiscount=0 ");
            }
            sql += " ORDER BY  RowID DESC";
            return SQLObbeVik.QueryTableWithArrayByte(sql);
        }
        /// <summary>
        /// 根据RowID获取已委托工程
        /// </summary>
        /// <returns></returns>
        public DataRow GetProjectModelByCode(string rowID)
        {
            // Looks up the row by RowID alone, with no FC condition, and returns the first
            // matching row or null when none is found.
            string sql = string.Format("SELECT * FROM T_SYS_Project WHERE IsDel=0 AND RowID='{0}'", EscapeSql(rowID));

            DataTable data = SQLObbeVik.QueryTable(sql);
            return data.Rows.Count == 0 ? null : data.Rows[0];
        }

        /// <summary>
        /// 删除已委托工程
        /// </summary>
        /// <returns></returns>
        public bool DeleteProjectByCode(string rowID)
        {
            // This is a soft delete that only sets IsDel=1. The result is true only when exactly
            // one row changed, so zero or several affected rows both return false, even though a
            // multi-row update has already been applied.
            string sql = string.Format("UPDATE T_SYS_Project SET IsDel=1  WHERE RowID='{0}'", EscapeSql(rowID));
            return SQLObbeVik.ExecuteSql(sql) == 1;
        }


        /// <summary>
        /// 获取所有合同
        /// </summary>
        /// <returns></returns>
        public PageInfo GetAllContractPage(string detectionType,string projectName,string districtName,string safeName,string fc)
        {
            var info = lorvoVoBase.GetTableFieldsForPage<T_SYS_Contract>("a");
            PageInfo page = new PageInfo();
            page.OnePageCount = 50;
            // Contracts are ordered by compactID ascending.
            page.OrderByFields = " ORDER BY compactID";
            page.SelectFields = info.Item3 + ",b.DistrictName,c.SafetyName";
            page.SelectFieldsForHeadText = info.Item2 + ",DistrictName 监督站,SafetyName 安全站";
            // Two derived tables read T_CXL_DirectSafety for the same FC. ClassifyType 0 supplies
            // DistrictName (监督站) and 1 supplies SafetyName (安全站), each grouped by DSCode and Name.
            // A code that has two different names within one type makes the contract appear once
            // per name.
            page.TableName = info.Item1 + string.Format(" LEFT JOIN (SELECT DSCode,Name DistrictName FROM T_CXL_DirectSafety WHERE IsDel=0 AND ClassifyType=0 AND FC='{0}' GROUP BY DSCode,Name) as b ON a.DistrictCode = b.DSCode",EscapeSql(fc))
                + string.Format(" LEFT JOIN (SELECT DSCode,Name SafetyName FROM T_CXL_DirectSafety WHERE IsDel=0 AND ClassifyType=1 AND FC='{0}' GROUP BY DSCode,Name) as c ON a.SafetyCode = c.DSCode",EscapeSql(fc));
            // Detection type is matched exactly and project name as a contains match. An empty
            // input contributes an empty string, so no extra condition is added.
            page.Where = string.Format(" WHERE a.IsDel=0 AND a.FC='{0}'{1}{2}", EscapeSql(fc), string.IsNullOrEmpty(detectionType) ? "" : string.Format(" AND a.DetectionType='{0}'",EscapeSql(detectionType)), string.IsNullOrEmpty(projectName) ? "" : string.Format(" AND a.ProjectName LIKE '%{0}%'",EscapeSql(projectName)));
            if (BRARITOR.SystemExtendFunction.Extend.IsNotBlank(districtName))
                page.Where += string.Format(" AND b.DistrictName LIKE '%{0}%'", EscapeSql(districtName));
            if (BRARITOR.SystemExtendFunction.Extend.IsNotBlank(safeName))
                page.Where += string.Format(" AND c.SafetyName LIKE '%{0}%'", EscapeSql(safeName));

            return page;
        }

        /// <summary>
        /// 根据合同编号获取合同
        /// </summary>
        /// <returns></returns>
        public DataRow GetContractModelByCode(string compactID,string fc)
        {
            string sql = string.Format("SELECT * FROM T_SYS_Contract WHERE IsDel=0 AND CompactID='{0}' AND FC='{1}'", EscapeSql(compactID), EscapeSql(fc));

            DataTable data = SQLObbeVik.QueryTable(sql);
            return data.Rows.Count == 0 ? null : data.Rows[0];
        }

        /// <summary>
        /// 删除合同
        /// </summary>
        /// <returns></returns>
        public bool DeleteContractByCode(string compactID, string fc)
        {
            string sql = string.Format("UPDATE T_SYS_Contract SET IsDel=1  WHERE CompactID='{0}' AND FC='{1}'", EscapeSql(compactID), EscapeSql(fc));
            // Returns true when any row changed, which differs from the exactly-one rule in
            // DeleteProjectByCode.
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }

        public bool IsExistsContractID(string compactID, string fc)
        {
            // A result of null or of a value whose text is empty counts as not existing.
            object value = SQLObbeVik.GetSingle(string.Format("SELECT RowID FROM T_SYS_Contract  WHERE IsDel=0 AND CompactID='{0}' AND FC='{1}'", EscapeSql(compactID),EscapeSql(fc)));
            return value != null && value.ToString() != "";
        }

        /// <summary>
        /// 获取所有安全管理机构
        /// </summary>
        /// <returns></returns>
        public PageInfo GetAllDirectSafetyPage(string key,string fc)
        {
            var info = lorvoVoBase.GetTableFieldsForPage<T_CXL_DirectSafety>("");
            PageInfo page = new PageInfo();
            page.OnePageCount = 50;
            page.OrderByFields = " ORDER BY DSCode";
            page.SelectFields = info.Item3;
            page.SelectFieldsForHeadText = info.Item2;
            page.TableName = info.Item1;
            // The key is a contains match on Name, and an empty key lists every active
            // organization of the account set.
            page.Where = string.Format(" WHERE IsDel=0 AND FC='{0}'{1}", EscapeSql(fc), string.IsNullOrEmpty(key) ? "" : string.Format(" AND Name LIKE '%{0}%'",EscapeSql(key)));

            return page;
        }

        /// <summary>
        /// 根据代码获取安全管理机构
        /// </summary>
        /// <returns></returns>
        public DataRow GetDirectSafetyModelByCode(string code, string fc)
        {
            string sql = string.Format("SELECT * FROM T_CXL_DirectSafety WHERE IsDel=0 AND DSCode='{0}' AND FC='{1}'", EscapeSql(code),EscapeSql(fc));

            DataTable data = SQLObbeVik.QueryTable(sql);
            return data.Rows.Count == 0 ? null : data.Rows[0];
        }

        /// <summary>
        /// 删除安全管理机构
        /// </summary>
        /// <returns></returns>
        public bool DeleteDirectSafetyByCode(string code, string classifyType,string fc)
        {
            // classifyType is compared as a quoted literal. Success requires exactly one updated
            // row, so a code/type pair that matches several rows returns false.
            string sql = string.Format("UPDATE T_CXL_DirectSafety SET IsDel=1  WHERE DSCode='{0}' AND ClassifyType='{1}' AND FC='{2}'", EscapeSql(code), EscapeSql(classifyType),EscapeSql(fc));
            return SQLObbeVik.ExecuteSql(sql) == 1;
        }


        public Tuple<string[], string[]> GetDistrict(string fc)
        {
            // Each item is built as DSCode-Name, e.g. code A1 with name North gives A1-North. Rows
            // are sorted by DSCode, so both arrays keep code order.
            DataTable data = SQLObbeVik.QueryTableWithArrayByte(@"SELECT ClassifyType,DSCode+'-'+Name item FROM T_CXL_DirectSafety WHERE IsDel=0 AND FC='" + EscapeSql(fc) + "' ORDER BY DSCode,ClassifyType,item");

            // Rows with ClassifyType 0 form the first array and rows with 1 form the second; other
            // values appear in neither. Field<int> throws if ClassifyType is NULL.
            string[] arr1 = data.AsEnumerable().Where(d => d.Field<int>("ClassifyType") == 0).Select(d => d.Field<string>("item")).ToArray();

            string[] arr2 = data.AsEnumerable().Where(d => d.Field<int>("ClassifyType") == 1).Select(d => d.Field<string>("item")).ToArray();

            return new Tuple<string[], string[]>(arr1, arr2);
        }


        /// <summary>
        /// 更新工程的key字段
        /// </summary>
        /// <returns></returns>
        public bool UpdateProjectKey(string fieldName,string projectKey, string projectGuid, string fc)
        {
            // The column name is bracket-quoted and the value escaped. Every active row with the
            // given ProjectGuid and FC is updated, and the result is true if at least one row
            // changed.
            string sql = string.Format("update T_SYS_Project set {0}='{1}' where isdel=0 and ProjectGuid='{2}' AND FC='{3}'", QuoteIdentifier(fieldName), EscapeSql(projectKey), EscapeSql(projectGuid), EscapeSql(fc));

            return SQLObbeVik.ExecuteSql(sql) > 0;
        }


        /// <summary>
        /// 是否已经写了委托单
        /// </summary>
        /// <param name="projectGuid"></param>
        /// <returns></returns>
        public bool IsAlreadyTrust(string projectGuid,string fc)
        {
            // SELECT TOP 1 1 yields 1 when any active common-info row exists for the project, so
            // any other result, including no row at all, gives false.
            string sql = string.Format("SELECT TOP 1 1 FROM T_CK_CheckCommonInfo where ProjectGuid='{0}' AND FC='{1}' AND IsDel=0", EscapeSql(projectGuid), EscapeSql(fc));
            return SQLObbeVik.GetSingle(sql).ObjectToString() == "1";
        }

        /// <summary>
        /// 确保合同编号   唯一
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public bool IsExistsContractCode(string projectGuid,string fc,string code)
        {
            // Checks that a contract code is unique within the account set. When projectGuid is
            // given, that project is excluded, so saving an existing project does not clash with
            // its own code.
            string sql = string.Format("SELECT TOP 1 1 FROM T_SYS_Project where ContractCode='{0}' AND FC='{1}' AND IsDel=0", EscapeSql(code),EscapeSql(fc));
            if (BRARITOR.SystemExtendFunction.Extend.IsNotBlank(projectGuid))
                sql += string.Format(" AND ProjectGuid!='{0}'", EscapeSql(projectGuid));
            return SQLObbeVik.GetSingle(sql).ObjectToString() == "1";
        }

        public string GetCompanyNameByID(string rowID,string fc)
        {
            string sql = string.Format("SELECT CompanyName FROM T_CHR_ButtCompany WHERE RowID='{0}' AND IsDel=0 AND FC='{1}'", EscapeSql(rowID), EscapeSql(fc));
            return SQLObbeVik.GetSingle(sql).ObjectToString();
        }


        /// <summary>
        /// 退回委托方在web端填写的数据
        /// </summary>
        /// <param name="projectGuid">web端工程唯一标识</param>
        /// <param name="webTrustRowID">web端委托单唯一标识</param>
        /// <param name="reason">退回原因</param>
        /// <param name="fc">账套代码</param>
        /// <returns>返回null表示成功,否则返回失败的原因</returns>
        public string BackWebProject(string projectGuid, string webTrustRowID, string reason, string fc)
        {
            // Four statements run in one transaction, so either all of them apply or none do. The
            // web project gets status 2, the reason and the current user. A log entry is written,
            // still-pending common-info rows are rejected with the same reason, and a second log
            // entry is written.
            List<string> list = new List<string>();
            list.Add(string.Format("UPDATE T_Web_Project SET ProjectStatus=2,FaiReason='{0}',LastModifyDateTime=getdate(),LastModifyUser='{1}' WHERE ProjectGuid='{2}' AND FC='{3}' AND IsDel=0", EscapeSql(reason), EscapeSql(ZrApplicationMap.ApplicationData.CurrentUserName), EscapeSql(projectGuid), EscapeSql(fc)));
            list.Add(ZrLog.ZrLogFactory.GetSaveOperationLog(ZrLog.LogTypeEnum.维护日志, "退回委托方填写的工程："+projectGuid,fc));

            // Only rows still in 未受理 are changed, so rows that were already handled keep their
            // state.
            list.Add(string.Format("UPDATE T_CUS_CheckCommonInfo SET AcceptStateReason='{0}',AcceptState='未通过' WHERE ProjectGuid='{1}' AND FC='{2}' AND AcceptState='未受理' AND IsDel=0", EscapeSql(reason), EscapeSql(projectGuid), EscapeSql(fc)));
            list.Add(ZrLog.ZrLogFactory.GetSaveOperationLog(ZrLog.LogTypeEnum.维护日志, "退回委托方填写的委托单,ProjectGuid:" + projectGuid, fc));

            try
            {
                SQLObbeVik.ExecuteSqlTran(list);
                return null;
            }
            catch (Exception ex)
            {
                // On failure the message and every statement of the batch are written to the log
                // file. The message is returned as the result, while null means success.
                ZrLog4Net.File.WriteLine(ex.Message);
                ZrLog4Net.File.WriteLines(list);
                return ex.Message;
            }
        }

        /// <summary>
        /// 将服务器上的web数据取出来（已删除的数据忽略，不到有效的数据忽略）
        /// </summary>
        /// <returns></returns>
        public Tuple<T_SYS_Project, BRARITOR.Model.T_Web_Project> GetWeb_Project(string projectGuid, string fc)
        {
            // Reads the active web project for the given GUID and account set, and returns null
            // when no row is found.
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(string.Format("SELECT * FROM T_Web_Project WHERE ProjectGuid='{0}' AND FC='{1}' AND IsDel=0",EscapeSql(projectGuid),EscapeSql(fc)));
            if (dt.NotHasRows())
                return null;
            // Both objects are mapped from the same first row, so the caller receives the row as a
            // project and as a web project. Any further rows are ignored.
            T_SYS_Project project = new BRARITOR.Base.CommonFunctions.DTOAutoMapper<T_SYS_Project>().FillModel(dt.Rows[0]);
            BRARITOR.Model.T_Web_Project webProject = new BRARITOR.Base.CommonFunctions.DTOAutoMapper<BRARITOR.Model.T_Web_Project>().FillModel(dt.Rows[0]);

            return new Tuple<T_SYS_Project, BRARITOR.Model.T_Web_Project>(project, webProject);
        }

        /// <summary>
        /// 批量编辑确认状态
        /// </summary>
        /// <param name="rowids"></param>
        /// <param name="status"></param>
        public string BatchModifyConfirmStatus(IList<int> rowids, string status, string user,bool isConfirm)
        {
            List<string> list = new List<string>();
            // Builds one UPDATE per RowID. ConfirmTime becomes getdate() when confirming and NULL
            // otherwise, and the integer id is placed in the SQL unquoted.
            string sqlFormat = "UPDATE T_SYS_Project SET ConfirmStatus='{0}',ConfirmingPerson='{1}',ConfirmTime={2} WHERE RowID={3}";
            foreach (var rowid in rowids)
            {
                list.Add(string.Format(sqlFormat, EscapeSql(status), EscapeSql(user), isConfirm ? "getdate()" : "NULL", rowid));
            }

            try
            {
                // All updates share one transaction, so a failure in any of them leaves every row
                // unchanged and returns the error message.
                SQLObbeVik.ExecuteSqlTran(list);
                return null;
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteException(ex);
                return ex.Message;
            }
        }

        public string BatchModifyIsReportIssuance(IList<int> rowids, BRARITOR.Model.ReportIssuanceEnum reportIssuance)
        {
            List<string> list = new List<string>();
            string sqlFormat = "UPDATE T_SYS_Project SET IsReportIssuance={0} WHERE RowID={1}";
            foreach (var rowid in rowids)
            {
                // The enum is stored as its integer value, e.g. a member with value 1 writes
                // IsReportIssuance=1.
                list.Add(string.Format(sqlFormat, (int)reportIssuance, rowid));
            }

            try
            {
                SQLObbeVik.ExecuteSqlTran(list);
                return null;
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteException(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Each non-blank argument adds one condition string and a blank name or organization adds
        /// none, so the check covers fewer columns. A given projectGuid excludes that project
        /// itself.
        /// </summary>
        public bool ExistsProjectNameAndEntrustOrg(string projectName, string entrustOrg, string fc, string projectGuid)
        {
            List<string> list = new List<string>();
            list.Add("IsDel=0");
            list.Add(string.Format("FC='{0}'", EscapeSql(fc)));
            if (BRARITOR.SystemExtendFunction.Extend.IsNotBlank(projectName))
                list.Add(string.Format("ProjectName='{0}'", EscapeSql(projectName)));
            if (BRARITOR.SystemExtendFunction.Extend.IsNotBlank(entrustOrg))
                list.Add(string.Format("EntrustOrg='{0}'", EscapeSql(entrustOrg)));
            if (BRARITOR.SystemExtendFunction.Extend.IsNotBlank(projectGuid))
                list.Add(string.Format("ProjectGuid<>'{0}'", EscapeSql(projectGuid)));
            return SQLObbeVik.DataExists("T_SYS_Project", list.ToArray());
        }
    }
}

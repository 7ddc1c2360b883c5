/*
 * Builds and runs the SQL behind sample review: listing reports on remote sites, listing samples
 * waiting at a review step, and moving a sample forward or back in its check flow. Remote sites
 * come from GetAllSite, and the caller stores them in ListSiteInfo before GetReportList is used.
 * Each site's connection is tested and its configured account verified, then the helper is cached
 * by site name. GetNeedShowSample loads its column and ordering settings once per instance and
 * picks one of four query shapes by the user's role and task-allotment mode. PassSample and
 * BackSample take the next or previous step from the check-flow factory and write person and date
 * columns suffixed with the flow.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Linq;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.DB;
using ZR.Runtime;
using ZrLog4Net;
using ZrApplicationMap;
using FenmeFenUserConfig;
using BRARITOR.Model;
using BRARITOR.Model.Query;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using Newtonsoft.Json;
using BRARITOR.Base.CommonFunctions;

namespace ZrAudit
{
    public class BllAudit
    {
        /// <summary>
        /// Searched by exact name in instanceDbHelper; it must be assigned before any remote
        /// lookup, because LINQ's Where throws on a null source.
        /// </summary>
        public List<SiteInfo> ListSiteInfo;
        /// <summary>
        /// Holds only helpers that passed both the connection test and the account check, so a
        /// cache hit skips both checks.
        /// </summary>
        private Dictionary<string, AbstractDBHelper> dictTeledataDBHelper;
        /// <summary>
        /// Loaded on the first GetNeedShowSample call together with hideColumns and orderBy, and
        /// kept for later calls even when their step or fc differ.
        /// </summary>
        private List<ColumnHeader_Multi> columnHeader_Multis;
        /// <summary>
        /// Header texts (HT) of the columns whose H flag is 1, handed back with the table so the
        /// caller can hide them.
        /// </summary>
        private String[] hideColumns;
        /// <summary>
        /// Only element 0 is used; it is appended after the WHERE clause of every sample query.
        /// </summary>
        private String[] orderBy;

        /// <summary>
        /// Only the cache is created here; ListSiteInfo stays null until set.
        /// </summary>
        public BllAudit()
        {
            dictTeledataDBHelper = new Dictionary<string, AbstractDBHelper>();
        }

        /// <summary>
        /// Returns either an error message with a null table, or a null message with at most 100
        /// report rows from the named site. The `where` text is appended straight after the fixed
        /// conditions, which end with a space, so it should start with a connector such as AND.
        /// </summary>
        public Tuple<string,DataTable> GetReportList(string siteName,string where = null)
        {
            // Item1 is non-empty only on failure, and in that case Item2 is null.
            var ret = instanceDbHelper(siteName);
            if (!string.IsNullOrEmpty(ret.Item1))return new Tuple<string, DataTable>(ret.Item1,null);

            StringBuilder sb = new StringBuilder();

            // LEN(ISNULL(...,''))=0 treats a null and an empty CustomName alike, so either falls
            // back to Name; the aliases become the DataTable column names.
            sb.Append("SELECT TOP 100 a.RowID,CASE WHEN LEN(ISNULL(b.CustomName,''))=0 THEN b.Name ELSE b.CustomName END 样品名称");
            sb.Append(",a.ReportId 报告编号,c.TrustDate 委托日期,c.ProjectName 工程名称,c.TrustDepartmentName 委托单位");
            sb.Append(" FROM T_RP_TrustReportData a ");
            sb.Append(" LEFT JOIN T_BASE_JCTreeForUser b ON a.ZrCode=b.ZRCode AND a.FC=b.FC");
            // Because the WHERE clause requires b.IsDel=0 and c.IsDel=0, a report with no matching
            // row in either joined table is not returned.
            sb.Append(" LEFT JOIN T_CK_CheckCommonInfo c ON a.ZrCode=c.ZRCode AND a.FC=c.FC AND a.TrustId=c.TrustID AND a.ReportId=c.ReportID");
            sb.Append(" WHERE a.IsDel=0AND b.IsDel=0 AND c.IsDel=0 AND a.ReportType='报告' ");          

            if (!string.IsNullOrEmpty(where)) sb.Append(where);

            DataTable dtb = ret.Item2.QueryTableWithArrayByte(sb.ToString());

            return new Tuple<string, DataTable>(null,dtb);
        }

        /// <summary>
        /// Returns a cached helper when one exists. Otherwise it finds the site, builds a WebApi
        /// helper on its URL, tests the connection, and checks that the configured account is
        /// undeleted, has Status=1 and matches the password hash. Every failure returns a message
        /// with a null helper and caches nothing, so the next call tries again.
        /// </summary>
        private Tuple<string, AbstractDBHelper> instanceDbHelper(string siteName)
        {
            
            if (dictTeledataDBHelper.ContainsKey(siteName)) return new Tuple<string, AbstractDBHelper>(null, dictTeledataDBHelper[siteName]);
            var t = ListSiteInfo.Where(i => i.Name == siteName).FirstOrDefault();

            if (t == null)
            {
                // An unknown site name is logged, and the same text is returned as the error.
                File.WriteLine(siteName + ",站点连接未知。");
                return new Tuple<string, AbstractDBHelper>(siteName + ",站点连接未知。", null); 
            }

            var db = AbstractDBHelper.Instance(DBConnClassify.WebApi, t.WebApiUrl);
            // An empty result means the connection works; any text is treated as the error and
            // returned unchanged.
            var connecctInfo = db.TestConnect();
            if (!string.IsNullOrEmpty(connecctInfo))
            {
                // The logged configuration includes name, URL, user code and classify but leaves
                // out PWD.
                File.WriteLine(string.Format("{0},站点服务连接失败，错误信息：{1}，配置信息：{2}", siteName, connecctInfo, JsonConvert.SerializeObject(new { t.Name, t.WebApiUrl, t.UserCode, t.UrlClassify })));
                return new Tuple<string, AbstractDBHelper>(connecctInfo, null) ;
            }
            else
            {
                // The stored password is decrypted, and the hash is taken over UserCode followed
                // by the plain password: user "u1" with password "p" hashes "u1p".
                var passWord = DES.Decrypt(t.PWD);
                var passWordHash = Hash.GetSHA256HashFromString(t.UserCode + passWord);
                var sql = string.Format("SELECT 1 FROM T_SYS_UserInfo WHERE IsDel=0 AND Status=1 AND UserCode='{0}' AND Password='{1}'", SqlText(t.UserCode), SqlText(passWordHash));
                // Only the text "1", meaning a matching row was found, counts as a valid account.
                var p1 = db.GetSingle(sql).ObjectToString();
                if (p1!="1") return new Tuple<string, AbstractDBHelper>(string.Format("配置的账号:{0},与密码不匹配，或者账号已被停用。", t.UserCode), null);

                // Cached only after both checks pass.
                dictTeledataDBHelper.Add(siteName, db);
            }
            return new Tuple<string, AbstractDBHelper>(null, db);
        }


        /// <summary>
        /// Reads the active, undeleted site settings for fc from the local database, sorted by
        /// name. When there are none it returns null rather than an empty list.
        /// </summary>
        public List<SiteInfo> GetAllSite(string fc)
        {
            var dtb = SQLObbeVik.QueryTable("SELECT name,WebApiURL,UserCode,UserPassword,UrlClassify FROM T_RP_TrustReportData_OtherDB_Config WHERE IsDel=0 AND Status=1 AND FC='" + SqlText(fc) + "' ORDER BY name");
            if (dtb == null || dtb.Rows.Count == 0) return null;
            List<SiteInfo> list = new List<SiteInfo>();
            foreach (DataRow dr in dtb.Rows)
            {
                // dr["Name"] finds the selected `name` column because DataTable column lookup
                // ignores case when there is no exact match. UserPassword stays encrypted in PWD
                // until instanceDbHelper decrypts it, and UrlClassify is cast from int to the
                // enum.
                list.Add(new SiteInfo()
                {
                    Name = dr["Name"].ToString(),
                    WebApiUrl = dr["WebApiURL"].ToString(),
                    UserCode = dr["UserCode"].ToString(),
                    PWD = dr["UserPassword"].ToString(),
                    UrlClassify=(bratalinEnum.UrlClassifyEnum) dr["UrlClassify"].ObjectToInt()
                });
            }
            return list;
        }

        /// <summary>
        /// Returns the samples waiting at `step` for fc within listZRCode, together with
        /// hideColumns. For a null or empty code list it shows a message and returns null. The
        /// `where` text is appended after the base conditions, so it should begin with AND.
        /// </summary>
        public Tuple<DataTable, string[]> GetNeedShowSample(List<string> listZRCode, string step, string fc, StringBuilder where)
        {
            if (listZRCode == null || listZRCode.Count == 0){
                MsgShow.MsgInfo(string.Format("没有项目权限或者在 [{0}] 阶段没有需要处理的项目。", step), "系统消息");
                return null;
            }              

            if (this.columnHeader_Multis == null)
            {
                // Columns come from the custom query settings for "ALL" and fc, and
                // SetColumnsAudit then adjusts them for the step of this first call.
                this.columnHeader_Multis = BllFenmeFenUserConfig.GetOtherQueryColumns("ALL", CustomQueryClassifyEnum.样品审核.ToString(), fc);
                BllFenmeFenUserConfig.SetColumnsAudit(this.columnHeader_Multis, step);
                hideColumns = columnHeader_Multis.Where(x => x.H == 1).Select(x => x.HT).ToArray();
                orderBy = FenmeFenUserConfig.Helper.GetCustomQueryWhereOrderBy(CustomQueryClassifyEnum.样品审核.ToString(), fc, true);
            }

            //设置列名
            Action<StringBuilder> setColumns = (sql) => {

                // A CN that starts with CASE (leading spaces ignored) is copied as-is and must
                // carry its own alias. Any other entry becomes table.column AS header, or column
                // AS header when TN is blank: TN "T", CN "SampleID", HT "Id" gives "T.SampleID AS
                // Id,".
                foreach (var x in columnHeader_Multis)
                {
                    if (x.CN.TrimStart().StartsWith("CASE"))
                    {
                        sql.Append(x.CN).Append(",");
                    }
                    else{
                        sql.AppendFormat("{0}{1}{2} AS {3},",x.TN,x.TN.IsBlank()?"":".",x.CN,x.HT);
                    }
                }

                // Drops the comma left after the last column.
                sql.RemoveLast(1);
            };

            //基本语句
            Action<StringBuilder> setBaseJoinWhere = (sql) => { 
                // Joins common info to flow info and to the test tree on sample, ZR code, FC and
                // equal IsDel. It then adds the ZRCodesToInnerTable text for listZRCode, the step
                // and fc filters, and finally the caller's where. Every query shape below reuses
                // this block and setColumns, so all of them return the same columns.
                sql.Append(" FROM T_CK_CheckCommonInfo INNER JOIN T_CK_CheckFlowInfo")
                    .Append(@" ON T_CK_CheckCommonInfo.SampleID=T_CK_CheckFlowInfo.SampleID AND T_CK_CheckCommonInfo.ZRCode=T_CK_CheckFlowInfo.ZRCode AND T_CK_CheckCommonInfo.FC=T_CK_CheckFlowInfo.FC AND T_CK_CheckCommonInfo.IsDel=T_CK_CheckFlowInfo.IsDel")
                    .Append(" INNER JOIN T_BASE_JCTreeForUser ON T_CK_CheckCommonInfo.FC=T_BASE_JCTreeForUser.FC AND T_CK_CheckCommonInfo.ZRCode=T_BASE_JCTreeForUser.ZRCode AND T_CK_CheckCommonInfo.IsDel=T_BASE_JCTreeForUser.IsDel")
                    .Append(listZRCode.ZRCodesToInnerTable("T_CK_CheckCommonInfo"))
                    .AppendFormat(" WHERE T_CK_CheckFlowInfo.CurrentStep='{0}' AND T_CK_CheckCommonInfo.FC='{1}' AND T_CK_CheckCommonInfo.IsDel=0", SqlText(step), SqlText(fc))
                    .Append(where.ToString());
            };

            //默认样品批准表
            Func<DataTable> fn0 = () =>
            {                
                // Used for admins and when assigned trial tasks are off; it has no per-user task
                // filter.
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                setColumns(sql);

                setBaseJoinWhere(sql);

                sql.Append(" ").Append(orderBy[0]);

                return SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
            };

            //自由任务表
            Func<DataTable> fn1 = () => { 
                 // The first branch keeps samples with an open, undeleted step task
                 // (TaskAllotClassify=0) addressed to the current user. The second keeps samples
                 // with no such open task for anyone. The two branches are disjoint, so UNION ALL
                 // adds no duplicates, and the CTE lets one order clause sort the combined rows.
                 StringBuilder sql = new StringBuilder();
                 sql.Append("WITH temp AS(SELECT ");
                 setColumns(sql);

                 setBaseJoinWhere(sql);

                 sql.AppendFormat(@" AND EXISTS (SELECT 1 FROM T_CK_TaskList task WHERE task.isend=0 AND task.isdel=0 AND task.fc=T_CK_CheckCommonInfo.fc AND task.zrcode=T_CK_CheckCommonInfo.zrcode AND task.sampleid=T_CK_CheckCommonInfo.sampleid AND task.tousercode='{0}' AND task.Tag='{1}' AND task.TaskAllotClassify=0)", SqlText(ApplicationData.CurrentUserCode), SqlText(step));
                 sql.Append(" UNION ALL ");
                 sql.Append("SELECT ");
                 setColumns(sql);

                 setBaseJoinWhere(sql);

                 sql.AppendFormat(@" AND NOT EXISTS (SELECT 1 FROM T_CK_TaskList task WHERE task.isend=0 AND task.isdel=0 AND task.fc=T_CK_CheckCommonInfo.fc AND task.zrcode=T_CK_CheckCommonInfo.zrcode AND task.sampleid=T_CK_CheckCommonInfo.sampleid AND task.Tag='{0}' AND task.TaskAllotClassify=0)", SqlText(step));
                 sql.Append(") SELECT * FROM temp ").Append(orderBy[0]);

                 return SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
            };

            //强制指定法
            Func<DataTable> fn2 = () => {
                // The first branch keeps samples whose check class has IsAssignAuditPerson=1 and
                // that have an undeleted TaskAllotClassify=1 task at this step for the current
                // user. The second keeps every sample whose class has IsAssignAuditPerson=0.
                // Unlike fn1, the task test here does not look at isend.
                StringBuilder sql = new StringBuilder();
                sql.Append("WITH temp AS(SELECT ");
                setColumns(sql);

                setBaseJoinWhere(sql);

                sql.Append(" AND EXISTS (SELECT 1 FROM T_CK_CheckClass cc WHERE cc.Isdel=0 AND cc.fc=T_CK_CheckCommonInfo.fc AND cc.zrcode=T_CK_CheckCommonInfo.zrcode AND cc.IsAssignAuditPerson=1)");
                sql.AppendFormat(@" AND EXISTS (SELECT 1 FROM T_CK_TaskList task WHERE task.TaskAllotClassify=1 AND task.Isdel=0 AND task.fc=T_CK_CheckCommonInfo.fc AND task.zrcode=T_CK_CheckCommonInfo.zrcode AND task.sampleid=T_CK_CheckCommonInfo.sampleid AND task.tousercode='{0}' AND task.Tag='{1}')", SqlText(ApplicationData.CurrentUserCode), SqlText(step));
                sql.Append(" UNION ALL ");
                sql.Append("SELECT ");
                setColumns(sql);

                setBaseJoinWhere(sql);

                sql.Append(" AND EXISTS (SELECT 1 FROM T_CK_CheckClass cc WHERE cc.Isdel=0 AND cc.fc=T_CK_CheckCommonInfo.fc AND cc.zrcode=T_CK_CheckCommonInfo.zrcode AND cc.IsAssignAuditPerson=0)");
                sql.Append(") SELECT * FROM temp ").Append(orderBy[0]);

                return SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
            };

            //随机任务表
            Func<DataTable> fn3 = () => {
                // Builds the same query as fn0, so this mode adds no per-user filtering.
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                setColumns(sql);

                setBaseJoinWhere(sql);

                sql.Append(" ").Append(orderBy[0]);

                return SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
            };

            DataTable dtb = null;
            // Only non-admin users with assigned trial tasks enabled get a mode-specific query. If
            // the allot mode matches none of the three branches, dtb stays null but the tuple is
            // still returned.
            if ((ApplicationData.IsAdmin == false && ApplicationData.IsSuperAdmin==false) && ApplicationData.IsUsingAssignTrialTasks)
            {
                if (ApplicationData.ZrTaskAllotClassify == bratalinEnum.ZrTaskAllotClassifyEnum.逐个阶段指派)
                {
                    dtb = fn1();
                }
                else if (ApplicationData.ZrTaskAllotClassify == bratalinEnum.ZrTaskAllotClassifyEnum.组长统一指派)
                {
                    dtb = fn2();
                }
                else if (ApplicationData.ZrTaskAllotClassify == bratalinEnum.ZrTaskAllotClassifyEnum.工程指定试验员)
                {
                    dtb = fn3();
                }
            }
            else{
                dtb = fn0();                
            }

            return  new Tuple<DataTable, string[]>(dtb, hideColumns);

        }
        /// <summary>
        /// Builds the UPDATE text without running it, so the caller must execute it. Signing uses
        /// the current user and the database server time. For example, currentFlow "2" at 审核 sets
        /// AuditPersonID2, AuditPerson2 and AuditDate2. The WHERE clause matches on sample ID and
        /// fc only.
        /// </summary>
        public string PassSample(string zrcode, string sampleID, String[] allFlow, String currentFlow, String currentStep, string fc)
        {
            String backFlow = "";
            String backStep = "";
          
            ZrCheckFlow.ZrCheckFlowFactory.CreateInstace()
                           .GetNextStep(zrcode, allFlow, currentFlow, currentStep, out backFlow, out backStep, fc);

            // backFlow and backStep receive GetNextStep's outputs and become the new CurrentFlow
            // and CurrentStep; IsBack is reset to 0.
            String sqlstr = String.Format("Update T_CK_CheckFlowInfo set IsBack=0, CurrentFlow='{0}',CurrentStep='{1}',", backFlow, backStep);

            if (currentStep == "校核")
            {
                sqlstr += String.Format("ProvePersonID{2}='{0}',ProvePerson{2}='{1}',ProveDate{2}=getdate()", SqlText(ApplicationData.CurrentUserCode), SqlText(ApplicationData.CurrentUserName), currentFlow);
            }
            else if (currentStep == "审核")
            {
                sqlstr += String.Format("AuditPersonID{2}='{0}',AuditPerson{2}='{1}',AuditDate{2}=getdate()", SqlText(ApplicationData.CurrentUserCode), SqlText(ApplicationData.CurrentUserName), currentFlow);
            }
            else if (currentStep == "批准")
            {
                sqlstr += String.Format("ApprovePersonID{2}='{0}',ApprovePerson{2}='{1}',ApproveDate{2}=getdate()", SqlText(ApplicationData.CurrentUserCode), SqlText(ApplicationData.CurrentUserName), currentFlow);
            }
            sqlstr += String.Format(" where SampleID='{0}' and isdel=0 AND FC='{1}'", SqlText(sampleID), SqlText(fc));

            return sqlstr;
        }

        /// <summary>
        /// Same update as the overload above, but it runs the statement with the given user and
        /// pass date, formatted by ToZrDateTimeAndSecond. It returns true when at least one row
        /// changed.
        /// </summary>
        public bool PassSample(string zrCode, string sampleID, String[] allFlow,string currentFlow, String currentStep,string UserCode,string UserName,DateTime PassDate, string fc)
        {
            String backFlow = "";
            String backStep = "";

            ZrCheckFlow.ZrCheckFlowFactory.CreateInstace()
                           .GetNextStep(zrCode, allFlow, currentFlow, currentStep, out backFlow, out backStep, fc);

            String sqlstr = String.Format("Update T_CK_CheckFlowInfo set IsBack=0, CurrentFlow='{0}',CurrentStep='{1}',", backFlow, backStep);

            if (currentStep == "校核")
            {
                sqlstr += String.Format("ProvePersonID{3}='{0}',ProvePerson{3}='{1}',ProveDate{3}='{2}'", SqlText(UserCode), SqlText(UserName), PassDate.ToZrDateTimeAndSecond(), currentFlow);
            }
            else if (currentStep == "审核")
            {
                sqlstr += String.Format("AuditPersonID{3}='{0}',AuditPerson{3}='{1}',AuditDate{3}='{2}'", SqlText(UserCode), SqlText(UserName), PassDate.ToZrDateTimeAndSecond(), currentFlow);
            }
            else if (currentStep == "批准")
            {
                sqlstr += String.Format("ApprovePersonID{3}='{0}',ApprovePerson{3}='{1}',ApproveDate{3}='{2}'", SqlText(UserCode), SqlText(UserName), PassDate.ToZrDateTimeAndSecond(), currentFlow);
            }
            sqlstr += String.Format(" where SampleID='{0}' and isdel=0 AND FC='{1}'", SqlText(sampleID), SqlText(fc));

            return SQLObbeVik.ExecuteSql(sqlstr)>0;
        }
        /// <summary>
        /// Moves the sample to the step given by GetBackStep, sets IsBack=1 with the reason, and
        /// keeps CurrentFlow. It zeroes the person IDs and nulls the names and dates for the target
        /// step and every later step. For example, returning to 校核 clears the prove, audit and
        /// approve columns. The update and a log insert run in one transaction, and the method
        /// reports success only when that call returns 2.
        /// </summary>
        public bool BackSample(string sampleID,string currentFlow,string currentStep,string backReason, string zrCode,string UserCode,string UserName,out string backStep, string fc)
        {

             // The target step is also handed back to the caller through the out parameter.
             backStep = ZrCheckFlow.ZrCheckFlowFactory.CreateInstace().GetBackStep(zrCode,currentStep,fc);

            String sql = String.Format("Update T_CK_CheckFlowInfo set CurrentStep='{0}',IsBack=1,BackReason='{1}',", backStep, SqlText(backReason));
            if (backStep == "试验")
            {
                sql += String.Format("CheckPersonID{0}=0,CheckPersonName{0}=null,", currentFlow);
                sql += String.Format("ProvePersonID{0}=0,ProvePerson{0}=null,ProveDate{0}=null,", currentFlow);
                sql += String.Format("AuditPersonID{0}=0,AuditPerson{0}=null,AuditDate{0}=null,", currentFlow);
                sql += String.Format("ApprovePersonID{0}=0,ApprovePerson{0}=null,ApproveDate{0}=null", currentFlow);
            }
            else if (backStep == "校核")
            {
                sql += String.Format("ProvePersonID{0}=0,ProvePerson{0}=null,ProveDate{0}=null,", currentFlow);
                sql += String.Format("ApprovePersonID{0}=0,ApprovePerson{0}=null,ApproveDate{0}=null,", currentFlow);
                sql += String.Format("AuditPersonID{0}=0,AuditPerson{0}=null,AuditDate{0}=null", currentFlow);
            }
            else if (backStep == "审核")
            {
                sql += String.Format("ApprovePersonID{0}=0,ApprovePerson{0}=null,ApproveDate{0}=null,", currentFlow);
                sql += String.Format("AuditPersonID{0}=0,AuditPerson{0}=null,AuditDate{0}=null", currentFlow);
            }
            else if (backStep == "批准")
            {
                sql += String.Format("ApprovePersonID{0}=0,ApprovePerson{0}=null,ApproveDate{0}=null", currentFlow);
            }

            sql += String.Format(" where SampleID='{0}' AND ZrCode='{1}' and isdel=0 AND FC='{2}'", SqlText(sampleID), SqlText(zrCode), SqlText(fc));

            List<string> list = new List<string>();

            list.Add(sql);
            // The log row stores the fixed source label in the IP column and Classify 0. It
            // records the same flow before and after, with the old and new steps.
            list.Add(String.Format("INSERT INTO T_Log_SampleBackDelete (ZrCode,SampleID,Reason,UserID,UserName,IP,Classify,CurrentFlow,CurrentStep,AfterBackFlow,AfterBackStep,FC) SELECT '{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}';", SqlText(zrCode), SqlText(sampleID), SqlText(backReason), SqlText(UserCode), SqlText(UserName), "移动APP", 0, currentFlow, currentStep, currentFlow, backStep, SqlText(fc)));

            return SQLObbeVik.ExecuteSqlTran(list) == 2;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' literal, turning O'Neil into
        /// O''Neil. Null stays null, which String.Format renders as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

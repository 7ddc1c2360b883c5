/*
 * Builds the SQL pieces (joined tables, select list, header text, WHERE tail and, for grouped
 * report queries, GROUP BY) for several ledger query types, and the WinForms filter controls for
 * them. GetUserQueryWhere returns a cached UserQueryWhere when its panel is still alive. Otherwise
 * createUserQueryWhere reads the column configuration and runs either a fixed default builder or a
 * LEFT JOIN builder driven by the configured columns. It then appends per-zrCode private filters
 * after the public ones, lays the filters out in a Panel in the GroupBox and caches the result
 * with that panel. callerTypeName and queryType shape the cache keys and choose the SQL, and
 * mslvInt caps the MSL filters. GetPublicColumns caches the SQL without building controls.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using FenmeFenUserConfig;
using System.Linq;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using System.Text.RegularExpressions;
using ZrApplicationMap;

namespace FenmeFen
{
    /// <summary>
    /// 注意，MSL字段需要注意，因为含有多表的同名字段
    /// </summary>
    public class UserQueryWhereHelper
    {
        /// <summary>
        /// Part of both cache keys, so helpers for different callers with the same query type and
        /// zrCode keep separate cache entries; it plays no part in the SQL itself.
        /// </summary>
        private string callerTypeName;
        /// <summary>
        /// Chooses which SQL builder runs and whether the general builder adds the MSL filter. It
        /// also sets the column getCheckFiled switches on, is passed as text to the configuration
        /// lookups, and its ToString ends both cache keys.
        /// </summary>
        private QueryTypeEnum queryType;
        /// <summary>
        /// Set only by the three-argument constructor; the builders read mslvInt, not this field.
        /// </summary>
        private ManagementSecurityLevelEnum mslv;
        /// <summary>
        /// Integer form of the security level, written into each 'MSL&lt;=' filter. With the
        /// two-argument constructor it keeps its default of 0, so those filters become MSL&lt;=0.
        /// </summary>
        private int mslvInt;
        /// <summary>
        /// Leaves the security level at its default; see mslvInt for what that does to the filters.
        /// </summary>
        public UserQueryWhereHelper(string callerTypeName, QueryTypeEnum queryType)
        {
            this.callerTypeName = callerTypeName;
            this.queryType = queryType;
        }
        /// <summary>
        /// Chains to the two-argument constructor first, then stores the level both as the enum and
        /// as its int cast.
        /// </summary>
        public UserQueryWhereHelper(string callerTypeName, QueryTypeEnum queryType, ManagementSecurityLevelEnum managementSecurityLevel) : this(callerTypeName, queryType)
        {
            this.mslv = managementSecurityLevel;
            this.mslvInt = (int)managementSecurityLevel;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal: a'b becomes
        /// a''b. A null input comes back as null, which string.Format then writes as an empty
        /// string.
        /// </summary>
        private static string escapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 第一配置查询控件
        /// </summary>
        /// <param name="zrCodes">MSL配置的SampleID查询，如果多条那么查询公有属性</param>
        public UserQueryWhere GetUserQueryWhere(IList<string> zrCodes, GroupBox parent, string fc)
        {
            // Only a list with exactly one code selects private columns. An empty list, or two or
            // more codes, leave zrCode empty, so only the public filters are built and the empty
            // code goes into the cache key.
            string zrCode = "";
            if (zrCodes.HasItem() && zrCodes.Count == 1)
                zrCode = zrCodes[0];
            

            return GetUserQueryWhere(zrCode, parent, fc);
        }
        /// <summary>
        /// 第一配置查询控件
        /// </summary>
        /// <param name="zrCode">MSL配置的SampleID查询，如果多条那么查询公有属性</param>
        public UserQueryWhere GetUserQueryWhere(string zrCode, GroupBox parent, string fc)
        {
           
            // The key is built from callerTypeName, zrCode and queryType only; fc and the security level
            // are not part of it. Example: callerTypeName "A", zrCode "" and Trial give
            // "cachekey：ATrial".
            string cacheKey = "cachekey：" + callerTypeName + zrCode + queryType;
            // Under Mono a closed MDI child is disposed in its Closed event, before the FormClosed
            // that takes the panel off, so the cached panel is disposed with it: it is built anew.
            if (ZrCache.Helper.Exists(ZrCache.Domain.WinForm, cacheKey) && !(ZrCache.Helper.Get(ZrCache.Domain.WinForm, cacheKey) as UserQueryWhere).QueryPanel.IsDisposed)
            {
                // Cache hit: the stored UserQueryWhere is reused together with its already-built
                // QueryPanel, so no new controls are created.
                UserQueryWhere userQueryWhere = ZrCache.Helper.Get(ZrCache.Domain.WinForm, cacheKey) as UserQueryWhere;
                // Any Panel already in the GroupBox is taken out first, so the reattached panel
                // does not sit alongside an earlier one.
                RemoveControl(parent);
                parent.Controls.Add(userQueryWhere.QueryPanel);
                // The reused panel still holds the user's last entries; resetting them makes a hit
                // look the same as a fresh build.
                clearControl(userQueryWhere.QueryPanel);
                return userQueryWhere;
            }
           
            // Cache miss, or the cached panel was disposed: everything is built again and stored
            // under the same key.
            return createUserQueryWhere(zrCode, parent, fc, cacheKey);


        }
        private UserQueryWhere createUserQueryWhere(string zrCode,  GroupBox parent, string fc,string cacheKey )
        {
            // Starts empty. If customs is null and queryType is none of the five handled types,
            // this empty object is what gets controls and goes into the cache.
            UserQueryWhere result = new UserQueryWhere();
            //验证custcfg.ini配置
            List<ColumnHeader_Multi> customs = FenmeFenUserConfig.Helper.GetCustomQueryWhere_Multi("ALL", queryType.ToString(), fc);
            //如果为空，那么使用默认的View查询
            if (customs == null && queryType == QueryTypeEnum.试验台账)
            {
                // With no configured columns, each of the five query types falls back to its own
                // fixed SQL. NeedCreateControl stays unset, so only private filters can produce
                // controls.
                result = getPublicColumns_DefaultTrial(fc);
            }
            else if (customs == null && queryType == QueryTypeEnum.委托台账)
            {
                result = getPublicColumns_DefaultTrust(fc);
            }
            else if (customs == null && queryType == QueryTypeEnum.报告台账)
            {
            result = getPublicColumns_DefaultReport(fc);
            }
            else if (customs == null && queryType == QueryTypeEnum.收费台账)
            {
                result = getPublicColumns_DefaultCharge(fc);
            }
            else if (customs == null && queryType == QueryTypeEnum.工时统计台账)
            {
                result = getPublicColumns_DefaultWorking(fc);
            }
            else if (customs != null)
            {
                // With configured columns, the report ledger has its own builder rooted at
                // T_CK_TrustReportInfo; every other type uses the general builder rooted at
                // T_CK_CheckCommonInfo.
                if (queryType == QueryTypeEnum.报告台账)
                {
                    result = getPublicColumns_LEFTJOIN_Report(customs, fc);
                }
                else
                {
                    result = getPublicColumns_LEFTJOIN(customs, fc);
                }

                // Set only on the configured path; the default path leaves PublicColumns unset.
                result.PublicColumns = customs;
                
            }

            // Private columns are added only for a non-empty zrCode, and after the public part, so
            // their WhereIndex can be shifted past the public ones.
            if (!string.IsNullOrEmpty(zrCode))
            {
                var r = GetPrivateQueryWhereControlInfo(zrCode, fc);
                result.UserQueryWherePrivate = r.Item2;
                result.PrivateColumns = r.Item1;
                // processMergeAndSort reads Count and calls AddRange on this list, so it must
                // exist even when the public part produced no filters.
                if (result.NeedCreateControl == null)
                    result.NeedCreateControl = new List<UserQueryWhereControlInfo>();
                processMergeAndSort(result);
            }


            // Controls are built after the merge, so public and private filters share one layout
            // ordered by WhereIndex. CreateControl also stores the panel in result.QueryPanel,
            // which the cache-hit path depends on.
            CreateControl(zrCode, parent, result);

            // The cached object carries the live panel built for this GroupBox, which is why the
            // hit path checks IsDisposed; 1800 is the lifetime handed to the cache.
            ZrCache.Helper.Set(ZrCache.Domain.WinForm, cacheKey, result, 1800);
            return result;
        }

        private void processMergeAndSort(UserQueryWhere result)
        {
            // Nothing to merge when the private lookup gave null, that is, no headers or an empty
            // header list.
            if (result.UserQueryWherePrivate == null) return;
            // Shifts private indexes past the largest public one. Example: public WhereIndex
            // values 1 to 3 give max 3, so private 1 and 2 become 4 and 5 and are laid out after
            // them. The shift changes the private items themselves.
            if (result.NeedCreateControl.Count > 0)
            {
                var max = result.NeedCreateControl.Max(i => i.WhereIndex);
                result.UserQueryWherePrivate.ForEach(item =>
                {
                    item.WhereIndex += max;
                });
            }
            // Appended without sorting; addControl orders the combined list by WhereIndex when it
            // lays the controls out.
            result.NeedCreateControl.AddRange(result.UserQueryWherePrivate);

        }
        /// <summary>
        /// 公有属性构建查询语句
        /// </summary>
        public  UserQueryWhere GetPublicColumns(string fc)
        {
            // Starts with the literal UserQueryWhere and has no zrCode, so it never matches a
            // GetUserQueryWhere key. Example: caller A with type 试验台账 gives
            // 'cachekey：UserQueryWhereA试验台账'.
            string cacheKey = "cachekey：" + "UserQueryWhere" + callerTypeName + queryType;

            Console.WriteLine("UserQueryWhere，cachekey：" + cacheKey);

            // A hit returns the stored object directly; no panel or controls are involved on this
            // path.
            if (ZrCache.Helper.Exists(ZrCache.Domain.WinForm, cacheKey))
            {
                return ZrCache.Helper.Get(ZrCache.Domain.WinForm, cacheKey) as UserQueryWhere;
            }
            List<ColumnHeader_Multi> customs_Multi = FenmeFenUserConfig.Helper.GetCustomQueryWhere_Multi("ALL", queryType.ToString(), fc);
            UserQueryWhere result = null;
            // Same fallbacks as createUserQueryWhere, plus NoCompletedSampleList, which reuses the
            // trial-ledger SQL. Any other type leaves result null.
            if (customs_Multi == null)
            {
                if (queryType == QueryTypeEnum.试验台账 || queryType == QueryTypeEnum.NoCompletedSampleList)
                {
                    result = getPublicColumns_DefaultTrial(fc);
                }
                else if (queryType == QueryTypeEnum.委托台账)
                {
                    result = getPublicColumns_DefaultTrust(fc);
                }
                else if (queryType == QueryTypeEnum.报告台账)
                {
                    result = getPublicColumns_DefaultReport(fc);
                }
                else if (queryType == QueryTypeEnum.收费台账)
                {
                    result = getPublicColumns_DefaultCharge(fc);
                }
                else if (queryType == QueryTypeEnum.工时统计台账)
                {//工作量统计
                    result = getPublicColumns_DefaultWorking(fc);
                }
            }
            else
            {
                // With configured columns, every type, the report ledger included, goes through
                // the general builder here; PublicColumns and private columns are not filled on
                // this path.
                result = getPublicColumns_LEFTJOIN(customs_Multi, fc);
            }
            // Whatever the branches produced, null included, is handed to the cache with the same
            // lifetime as the control path.
            ZrCache.Helper.Set(ZrCache.Domain.WinForm, cacheKey, result, 1800);
            return result;
        }
        /// <summary>
        /// 默认的试验登记复制
        /// </summary>
        private UserQueryWhere getPublicColumns_DefaultTrial(string fc)
        {
            UserQueryWhere result = new UserQueryWhere();

            // Sample rows are joined to their flow rows and to the tree entry. Each join matches
            // FC as well as the SampleID or ZrCode keys.
            result.Tables = "T_CK_CheckCommonInfo LEFT JOIN T_CK_CheckFlowInfo " +
            "ON T_CK_CheckFlowInfo.SampleID=T_CK_CheckCommonInfo.SampleID AND T_CK_CheckFlowInfo.ZrCode=T_CK_CheckCommonInfo.ZrCode AND T_CK_CheckFlowInfo.FC=T_CK_CheckCommonInfo.FC " +
            "LEFT JOIN T_BASE_JCTreeForUser on T_CK_CheckCommonInfo.ZrCode=T_BASE_JCTreeForUser.ZrCode AND T_CK_CheckCommonInfo.FC=T_BASE_JCTreeForUser.FC";
            // Name shows CustomName unless it is null or empty, and falls back to Name otherwise;
            // ISNULL(...,'') makes a null and an empty CustomName count the same.
            result.SelectFields = "T_CK_CheckCommonInfo.ZrCode,T_CK_CheckCommonInfo.SampleGuid,T_CK_CheckCommonInfo.CheckDepartment,T_CK_CheckCommonInfo.SampleID,T_CK_CheckCommonInfo.TrustID,T_CK_CheckCommonInfo.ReportID,T_CK_CheckCommonInfo.ProjectName,T_CK_CheckCommonInfo.ProjectCode,T_CK_CheckCommonInfo.ConstructDepartmentName,T_CK_CheckCommonInfo.TrustDate,T_CK_CheckFlowInfo.CurrentFlow,T_CK_CheckFlowInfo.CurrentStep,T_CK_CheckFlowInfo.AllFlow,CASE WHEN ISNULL(T_BASE_JCTreeForUser.CustomName,'')='' THEN T_BASE_JCTreeForUser.Name ELSE T_BASE_JCTreeForUser.CustomName END Name ";

            // Each comma-separated entry is an alias from SelectFields followed by its header
            // text; ZrCode and SampleGuid have no header. The first header comes from
            // ApplicationData.JCTreeItemHeaderText.
            result.SelectFieldsForHeadText = "Name " +ApplicationData.JCTreeItemHeaderText+",CheckDepartment 检测部门,SampleID 样品编号,TrustID 委托编号,ReportID 报告编号,ProjectName 工程名称,ProjectCode 工程代码,ConstructDepartmentName 委托单位,TrustDate 委托日期,CurrentFlow 当前天数,CurrentStep 当前阶段,AllFlow 经历天数,ZrCode,SampleGuid";

            // Repeats the join keys in WHERE and adds IsDel=0 for all three tables. These
            // conditions test the right-hand tables of the LEFT JOINs, so rows with no flow or
            // tree match are dropped. The string starts with ' AND ' so it is appended to an
            // existing condition.
            result.Where = " AND T_CK_CheckCommonInfo.SampleID=T_CK_CheckFlowInfo.SampleID AND T_CK_CheckCommonInfo.ZRCode=T_BASE_JCTreeForUser.ZRCode AND T_CK_CheckFlowInfo.IsDel=0 AND T_CK_CheckCommonInfo.IsDel=0 AND T_BASE_JCTreeForUser.IsDel=0 AND T_CK_CheckCommonInfo.FC=T_CK_CheckFlowInfo.FC AND T_CK_CheckCommonInfo.FC=T_BASE_JCTreeForUser.FC" + string.Format(" AND T_CK_CheckCommonInfo.FC='{0}' AND T_CK_CheckCommonInfo.MSL<={1}", escapeSqlValue(fc), mslvInt);

            return result;
        }
        /// <summary>
        /// 默认的委托查询
        /// </summary>
        private UserQueryWhere getPublicColumns_DefaultTrust(string fc)
        {
            UserQueryWhere result = new UserQueryWhere();

            // Adds T_CK_TrustConfirm on sample, ZrCode and FC, with its IsDel=0 inside the ON
            // clause, so samples without a confirmation row still appear.
            result.Tables = "T_CK_CheckCommonInfo LEFT JOIN T_CK_CheckFlowInfo " +
                    "ON T_CK_CheckFlowInfo.SampleID=T_CK_CheckCommonInfo.SampleID AND T_CK_CheckFlowInfo.ZrCode=T_CK_CheckCommonInfo.ZrCode AND T_CK_CheckFlowInfo.FC=T_CK_CheckCommonInfo.FC\r\n" +
                    "left join T_CK_TrustConfirm on \r\n" +
                    "T_CK_CheckFlowInfo.SampleID=T_CK_TrustConfirm.SampleID AND T_CK_CheckFlowInfo.ZrCode=T_CK_TrustConfirm.ZrCode \r\n" +
                    "and  T_CK_CheckFlowInfo.FC=T_CK_TrustConfirm.FC and T_CK_TrustConfirm.Isdel=0 \r\n" +
                    "left join T_BASE_JCTreeForUser on T_CK_CheckFlowInfo.ZrCode=T_BASE_JCTreeForUser.ZrCode\r\n" +
                    "and T_CK_CheckFlowInfo.FC=T_BASE_JCTreeForUser.FC and T_BASE_JCTreeForUser.Isdel=0 ";
            // isConfirm turns '1' into 已确认 and anything else, including a missing row, into 待确认.
            // This ledger selects TrustDepartmentName where the trial ledger uses
            // ConstructDepartmentName under the same header.
            result.SelectFields = "T_CK_CheckCommonInfo.ZrCode,T_CK_CheckCommonInfo.SampleGuid,T_CK_CheckCommonInfo.CheckDepartment,T_CK_CheckCommonInfo.SampleID,T_CK_CheckCommonInfo.TrustID\r\n" +
                    ",T_CK_CheckCommonInfo.ReportID,T_CK_CheckCommonInfo.ProjectName,T_CK_CheckCommonInfo.ProjectCode,\r\n" +
                    "T_CK_CheckCommonInfo.TrustDepartmentName, T_CK_CheckCommonInfo.TrustDate,T_CK_CheckFlowInfo.CurrentFlow,\r\n" +
                    "T_CK_CheckFlowInfo.CurrentStep,T_CK_CheckFlowInfo.AllFlow,\r\n" +
                    " case T_CK_TrustConfirm.isConfirm when '1' then '已确认' else '待确认' end isConfirm,\r\n" +
                    "CASE WHEN ISNULL(T_BASE_JCTreeForUser.CustomName,'')='' THEN T_BASE_JCTreeForUser.Name ELSE T_BASE_JCTreeForUser.CustomName END Name ";

            result.SelectFieldsForHeadText = "Name " + ApplicationData.JCTreeItemHeaderText + ",CheckDepartment 检测部门,SampleID 样品编号,TrustID 委托编号,ReportID 报告编号,ProjectName 工程名称,ProjectCode 工程代码,TrustDepartmentName 委托单位,TrustDate 委托日期,CurrentFlow 当前天数,CurrentStep 当前阶段,AllFlow 经历天数,ZrCode,SampleGuid,isConfirm 委托确认";

            // fc and mslvInt fill {0} and {1}; the \r\n breaks only lay out the SQL text.
            result.Where = string.Format(" AND T_CK_CheckCommonInfo.SampleID=T_CK_CheckFlowInfo.SampleID AND \r\n" +
            "T_CK_CheckCommonInfo.ZRCode=T_BASE_JCTreeForUser.ZRCode AND T_CK_CheckFlowInfo.IsDel=0 AND\r\n" +
            "T_CK_CheckCommonInfo.IsDel=0 AND T_BASE_JCTreeForUser.IsDel=0 AND T_CK_CheckCommonInfo.FC=T_CK_CheckFlowInfo.FC\r\n" +
            "AND T_CK_CheckCommonInfo.FC=T_BASE_JCTreeForUser.FC AND T_CK_CheckCommonInfo.FC='{0}' AND T_CK_CheckCommonInfo.MSL<={1}",escapeSqlValue(fc),mslvInt);

            return result;
        }

        /// <summary>
        /// 默认的检测费用查询
        /// </summary>
        private UserQueryWhere getPublicColumns_DefaultCharge(string fc)
        {
            UserQueryWhere result = new UserQueryWhere();

            result.Tables = "T_CK_CheckCommonInfo LEFT JOIN T_CK_CheckFlowInfo ON T_CK_CheckCommonInfo.ZRCode=T_CK_CheckFlowInfo.ZRCode AND T_CK_CheckCommonInfo.SampleID=T_CK_CheckFlowInfo.SampleID AND T_CK_CheckCommonInfo.FC=T_CK_CheckFlowInfo.FC LEFT JOIN T_BASE_JCTreeForUser ON T_CK_CheckCommonInfo.ZRCode=T_BASE_JCTreeForUser.ZRCode AND T_CK_CheckCommonInfo.FC=T_BASE_JCTreeForUser.FC";
            // Adds the fee columns of T_CK_CheckCommonInfo to the usual sample and flow columns;
            // unlike the trial and trust ledgers there is no SampleGuid.
            result.SelectFields = "T_CK_CheckCommonInfo.ZrCode,T_CK_CheckCommonInfo.CheckDepartment,T_CK_CheckCommonInfo.SampleID,T_CK_CheckCommonInfo.TrustID,T_CK_CheckCommonInfo.ReportID,T_CK_CheckCommonInfo.ProjectName,T_CK_CheckCommonInfo.ProjectCode,T_CK_CheckCommonInfo.ConstructDepartmentName,\r\n" +
                "T_CK_CheckCommonInfo.TrustDate,T_CK_CheckCommonInfo.IsStatistic,T_CK_CheckFlowInfo.CurrentFlow,T_CK_CheckFlowInfo.CurrentStep,CASE WHEN ISNULL(T_BASE_JCTreeForUser.CustomName,'')='' THEN T_BASE_JCTreeForUser.Name ELSE T_BASE_JCTreeForUser.CustomName END Name,\r\n" +
                "T_CK_CheckCommonInfo.ChargeType,T_CK_CheckCommonInfo.CheckPay,T_CK_CheckCommonInfo.AdditionPay,T_CK_CheckCommonInfo.AmountOriginal,\r\n" +
                "T_CK_CheckCommonInfo.Discount,T_CK_CheckCommonInfo.Amount,T_CK_CheckCommonInfo.IsPaid,T_CK_CheckCommonInfo.PayDate,T_CK_CheckCommonInfo.AmountCalcClassify";

            result.SelectFieldsForHeadText = "Name " + ApplicationData.JCTreeItemHeaderText + ",CheckDepartment 检测部门,SampleID 样品编号,TrustID 委托编号,ReportID 报告编号,ProjectName 工程名称,ProjectCode 工程代码,ConstructDepartmentName 委托单位,TrustDate 委托日期,CurrentFlow 当前天数,CurrentStep 当前阶段,ZrCode,ChargeType 收费类型,CheckPay 检测费用,AdditionPay 附加费用,AmountOriginal 总价,Discount 折扣,Amount 折后价格,IsStatistic 统计,IsPaid 支付,PayDate 支付日期,AmountCalcClassify 计费规则";

            // Same WHERE as the trust ledger: join keys, IsDel=0 on all three tables, then FC and
            // the MSL ceiling.
            result.Where = string.Format(" AND T_CK_CheckCommonInfo.SampleID=T_CK_CheckFlowInfo.SampleID AND \r\n" +
            "T_CK_CheckCommonInfo.ZRCode=T_BASE_JCTreeForUser.ZRCode AND T_CK_CheckFlowInfo.IsDel=0 AND T_CK_CheckCommonInfo.IsDel=0 \r\n" +
            "AND T_BASE_JCTreeForUser.IsDel=0 AND T_CK_CheckCommonInfo.FC=T_CK_CheckFlowInfo.FC AND T_CK_CheckCommonInfo.FC=T_BASE_JCTreeForUser.FC\r\n" +
            "AND T_CK_CheckCommonInfo.FC='{0}' AND T_CK_CheckCommonInfo.MSL<={1}",escapeSqlValue(fc),mslvInt);

            return result;
        }

        /// <summary>
        /// 默认的工作量统计表
        /// </summary>
        private UserQueryWhere getPublicColumns_DefaultWorking(string fc)
        {
            UserQueryWhere result = new UserQueryWhere();

            // Joins the flow, tree, entry-error and timeout tables. The later joins match IsDel to
            // the flow row's IsDel rather than to 0, so they pair with flow rows of the same
            // deletion state.
            result.Tables = "T_CK_CheckCommonInfo LEFT JOIN T_CK_CheckFlowInfo " +
                "on T_CK_CheckCommonInfo.ZRCode=T_CK_CheckFlowInfo.ZrCode\r\n" +
                "and T_CK_CheckCommonInfo.SampleID=T_CK_CheckFlowInfo.SampleID\r\n" +
                "and T_CK_CheckCommonInfo.FC =T_CK_CheckFlowInfo.FC\r\n" +
                "and T_CK_CheckCommonInfo.IsDel=T_CK_CheckFlowInfo.IsDel \r\n" +
                " LEFT JOIN T_BASE_JCTreeForUser on T_CK_CheckFlowInfo.Isdel=T_BASE_JCTreeForUser.Isdel and T_CK_CheckFlowInfo.ZRCODE=T_BASE_JCTreeForUser.ZRCODE and T_CK_CheckFlowInfo.FC=T_BASE_JCTreeForUser.FC \r\n " +
                " LEFT JOIN T_CK_EntryErrorInfo  on T_CK_CheckFlowInfo.SampleID=T_CK_EntryErrorInfo.SampleID and T_CK_CheckFlowInfo.Isdel=T_CK_EntryErrorInfo.Isdel and T_CK_CheckFlowInfo.ZRCODE=T_CK_EntryErrorInfo.ZRCODE and T_CK_CheckFlowInfo.FC=T_CK_EntryErrorInfo.FC \r\n " +
                " LEFT JOIN T_CK_CheckWorkTimeoutData  on T_CK_CheckFlowInfo.SampleID=T_CK_CheckWorkTimeoutData.SampleID and T_CK_CheckFlowInfo.Isdel=T_CK_CheckWorkTimeoutData.Isdel and T_CK_CheckFlowInfo.ZRCODE=T_CK_CheckWorkTimeoutData.ZRCODE and T_CK_CheckFlowInfo.FC=T_CK_CheckWorkTimeoutData.FC";
            // Person and date columns go through getCheckFiled, so each becomes a CASE on
            // T_CK_CheckFlowInfo.CurrentFlow that reads a day-suffixed copy of the column. The ten
            // results fill {0} to {9} in the order the arguments are listed.
            result.SelectFields = string.Format("T_CK_CheckCommonInfo.RowID,T_CK_CheckCommonInfo.ZrCode,T_BASE_JCTreeForUser.Name,\r\n" +
                "T_CK_CheckCommonInfo.SampleID,T_CK_CheckCommonInfo.TrustID,T_CK_CheckCommonInfo.ReportId,T_CK_CheckCommonInfo.ProjectName,T_CK_CheckCommonInfo.TrustDepartmentName,T_CK_CheckCommonInfo.ConstructDepartmentName,\r\n" +
                "T_CK_CheckCommonInfo.CheckItems,T_CK_CheckFlowInfo.RegistPerson,{0},{1},T_CK_CheckCommonInfo.CheckItemHours,T_CK_CheckCommonInfo.CheckItemHoursSub,{2},{3},{4},T_CK_CheckCommonInfo.CheckDepartment,\r\n" +
                "T_CK_CheckCommonInfo.资质类型,T_CK_CheckFlowInfo.CurrentFlow,T_CK_CheckFlowInfo.CurrentStep,T_CK_EntryErrorInfo.EntryErrorType,T_CK_EntryErrorInfo.EntryErrorReason,CASE WHEN T_CK_CheckWorkTimeoutData.IsTimeout =1 THEN  '是' ELSE '否' END IsTimeout,T_CK_CheckWorkTimeoutData.OvertimeRemark,T_CK_CheckCommonInfo.TrustDate,{5},{6},{7},{8},{9}",
                getCheckFiled("CheckPersonName","T_CK_CheckFlowInfo"),getCheckFiled("CheckOtherPerson", "T_CK_CheckFlowInfo"),
                getCheckFiled("ProvePerson","T_CK_CheckFlowInfo"),getCheckFiled("AuditPerson","T_CK_CheckFlowInfo"), getCheckFiled("ApprovePerson","T_CK_CheckFlowInfo"),
                getCheckFiled("CheckDateEnd", "T_CK_CheckFlowInfo"), getCheckFiled("ProveDate", "T_CK_CheckFlowInfo"), getCheckFiled("AuditDate", "T_CK_CheckFlowInfo"), getCheckFiled("ApproveDate", "T_CK_CheckFlowInfo"), getCheckFiled("ReportDate", "T_CK_CheckFlowInfo"));
            // IsTimeout is already rendered as 是 or 否 in SelectFields; RowID and ZrCode carry no
            // header text.
            result.SelectFieldsForHeadText = "RowID,Name 检测项目,SampleID 样品编号,TrustID 委托编号,ReportID 报告编号,ProjectName 工程名称,TrustDepartmentName 委托单位,ConstructDepartmentName 施工单位,CheckItems 检测参数,RegistPerson 委托人员,CheckPersonName 主检人,CheckOtherPerson 参检人,CheckItemHours 主检人工时,CheckItemHoursSub 参与人工时,ProvePerson 校核人,AuditPerson 审核人,ApprovePerson 批准人,CheckDepartment 检测部门,资质类型,CurrentFlow 天数,CurrentStep 阶段,EntryErrorType 错误类型,EntryErrorReason 错误原因,IsTimeout 是否超时,OvertimeRemark 超时备注,TrustDate 委托日期,CheckDateEnd 试验日期,ProveDate 校核日期,AuditDate 审核日期,ApproveDate 批准日期,ReportDate 报告日期,ZrCode";
            // Unlike the other default ledgers there is no MSL filter here, so the security level
            // has no effect on this query type. Only IsDel, FC and the flow join keys are checked.
            result.Where = string.Format("  and T_CK_CheckCommonInfo.IsDel=0 and T_CK_CheckCommonInfo.IsDel=T_CK_CheckFlowInfo.IsDel\r\n" +
            "and T_CK_CheckCommonInfo.FC='{0}' and T_CK_CheckCommonInfo.FC=T_CK_CheckFlowInfo.FC\r\n" +
            "and T_CK_CheckCommonInfo.Sampleid=T_CK_CheckFlowInfo.Sampleid\r\n" +
            "and T_CK_CheckCommonInfo.ZRCODE=T_CK_CheckFlowInfo.ZRCODE",escapeSqlValue(fc));

            return result;
        }


        /// <summary>
        /// 报告登记
        /// </summary>
        private UserQueryWhere getPublicColumns_DefaultReport(string fc)
        {
            UserQueryWhere result = new UserQueryWhere();

            // Rooted at T_CK_TrustReportInfo and joined back to samples by TrustID, ZrCode and FC.
            // The print join leaves out 归档打印 targets, takes only BackState=0, and matches AgeDay
            // to Days with nulls compared as empty strings.
            result.Tables = "T_CK_TrustReportInfo left join T_CK_CheckCommonInfo on T_CK_TrustReportInfo.TrustID=T_CK_CheckCommonInfo.TrustID AND T_CK_TrustReportInfo.ZrCode=T_CK_CheckCommonInfo.ZrCode AND T_CK_TrustReportInfo.FC=T_CK_CheckCommonInfo.FC left join T_CK_CheckFlowInfo on T_CK_CheckCommonInfo.ZRCode=T_CK_CheckFlowInfo.ZRCode AND T_CK_CheckCommonInfo.SampleID=T_CK_CheckFlowInfo.SampleID AND T_CK_CheckCommonInfo.FC=T_CK_CheckFlowInfo.FC  left join T_BASE_JCTreeForUser on T_CK_CheckCommonInfo.ZrCode=T_BASE_JCTreeForUser.ZrCode and T_CK_CheckCommonInfo.FC=T_BASE_JCTreeForUser.FC and T_BASE_JCTreeForUser.Isdel=0 LEFT JOIN T_CK_ReportPrint on T_CK_TrustReportInfo.TrustID=T_CK_ReportPrint.TrustID AND ISNULL(T_CK_ReportPrint.PrintTarget,'') !='归档打印' AND T_CK_ReportPrint.BackState=0 AND T_CK_TrustReportInfo.FC=T_CK_ReportPrint.FC AND T_CK_TrustReportInfo.ZRCode=T_CK_ReportPrint.ZRCode and isnull(T_CK_TrustReportInfo.AgeDay,'')=isnull(T_CK_ReportPrint.Days,'') ";
            // Several samples can share a report, so sample columns are collapsed with max under
            // the GROUP BY. ReportPrintCount becomes 0 when no print row matched. IsArchived is
            // cast to int because max does not accept a bit column.
            result.SelectFields = " max(T_CK_CheckCommonInfo.ZrCode) as ZrCode,max(T_CK_CheckCommonInfo.CheckDepartment) as CheckDepartment, max(T_CK_CheckCommonInfo.TrustID) as TrustID ,T_CK_TrustReportInfo.ReportID as ReportID,max(T_CK_CheckCommonInfo.ProjectName) as ProjectName,max(T_CK_CheckCommonInfo.ProjectCode) as ProjectCode, max(T_CK_CheckCommonInfo.ConstructDepartmentName) as ConstructDepartmentName, max(T_CK_CheckCommonInfo.TrustDate) as TrustDate , max(T_CK_TrustReportInfo.AgeDay) as Days, max(T_CK_CheckFlowInfo.AllFlow) as AllFlow, max(T_CK_ReportPrint.PrintTarget) as PrintTarget, isnull(max(T_CK_ReportPrint.ReportPrintCount),0) as ReportPrintCount, max(CAST(T_CK_CheckCommonInfo.IsArchived AS int)) as IsArchived ,max(T_CK_TrustReportInfo.CreateDateTime) as CreateDateTime, CASE WHEN ISNULL(T_BASE_JCTreeForUser.CustomName,'')='' THEN T_BASE_JCTreeForUser.Name ELSE T_BASE_JCTreeForUser.CustomName END Name,MAX(T_CK_TrustReportInfo.ApproveDate) AS ApproveDate";
            // The last two entries are CASE expressions over the ReportPrintCount, PrintTarget and
            // IsArchived aliases, producing 打印状态 and 归档状态.
            result.SelectFieldsForHeadText = "ZRCode,Name " + ZrApplicationMap.ApplicationData.JCTreeItemHeaderText + ",CheckDepartment 检测部门,TrustID 委托编号 ,ReportID 报告编号,ProjectName 工程名称,ProjectCode 工程代码,ConstructDepartmentName 委托单位, TrustDate 委托日期,Days 报告天数,AllFlow 经历天数,ApproveDate 批准日期, CASE WHEN  ReportPrintCount>0  and PrintTarget!='归档打印' THEN '已打印' ELSE '未打印' end  打印状态, CASE WHEN  IsArchived=1 THEN '已归档' ELSE '未归档' end  归档状态 ";
            // Name and CustomName are grouped so the unaggregated Name CASE can sit beside the max
            // aggregates; ReportID is grouped for the same reason.
            result.GroupBy = "T_CK_CheckCommonInfo.TrustID,T_CK_TrustReportInfo.AgeDay,T_CK_TrustReportInfo.ReportID,T_CK_TrustReportInfo.CreateDateTime,T_BASE_JCTreeForUser.Name,T_BASE_JCTreeForUser.CustomName";
            // Checks T_CK_TrustReportInfo.IsDel in WHERE in addition to the sample, flow and tree
            // conditions.
            result.Where = " AND T_CK_CheckCommonInfo.SampleID=T_CK_CheckFlowInfo.SampleID AND T_CK_CheckCommonInfo.ZRCode=T_BASE_JCTreeForUser.ZRCode AND T_CK_TrustReportInfo.IsDel=0 AND T_CK_CheckFlowInfo.IsDel=0 AND T_CK_CheckCommonInfo.IsDel=0 AND T_BASE_JCTreeForUser.IsDel=0 AND T_CK_CheckCommonInfo.FC=T_CK_CheckFlowInfo.FC AND T_CK_CheckCommonInfo.FC=T_BASE_JCTreeForUser.FC" + string.Format(" AND T_CK_CheckCommonInfo.FC='{0}' AND T_CK_CheckCommonInfo.MSL<={1}", escapeSqlValue(fc), mslvInt);


            return result;
        }
        /// <summary>
        /// 报告登记
        /// </summary>
        private UserQueryWhere getPublicColumns_DefaultReportOld(string fc)
        {
            UserQueryWhere result = new UserQueryWhere();

            // Same shape as the report builder, but rooted at T_RP_TrustReportData, limited to
            // ReportType '报告' in both the print join and WHERE, and matching print rows on Days.
            result.Tables = "T_RP_TrustReportData left join T_CK_CheckCommonInfo on T_RP_TrustReportData.TrustID=T_CK_CheckCommonInfo.TrustID AND T_RP_TrustReportData.ZrCode=T_CK_CheckCommonInfo.ZrCode AND T_RP_TrustReportData.FC=T_CK_CheckCommonInfo.FC left join T_CK_CheckFlowInfo on T_CK_CheckCommonInfo.ZRCode=T_CK_CheckFlowInfo.ZRCode AND T_CK_CheckCommonInfo.SampleID=T_CK_CheckFlowInfo.SampleID AND T_CK_CheckCommonInfo.FC=T_CK_CheckFlowInfo.FC  left join T_BASE_JCTreeForUser on T_CK_CheckCommonInfo.ZrCode=T_BASE_JCTreeForUser.ZrCode and T_CK_CheckCommonInfo.FC=T_BASE_JCTreeForUser.FC and T_BASE_JCTreeForUser.Isdel=0 LEFT JOIN T_CK_ReportPrint on T_RP_TrustReportData.TrustID=T_CK_ReportPrint.TrustID and  T_RP_TrustReportData.ReportType='报告'  AND ISNULL(T_CK_ReportPrint.PrintTarget,'') !='归档打印' AND T_CK_ReportPrint.BackState=0 AND T_RP_TrustReportData.FC=T_CK_ReportPrint.FC AND T_RP_TrustReportData.ZRCode=T_CK_ReportPrint.ZRCode and isnull(T_RP_TrustReportData.Days,'')=isnull(T_CK_ReportPrint.Days,'') ";
            // ApproveDate comes from getCheckFiled_ForMax, a CASE on max(CurrentFlow) whose
            // branches are aggregates too, so it fits under the GROUP BY.
            result.SelectFields = " max(T_CK_CheckCommonInfo.ZrCode) as ZrCode,max(T_CK_CheckCommonInfo.CheckDepartment) as CheckDepartment, max(T_CK_CheckCommonInfo.TrustID) as TrustID ,T_RP_TrustReportData.ReportID as ReportID,max(T_CK_CheckCommonInfo.ProjectName) as ProjectName,max(T_CK_CheckCommonInfo.ProjectCode) as ProjectCode, max(T_CK_CheckCommonInfo.ConstructDepartmentName) as ConstructDepartmentName, max(T_CK_CheckCommonInfo.TrustDate) as TrustDate , max(T_RP_TrustReportData.Days) as Days, max(T_CK_CheckFlowInfo.AllFlow) as AllFlow, max(T_CK_ReportPrint.PrintTarget) as PrintTarget, isnull(max(T_CK_ReportPrint.ReportPrintCount),0) as ReportPrintCount, max(CAST(T_CK_CheckCommonInfo.IsArchived AS int)) as IsArchived ,max(T_RP_TrustReportData.CreateDateTime) as CreateDateTime, CASE WHEN LEN(T_BASE_JCTreeForUser.CustomName)=0 THEN T_BASE_JCTreeForUser.Name ELSE T_BASE_JCTreeForUser.Name END Name," + getCheckFiled_ForMax("ApproveDate", "T_CK_CheckFlowInfo");
            result.SelectFieldsForHeadText = "ZRCode,Name " + ZrApplicationMap.ApplicationData.JCTreeItemHeaderText + ",CheckDepartment 检测部门,TrustID 委托编号 ,ReportID 报告编号,ProjectName 工程名称,ProjectCode 工程代码,ConstructDepartmentName 委托单位, TrustDate 委托日期,Days 报告天数,AllFlow 经历天数,ApproveDate 批准日期, CASE WHEN  ReportPrintCount>0  and PrintTarget!='归档打印' THEN '已打印' ELSE '未打印' end  打印状态, CASE WHEN  IsArchived=1 THEN '已归档' ELSE '未归档' end  归档状态 ";
            result.GroupBy = "T_CK_CheckCommonInfo.TrustID,T_RP_TrustReportData.Days,T_RP_TrustReportData.ReportID,T_RP_TrustReportData.CreateDateTime,T_BASE_JCTreeForUser.Name,T_BASE_JCTreeForUser.CustomName";
            result.Where = " AND T_CK_CheckCommonInfo.SampleID=T_CK_CheckFlowInfo.SampleID AND T_CK_CheckCommonInfo.ZRCode=T_BASE_JCTreeForUser.ZRCode AND T_CK_CheckFlowInfo.IsDel=0 AND T_CK_CheckCommonInfo.IsDel=0 AND T_BASE_JCTreeForUser.IsDel=0 AND T_CK_CheckCommonInfo.FC=T_CK_CheckFlowInfo.FC AND T_CK_CheckCommonInfo.FC=T_BASE_JCTreeForUser.FC and T_RP_TrustReportData.ReportType='报告'   " + string.Format(" AND T_CK_CheckCommonInfo.FC='{0}' AND T_CK_CheckCommonInfo.MSL<={1}", escapeSqlValue(fc), mslvInt);


            return result;
        }
        /// <summary>
        /// 报告数据表查询
        /// </summary>
        private UserQueryWhere getPublicColumns_LEFTJOIN_Report(List<ColumnHeader_Multi> x, string fc)
        {
            UserQueryWhere result = new UserQueryWhere();
            List<string> tables = new List<string>(), selectFields = new List<string>(); ;
            List<string> columnheaderText = new List<string>();
            List<string> wheres = new List<string>();

            // The report table is the root and sample rows hang off it; every other configured
            // table is then joined through T_CK_CheckCommonInfo.
            tables.Add(" T_CK_TrustReportInfo LEFT JOIN T_CK_CheckCommonInfo ON T_CK_TrustReportInfo.TrustID=T_CK_CheckCommonInfo.TrustID AND T_CK_TrustReportInfo.ZrCode=T_CK_CheckCommonInfo.ZrCode AND T_CK_TrustReportInfo.FC=T_CK_CheckCommonInfo.FC ");
            //去除重复表
            List<string> tableNames = x.Select(i => i.TN).Distinct().ToList();
            // Each distinct table is joined once. T_CK_TrustReportInfo and T_CK_CheckCommonInfo
            // are already in the FROM, so they only contribute columns.
            foreach (var T in tableNames)
            {

                switch (T)
                {
                    case "T_SYS_Project":
                        tables.Add("LEFT JOIN T_SYS_Project ON T_SYS_Project.ProjectGuid=T_CK_CheckCommonInfo.ProjectGuid AND T_CK_CheckCommonInfo.IsDel=0 AND T_SYS_Project.IsDel=0 AND T_CK_CheckCommonInfo.FC=T_SYS_Project.FC");
                        break;
                    case "T_CK_TrustReportInfo":
                        //已经连接过了，跳过
                        break;
                    case "T_CK_CheckCommonInfo":
                        break;
                    default:
                        // Any other table joins on SampleID, IsDel=0 on both sides, and FC.
                        // T_CK_CheckFlowInfo also needs ZrCode to match and T_CK_TaskList drops
                        // rows with IsCancelled set; for other tables both extras are empty
                        // strings.
                        string cked = T == "T_CK_CheckFlowInfo" ? " AND T_CK_CheckCommonInfo.ZrCode=T_CK_CheckFlowInfo.ZrCode" : "";
                        string itilCk = T == "T_CK_TaskList" ? " AND T_CK_TaskList.IsCancelled=0" : "";
                        tables.Add(string.Format("LEFT JOIN {0} ON T_CK_CheckCommonInfo.SampleID={0}.SampleID AND T_CK_CheckCommonInfo.IsDel=0 AND {0}.IsDel=0 AND T_CK_CheckCommonInfo.FC={0}.FC {1} {2}", T, cked, itilCk));
                        break;
                }
                // Columns are collected table by table, in the order tables first appear, while
                // header text follows the configured order.
                var t = x.Where(i => i.TN == T);
                foreach (var h in t)
                {
                    // Day-dependent columns become the CASE from getCheckFiled; this builder runs
                    // only for the report ledger, so the CASE switches on
                    // T_CK_TrustReportInfo.AgeDay.
                    if (h.IsHaveDay)
                    {
                        selectFields.Add(getCheckFiled(h.CN, T));
                    }
                    else
                    {
                        selectFields.Add(string.Format("{0}.{1}", T, h.CN));
                    }

                }
            }

            //查询列装载
            foreach (var s in x)
            {
                columnheaderText.Add(string.Format("{0} {1}", s.CN, s.HT));
            }

            //row
            wheres.Add(string.Format("T_CK_CheckCommonInfo.IsDel=0 AND T_CK_CheckCommonInfo.FC='{0}'", escapeSqlValue(fc)));
            // This builder always applies the MSL ceiling.
            wheres.Add(string.Format("T_CK_CheckCommonInfo.MSL<={0}", mslvInt));

            //去除含有有表达式的字段
            foreach (var s in selectFields)
            {
                // The greedy pattern captures what follows the last dot: T_SYS_Project.ProjectName
                // gives ProjectName, while a getCheckFiled CASE ending '... else T.X end X ' gives
                // 'X end X '.
                Match match = Regex.Match(s, @"^[\s\S]*\.([\s\S]*)$");
                string cname = match.Groups[1].Value;
                // A captured name holding 'end', in a field that has both case and when, is a CASE
                // with a trailing alias. Splitting 'X end X ' on 'end' gives 'X'. The alias is
                // then cut so the expression ends in 'end', and the field becomes MAX(CASE ...
                // end) AS X.
                if (cname.ToLower().Contains("end") && s.ToLower().Contains("when") && s.ToLower().Contains("case"))
                {
                    var temp = cname.Split(new string[] { "end" }, StringSplitOptions.RemoveEmptyEntries); ;
                    var shortName = temp[0].Trim();
                    var value = s.Replace(string.Format("end {0}", shortName), "end");
                    cname = shortName;//去除含有的end
                    result.SelectFields += string.Format("MAX({0}) AS {1},", value, cname);
                }
                else
                {
                    // Plain columns are aggregated too because the query is grouped; the alias is
                    // the bare column name.
                    result.SelectFields += string.Format("MAX({0}) AS {1},", s, cname);
                }
            }
            // Drops the comma left after the last MAX(...) item.
            result.SelectFields = result.SelectFields.TrimEnd(new char[] { ',' });
            //group by
            result.GroupBy = "T_CK_CheckCommonInfo.TrustID,T_CK_TrustReportInfo.AgeDay,T_CK_TrustReportInfo.ReportID,T_BASE_JCTreeForUser.Name,T_BASE_JCTreeForUser.CustomName,T_CK_TrustReportInfo.CreateDateTime ";

            //from
            tables.Add("LEFT JOIN T_BASE_JCTreeForUser ON T_CK_CheckCommonInfo.ZrCode=T_BASE_JCTreeForUser.ZrCode AND T_BASE_JCTreeForUser.FC=T_CK_CheckCommonInfo.FC AND T_BASE_JCTreeForUser.IsDel=0");

            // Left unaggregated, which is valid because both Name and CustomName are in the GROUP
            // BY.
            result.SelectFields += ",CASE WHEN ISNULL(T_BASE_JCTreeForUser.CustomName,'')='' THEN T_BASE_JCTreeForUser.Name ELSE T_BASE_JCTreeForUser.CustomName END treeSampleName";

            // The tree name becomes the first header, under the alias treeSampleName.
            columnheaderText.Insert(0, "treeSampleName " + ZrApplicationMap.ApplicationData.JCTreeItemHeaderText);

            // A print row counts only with BackState=0, PrintType '报告', a target other than 归档打印,
            // and days equal to the report's AgeDay.
            tables.Add("LEFT JOIN T_CK_ReportPrint ON T_CK_TrustReportInfo.TrustID=T_CK_ReportPrint.TrustID AND T_CK_ReportPrint.BackState=0\r\n" +
                    "AND T_CK_TrustReportInfo.FC=T_CK_ReportPrint.FC AND T_CK_TrustReportInfo.ZRCode=T_CK_ReportPrint.ZRCode \r\n" +
                    "AND T_CK_ReportPrint.Days=T_CK_TrustReportInfo.AgeDay AND T_CK_ReportPrint.PrintType='报告' AND ISNULL(T_CK_ReportPrint.PrintTarget,'') !='归档打印' \r\n" +
                    "and isnull(T_CK_TrustReportInfo.AgeDay,'')=isnull(T_CK_ReportPrint.Days,'')");
            // ReportPrintCount falls back to 0 when no print row matched, which the 打印状态 header
            // CASE then shows as 未打印.
            result.SelectFields += ",isnull(MAX(T_CK_ReportPrint.ReportPrintCount),0) AS ReportPrintCount,max(T_CK_ReportPrint.PrintTarget) as PrintTarget ";
            columnheaderText.Add("CASE WHEN  ReportPrintCount>0 and PrintTarget!='归档打印' THEN '已打印' ELSE '未打印' END  打印状态");


            result.SelectFields += ",MAX(CAST(T_CK_CheckCommonInfo.IsArchived AS int)) AS IsArchived";
            columnheaderText.Add("CASE WHEN  IsArchived=1 THEN '已归档' ELSE '未归档' end  归档状态");

            result.SelectFields += ",MAX(T_CK_TrustReportInfo.CreateDateTime) AS CreateDateTime";

            // Pieces are joined with single spaces, so each piece after the root has to begin with
            // its own JOIN clause.
            result.Tables = string.Join(" ", tables);
            result.SelectFieldsForHeadText = string.Join(",", columnheaderText);
            // Puts the report table's IsDel check ahead of the sample IsDel, FC and MSL
            // conditions.
            result.Where = " AND T_CK_TrustReportInfo.IsDel=0 AND " + string.Join(" AND ", wheres);



            // Filter controls come only from configured columns flagged IsWhere; when none are
            // flagged the result is null, which addControl treats as no controls.
            result.NeedCreateControl = GetUserQueryWhereControlInfo(x.Where(i => i.IsWhere).ToList());

            return result;
        }

        /// <summary>
        /// 报告数据表查询
        /// </summary>
        private UserQueryWhere getPublicColumns_LEFTJOIN_ReportOld(List<ColumnHeader_Multi> x, string fc)
        {
            UserQueryWhere result = new UserQueryWhere();
            List<string> tables = new List<string>(), selectFields = new List<string>(); ;
            List<string> columnheaderText = new List<string>();
            List<string> wheres = new List<string>();

            // Same steps as getPublicColumns_LEFTJOIN_Report, with T_RP_TrustReportData as the
            // root table and its Days column in place of AgeDay in the grouping and the print
            // join.
            tables.Add(" T_RP_TrustReportData LEFT JOIN T_CK_CheckCommonInfo ON T_RP_TrustReportData.TrustID=T_CK_CheckCommonInfo.TrustID AND T_RP_TrustReportData.ZrCode=T_CK_CheckCommonInfo.ZrCode AND T_RP_TrustReportData.FC=T_CK_CheckCommonInfo.FC ");
            //去除重复表
            List<string> tableNames = x.Select(i => i.TN).Distinct().ToList();
            foreach (var T in tableNames)
            {

                switch (T)
                {
                    case "T_SYS_Project":
                        tables.Add("LEFT JOIN T_SYS_Project ON T_SYS_Project.ProjectGuid=T_CK_CheckCommonInfo.ProjectGuid AND T_CK_CheckCommonInfo.IsDel=0 AND T_SYS_Project.IsDel=0 AND T_CK_CheckCommonInfo.FC=T_SYS_Project.FC");
                        break;
                    case  "T_RP_TrustReportData":
                        //已经连接过了，跳过
                        break;
                    case "T_CK_CheckCommonInfo":
                        break;
                    default:
                        string cked = T == "T_CK_CheckFlowInfo" ? " AND T_CK_CheckCommonInfo.ZrCode=T_CK_CheckFlowInfo.ZrCode" : "";
                        string itilCk = T == "T_CK_TaskList" ? " AND T_CK_TaskList.IsCancelled=0" : "";
                        tables.Add(string.Format("LEFT JOIN {0} ON T_CK_CheckCommonInfo.SampleID={0}.SampleID AND T_CK_CheckCommonInfo.IsDel=0 AND {0}.IsDel=0 AND T_CK_CheckCommonInfo.FC={0}.FC {1} {2}", T, cked, itilCk));
                        break;
                }
                var t = x.Where(i => i.TN == T);
                foreach (var h in t)
                {
                    if (h.IsHaveDay)
                    {
                        selectFields.Add(getCheckFiled(h.CN, T));
                    }
                    else
                    {
                        selectFields.Add(string.Format("{0}.{1}", T, h.CN));
                    }

                }
            }

            //查询列装载
            foreach (var s in x)
            {
                columnheaderText.Add(string.Format("{0} {1}", s.CN, s.HT));
            }

            //row
            wheres.Add(string.Format("T_CK_CheckCommonInfo.IsDel=0 AND T_CK_CheckCommonInfo.FC='{0}'", escapeSqlValue(fc)));
            wheres.Add(string.Format("T_CK_CheckCommonInfo.MSL<={0}", mslvInt));

            //去除含有有表达式的字段
            foreach (var s in selectFields)
            {
                Match match = Regex.Match(s, @"^[\s\S]*\.([\s\S]*)$");
                string cname = match.Groups[1].Value;
                if (cname.ToLower().Contains("end") && s.ToLower().Contains("when") && s.ToLower().Contains("case"))
                {
                    var temp = cname.Split(new string[] { "end" }, StringSplitOptions.RemoveEmptyEntries); ;
                    var shortName = temp[0].Trim();
                    var value = s.Replace(string.Format("end {0}", shortName), "end");
                    cname = shortName;//去除含有的end
                    result.SelectFields += string.Format("MAX({0}) AS {1},", value, cname);
                }
                else
                {
                    result.SelectFields += string.Format("MAX({0}) AS {1},", s, cname);
                }
            }
            result.SelectFields = result.SelectFields.TrimEnd(new char[] { ',' });
            //group by
            result.GroupBy = "T_CK_CheckCommonInfo.TrustID,T_RP_TrustReportData.Days,T_RP_TrustReportData.ReportID,T_BASE_JCTreeForUser.Name,T_BASE_JCTreeForUser.CustomName,T_RP_TrustReportData.CreateDateTime ";

            //from
            tables.Add("LEFT JOIN T_BASE_JCTreeForUser ON T_CK_CheckCommonInfo.ZrCode=T_BASE_JCTreeForUser.ZrCode AND T_BASE_JCTreeForUser.FC=T_CK_CheckCommonInfo.FC AND T_BASE_JCTreeForUser.IsDel=0");

            result.SelectFields += ",CASE WHEN ISNULL(T_BASE_JCTreeForUser.CustomName,'')='' THEN T_BASE_JCTreeForUser.Name ELSE T_BASE_JCTreeForUser.CustomName END treeSampleName";

            columnheaderText.Insert(0, "treeSampleName " + ZrApplicationMap.ApplicationData.JCTreeItemHeaderText);

            tables.Add("LEFT JOIN T_CK_ReportPrint ON T_RP_TrustReportData.TrustID=T_CK_ReportPrint.TrustID AND T_CK_ReportPrint.BackState=0\r\n" +
                    "AND T_RP_TrustReportData.FC=T_CK_ReportPrint.FC AND T_RP_TrustReportData.ZRCode=T_CK_ReportPrint.ZRCode \r\n" +
                    "AND T_CK_ReportPrint.Days=T_RP_TrustReportData.Days  AND T_RP_TrustReportData.ReportType='报告' AND T_CK_ReportPrint.PrintType='报告'  AND ISNULL(T_CK_ReportPrint.PrintTarget,'') !='归档打印' \r\n" +
                    "and isnull(T_RP_TrustReportData.Days,'')=isnull(T_CK_ReportPrint.Days,'')");
            result.SelectFields += ",isnull(MAX(T_CK_ReportPrint.ReportPrintCount),0) AS ReportPrintCount,max(T_CK_ReportPrint.PrintTarget) as PrintTarget ";
            columnheaderText.Add("CASE WHEN  ReportPrintCount>0 and PrintTarget!='归档打印' THEN '已打印' ELSE '未打印' END  打印状态");


            result.SelectFields += ",MAX(CAST(T_CK_CheckCommonInfo.IsArchived AS int)) AS IsArchived";
            columnheaderText.Add("CASE WHEN  IsArchived=1 THEN '已归档' ELSE '未归档' end  归档状态");

            result.SelectFields += ",MAX(T_RP_TrustReportData.CreateDateTime) AS CreateDateTime";

            result.Tables = string.Join(" ", tables);
            result.SelectFieldsForHeadText = string.Join(",", columnheaderText);
            // Limits rows to ReportType '报告' in addition to the IsDel, FC and MSL conditions.
            result.Where = " AND T_RP_TrustReportData.ReportType='报告'  AND T_RP_TrustReportData.IsDel=0 AND " + string.Join(" AND ", wheres);



            result.NeedCreateControl = GetUserQueryWhereControlInfo(x.Where(i => i.IsWhere).ToList());

            return result;
        }
        /// <summary>
        /// 通用
        /// </summary>
        private UserQueryWhere getPublicColumns_LEFTJOIN(List<ColumnHeader_Multi> x, string fc)
        {
            UserQueryWhere result = new UserQueryWhere();
            List<string> tables = new List<string>(), selectFields = new List<string>(); ;
            List<string> columnheaderText = new List<string>();
            List<string> wheres = new List<string>();

            // Sample rows are the root here; each configured table is joined to them.
            tables.Add(" T_CK_CheckCommonInfo ");
            //去除重复表
            List<string> tableNames = x.Select(i => i.TN).Distinct().ToList();
            foreach (var T in tableNames)
            {

                 // Tables skipped here only add columns; T_CK_TrustReportInfo is joined further
                 // down in the report branch.
                 switch (T)
                {
                    case "T_SYS_Project":
                        tables.Add("LEFT JOIN T_SYS_Project ON T_SYS_Project.ProjectGuid=T_CK_CheckCommonInfo.ProjectGuid AND T_CK_CheckCommonInfo.IsDel=0 AND T_SYS_Project.IsDel=0 AND T_CK_CheckCommonInfo.FC=T_SYS_Project.FC");
                        break;
                    case "T_CK_CheckCommonInfo":
                        break;
                    case "T_RP_TrustReportData":
                        //当查询报告时已经连接过了，跳过
                        break;
                    case "T_CK_TrustReportInfo":
                        break;
                    default:
                        string cked = T == "T_CK_CheckFlowInfo" ? " AND T_CK_CheckCommonInfo.ZrCode=T_CK_CheckFlowInfo.ZrCode" : "";
                        string itilCk = T == "T_CK_TaskList" ? " AND T_CK_TaskList.IsCancelled=0" : "";
                        tables.Add(string.Format("LEFT JOIN {0} ON T_CK_CheckCommonInfo.SampleID={0}.SampleID AND T_CK_CheckCommonInfo.IsDel=0 AND {0}.IsDel=0 AND T_CK_CheckCommonInfo.FC={0}.FC {1} {2}", T, cked, itilCk));
                        break;
                }
                // Column and header handling matches the report builder; for non-report types
                // getCheckFiled switches on the table's own CurrentFlow column.
                var t = x.Where(i => i.TN == T);
                foreach (var h in t)
                {
                    if (h.IsHaveDay)
                    {
                        selectFields.Add(getCheckFiled(h.CN, T));
                    }
                    else
                    {
                        selectFields.Add(string.Format("{0}.{1}", T, h.CN));
                    }

                }
            }

            //查询列装载
            foreach (var s in x)
            {
                columnheaderText.Add(string.Format("{0} {1}", s.CN, s.HT));
            }

            //row
            wheres.Add(string.Format("T_CK_CheckCommonInfo.IsDel=0 AND T_CK_CheckCommonInfo.FC='{0}'", escapeSqlValue(fc)));
            // Only these four types get the MSL ceiling; 工时统计台账 and any other type filter on IsDel
            // and FC alone.
            if (queryType == QueryTypeEnum.报告台账 || queryType == QueryTypeEnum.试验台账 || queryType == QueryTypeEnum.委托台账 || queryType == QueryTypeEnum.收费台账)
                wheres.Add(string.Format("T_CK_CheckCommonInfo.MSL<={0}", mslvInt));
            //分组
            if (queryType == QueryTypeEnum.报告台账)
            {
               
                // This branch is reached through GetPublicColumns; columns are wrapped in max
                // because the query is grouped.
                foreach (var s in selectFields)
                {
                    Match match = Regex.Match(s, @"^[\s\S]*\.([\s\S]*)$");
                    string cname = match.Groups[1].Value;


                    // A CASE field's trailing alias is cut off before wrapping it in max, as in the
                    // report builder.
                    if (cname.ToLower().Contains("end") && s.ToLower().Contains("when") && s.ToLower().Contains("case"))
                    {
                        var shortName = cname.Split(new string[] { "end" }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
                        result.SelectFields += string.Format("max({0}) as {1},", s.Replace(string.Format("end {0}", shortName), "end"), shortName);
                    }
                    else
                    {
                        result.SelectFields += string.Format("max({0}) as {1},", s, cname);
                    }
                }
                result.SelectFields = result.SelectFields.TrimEnd(new char[] { ',' });
                //group by
                result.GroupBy = "T_CK_CheckCommonInfo.TrustID,T_CK_TrustReportInfo.Days,T_CK_TrustReportInfo.ReportID,T_BASE_JCTreeForUser.Name,T_BASE_JCTreeForUser.CustomName,T_CK_TrustReportInfo.CreateDateTime ";

                tables.Add("LEFT JOIN T_BASE_JCTreeForUser ON T_CK_CheckCommonInfo.ZrCode=T_BASE_JCTreeForUser.ZrCode AND T_BASE_JCTreeForUser.FC=T_CK_CheckCommonInfo.FC AND T_BASE_JCTreeForUser.IsDel=0");

                // T_CK_TrustReportInfo.Days is selected unaggregated, which works because it is in
                // the GROUP BY, as are the Name and CustomName behind treeSampleName.
                result.SelectFields += ",T_CK_TrustReportInfo.Days,CASE WHEN ISNULL(T_BASE_JCTreeForUser.CustomName,'')='' THEN T_BASE_JCTreeForUser.Name ELSE T_BASE_JCTreeForUser.CustomName END treeSampleName";

                // One inserted string that already holds a comma adds two headers at the front:
                // the tree name and Days 报告天数.
                columnheaderText.Insert(0, "treeSampleName " + ZrApplicationMap.ApplicationData.JCTreeItemHeaderText + ",Days 报告天数");

                // An inner join, so samples without a non-deleted '报告' row in T_CK_TrustReportInfo
                // are left out.
                tables.Add("inner join T_CK_TrustReportInfo on \r\n" +
                    "T_CK_CheckCommonInfo.TrustID=T_CK_TrustReportInfo.TrustID AND T_CK_CheckCommonInfo.ZrCode=T_CK_TrustReportInfo.ZrCode \r\n" +
                    "and  T_CK_CheckCommonInfo.FC=T_CK_TrustReportInfo.FC and T_CK_TrustReportInfo.Isdel=0 and T_CK_TrustReportInfo.ReportType='报告' ");


                // Print rows are matched by TrustID, FC, ZRCode and days; this join sets no
                // condition on BackState or PrintTarget.
                tables.Add("LEFT JOIN T_CK_ReportPrint on T_CK_TrustReportInfo.TrustID=T_CK_ReportPrint.TrustID \r\n" +
                    "AND T_CK_TrustReportInfo.FC=T_CK_ReportPrint.FC AND T_CK_TrustReportInfo.ZRCode=T_CK_ReportPrint.ZRCode \r\n" +
                    "AND T_CK_TrustReportInfo.ReportType='报告' \r\n" +
                    "and isnull(T_CK_TrustReportInfo.Days,'')=isnull(T_CK_ReportPrint.Days,'')");
                result.SelectFields += ",isnull(max(T_CK_ReportPrint.ReportPrintCount),0) as ReportPrintCount";
                // Here 打印状态 depends on ReportPrintCount alone.
                columnheaderText.Add("CASE WHEN  ReportPrintCount>0 THEN '已打印' ELSE '未打印' end  打印状态");


                result.SelectFields += ",max(T_CK_TrustReportInfo.CreateDateTime) as CreateDateTime";

            }
            else
            {
                // Non-grouped types: the tree name is a plain select item and SelectFields is a
                // straight comma join.
                tables.Add("LEFT JOIN T_BASE_JCTreeForUser ON T_CK_CheckCommonInfo.ZrCode=T_BASE_JCTreeForUser.ZrCode AND T_BASE_JCTreeForUser.FC=T_CK_CheckCommonInfo.FC AND T_BASE_JCTreeForUser.IsDel=0");
                selectFields.Add("CASE WHEN ISNULL(T_BASE_JCTreeForUser.CustomName,'')='' THEN T_BASE_JCTreeForUser.Name ELSE T_BASE_JCTreeForUser.CustomName END treeSampleName");
                columnheaderText.Insert(0, "treeSampleName " + ZrApplicationMap.ApplicationData.JCTreeItemHeaderText);
                if (queryType == QueryTypeEnum.委托台账)
                {
                    // If the configuration lists T_CK_TrustConfirm, the generic join above already
                    // begins with 'LEFT JOIN T_CK_TrustConfirm' and no second join is added. The
                    // join added here refers to T_CK_CheckFlowInfo, so that table must be joined
                    // as well.
                    if (tables.Where(i => i.StartsWith("LEFT JOIN T_CK_TrustConfirm")).FirstOrDefault() == null)
                    {
                        tables.Add("left join T_CK_TrustConfirm on T_CK_CheckFlowInfo.sampleid=T_CK_TrustConfirm.sampleid AND T_CK_CheckFlowInfo.ZrCode=T_CK_TrustConfirm.ZrCode and  T_CK_CheckFlowInfo.FC=T_CK_TrustConfirm.FC and T_CK_TrustConfirm.Isdel=0 ");
                    }
                    selectFields.Add("case T_CK_TrustConfirm.isConfirm when '1' then '已确认' else '待确认' end isConfirm");
                    // CreateTime is added unless the configuration already selects
                    // T_CK_TrustConfirm.CreateTime as a plain column.
                    if (selectFields.Where(i => i == "T_CK_TrustConfirm.CreateTime").FirstOrDefault() == null)
                    {
                        selectFields.Add("T_CK_TrustConfirm.CreateTime CreateTime");
                    }


                    // Inserts shift earlier headers right: with the tree name first, isConfirm
                    // goes to 0 and CreateTime to 1, so the headers start isConfirm, CreateTime,
                    // treeSampleName. CreateTime is skipped when a header already starts with
                    // 'CreateTime 确认日期'.
                    columnheaderText.Insert(0, "isConfirm 委托确认");
                    if (columnheaderText.Where(i => i.StartsWith("CreateTime 确认日期")).FirstOrDefault() == null)
                    {
                        columnheaderText.Insert(1, "CreateTime 确认日期");
                    }
                }

                result.SelectFields = string.Join(",", selectFields);
            }

            result.Tables = string.Join(" ", tables);
            result.SelectFieldsForHeadText = string.Join(",", columnheaderText);
            // No table IsDel prefix here: the tail is ' AND ' followed by the sample IsDel and FC
            // and, for four types, MSL.
            result.Where = " AND " + string.Join(" AND ", wheres);



            result.NeedCreateControl = GetUserQueryWhereControlInfo(x.Where(i => i.IsWhere).ToList());

            return result;
        }


        /// <summary>
        /// Builds a CASE that picks one of several day-suffixed copies of a column. Example: with
        /// SystemUsingAgeDay holding 7, a non-report type and getCheckFiled("ProveDate",
        /// "T_CK_CheckFlowInfo"), the result is ' Case T_CK_CheckFlowInfo.CurrentFlow  when '7'
        /// then T_CK_CheckFlowInfo.ProveDate7  else  T_CK_CheckFlowInfo.ProveDate end ProveDate '.
        /// </summary>
        private string getCheckFiled(string field,string tableName)
        {
            StringBuilder str = new StringBuilder();
            // The report ledger switches on the report row's AgeDay; other types switch on
            // CurrentFlow of the table passed in.
            if (queryType == QueryTypeEnum.报告台账)
            {
                str.Append(" CASE T_CK_TrustReportInfo.AgeDay ");
            }
            else
            {
                str.Append(" Case " + tableName + ".CurrentFlow ");
            }
            // Each list value is compared as a string literal and also appended to the column
            // name.
            foreach (var r in ApplicationData.SystemUsingAgeDay)
            {
                str.Append(string.Format(" when '{0}' then {2}.{1}{0}", r, field,tableName));
            }
            // The else branch reads the unsuffixed column, and the alias is the field's own name;
            // the report builders' regex relies on this trailing 'end field' pattern.
            str.Append(string.Format("  else  {2}.{0} end {1} ", field, field,tableName));
            return str.ToString();
        }
        /// <summary>
        /// Same CASE as getCheckFiled, but it always switches on CurrentFlow and wraps every
        /// operand in max so it fits a grouped select. For ApproveDate and a value 7 it gives 'Case
        /// max(T.CurrentFlow ) when '7' then max(T.ApproveDate7) ... else max(T.ApproveDate) end
        /// ApproveDate'.
        /// </summary>
        private string getCheckFiled_ForMax(string field, string tableName)
        {
            StringBuilder str = new StringBuilder();
            str.Append(" Case max(" + tableName + ".CurrentFlow )");
            foreach (var r in ApplicationData.SystemUsingAgeDay)
            {
                str.Append(string.Format(" when '{0}' then max({2}.{1}{0}) ", r, field, tableName));
            }
            str.Append(string.Format("  else  max({2}.{0})  end {1} ", field, field, tableName));
            return str.ToString();
        }
        /// <summary>
        /// 通用[放弃]
        /// </summary>
        private UserQueryWhere getPublicColumns_Inner( List<ColumnHeader_Multi> x, string fc)
        {
            UserQueryWhere result = new UserQueryWhere();
            List<string> SelectFields = new List<string>(), DataGridViewFields = new List<string>(); ;
            List<string> columnheaderText = new List<string>();
            List<string> wheres = new List<string>();
            //去除重复表
            List<string> tableNames = x.Select(i => i.TN).Distinct().ToList();
            // Lists the tables comma-separated and joins them in WHERE rather than with JOIN
            // clauses.
            result.Tables = string.Join(",", tableNames);
            foreach (var T in tableNames)
            {

                wheres.Add(string.Format("{0}.IsDel=0", T));
                var t = x.Where(i => i.TN == T);
                foreach (var h in t)
                {
                    SelectFields.Add(string.Format("{0}.{1}", T, h.CN));
                }
            }


            //查询列装载
            foreach (var s in x)
            {
                columnheaderText.Add(string.Format("{0} {1}", s.CN, s.HT));
            }


            //row
            for (int i = 0; i < tableNames.Count - 1; i++)
            {
                // Chains neighbours in first-appearance order: tables A, B, C give A=B and B=C on
                // SampleID and FC, and a single table gives no pair.
                wheres.Add(string.Format("{0}.SampleID={1}.SampleID AND {0}.FC={1}.FC", tableNames[i], tableNames[i + 1]));

            }
            result.Tables += ",T_BASE_JCTreeForUser";
            SelectFields.Add("CASE WHEN ISNULL(T_BASE_JCTreeForUser.CustomName,'')='' THEN T_BASE_JCTreeForUser.Name ELSE T_BASE_JCTreeForUser.CustomName END treeSampleName");

            columnheaderText.Insert(0, "treeSampleName " + ZrApplicationMap.ApplicationData.JCTreeItemHeaderText);

            // The tree table is tied to T_CK_CheckCommonInfo and filtered on FC; this builder adds
            // no MSL filter.
            wheres.Add("T_BASE_JCTreeForUser.ZrCode=T_CK_CheckCommonInfo.ZrCode");
            wheres.Add("T_BASE_JCTreeForUser.IsDel=0");
            wheres.Add("T_BASE_JCTreeForUser.FC='" + escapeSqlValue(fc) + "'");

            //赋值

            result.SelectFields = string.Join(",", SelectFields);
            result.SelectFieldsForHeadText = string.Join(",", columnheaderText);
            // Joined without a leading ' AND ', unlike the other builders' Where strings.
            result.Where = string.Join(" AND ", wheres);



            result.NeedCreateControl = GetUserQueryWhereControlInfo(x.Where(i => i.IsWhere).ToList());

            return result;
        }


        /// <summary>
        /// 获取用户自定义列
        /// </summary>
        private ColumnHeaders GetPrivateColumnHeaders(string zrcode, bool in_db, string fc)
        {
            // Reads the column configuration for one zrcode and this queryType.
            ColumnHeaders headers = FenmeFenUserConfig.Helper.GetCustomQueryWhere(zrcode, queryType.ToString(), fc);
            return headers;
        }
        /// <summary>
        /// 将自定义列，转化为查询控件
        /// </summary>
        private List<UserQueryWhereControlInfo> GetUserQueryWhereControlInfo(ColumnHeaders chs)
        {
            // Null or empty headers give null rather than an empty list; processMergeAndSort
            // treats that null as no private filters.
            if (chs == null || chs.CHs.Count == 0)
            {
                return null;
            }
            else
            {
                List<UserQueryWhereControlInfo> result = new List<UserQueryWhereControlInfo>();
                foreach (var w in chs.CHs)
                {
                    if (!w.IsWhere)
                        continue;
                    // Every control takes the header group's TN as its table; this overload does
                    // not copy IsHaveDay.
                    result.Add(new UserQueryWhereControlInfo { TableName = chs.TN, ColumnName = w.CN, LabelText = w.HT, WhereIndex = w.WhereIndex, WhereType = w.WhereType, WhereEnum = w.WhereEnum });

                }
                return result;
            }
        }
        /// <summary>
        /// 根据zrcode得到私有的属性
        /// </summary>
        public Tuple<ColumnHeaders, List<UserQueryWhereControlInfo>> GetPrivateQueryWhereControlInfo(string zrcode, string fc)
        {
            // Returns the raw headers as Item1, stored as PrivateColumns, and their filter
            // controls as Item2.
            ColumnHeaders headers = GetPrivateColumnHeaders(zrcode, true, fc);
            List<UserQueryWhereControlInfo> li = GetUserQueryWhereControlInfo(headers);

            return new Tuple<ColumnHeaders, List<UserQueryWhereControlInfo>>(headers, li);
        }

        /// <summary>
        /// 将自定义列，转化为查询控件
        /// </summary>
        public List<UserQueryWhereControlInfo> GetUserQueryWhereControlInfo(List<ColumnHeader_Multi> list)
        {
            // Same null-for-empty rule as the header overload.
            if (list == null || list.Count == 0)
            {
                return null;
            }
            else
            {
                List<UserQueryWhereControlInfo> result = new List<UserQueryWhereControlInfo>();
                foreach (var w in list)
                {
                    if (!w.IsWhere)
                        continue;
                    // Each item keeps its own TN and its IsHaveDay flag; items not flagged IsWhere
                    // are skipped.
                    result.Add(new UserQueryWhereControlInfo { TableName = w.TN, ColumnName = w.CN, LabelText = w.HT, WhereIndex = w.WhereIndex, WhereType = w.WhereType, WhereEnum = w.WhereEnum ,IsHaveDay= w.IsHaveDay });

                }
                return result;
            }
        }

        /// <summary>
        /// 创建查询控件]
        /// </summary>
        public void CreateControl(string zrcode, GroupBox parent, UserQueryWhere userQueryWhere)
        {

            // Clears any earlier panel so the GroupBox holds only this query's filters.
            RemoveControl(parent);

            // A plain Panel with absolute positions; addControl works out each control's Left and
            // Top itself.
            Panel table = new Panel();

            table.Dock = DockStyle.Top;
            // NeedCreateControl may be null, in which case addControl sets the panel height to 0.
            addControl(table, userQueryWhere.NeedCreateControl, parent.Width);

            parent.Controls.Add(table);
            table.AutoSize = true;
            // The GroupBox takes the panel's height once AutoSize has been switched on for it.
            parent.Height = table.Height;

            //缓存为table,获取时重新add进去。
            userQueryWhere.QueryPanel = table;

        }
        /// <summary>
        /// 添加到查询域中
        /// </summary>
        private void addControl(Panel tlp, List<UserQueryWhereControlInfo> list, int parentWidth)
        {

            Console.WriteLine("addControl");
            // Nothing to show: zero height and no controls.
            if (list == null || list.Count == 0)
            {
                tlp.Height = 0;
                return;
            }
            Console.WriteLine("addControl,count:" + list.Count);
            //添加并显示
            List<Control> li = new List<Control>();
            // Rows follow WhereIndex ascending; OrderBy is stable, so equal indexes keep their
            // list order.
            var li2 = list.OrderBy(n => n.WhereIndex);


            // Row counter: each row sits 27 pixels below the previous one, whatever its type.
            int whereIndex = 0;
            foreach (var w in li2)
            {
                w.ListControl = new List<Control>();
                //标题
                Label tla = new Label();

                tla.AutoSize = false;
                tla.TextAlign = ContentAlignment.MiddleRight;
                tla.Text = w.LabelText;
                // A fixed 53-pixel, right-aligned label, so each input starts at x = 18 + 53 = 71.
                tla.Size = new Size(53, 12);
                tla.Left = 18;
                // Labels sit 3 pixels lower than the inputs: in row 2 the label top is 9 + 54 = 63
                // and the input top is 60.
                tla.Top = 9 + whereIndex * 27;
                li.Add(tla);


                // WhereType text picks the input: a text box, two date pickers or a combo box. Any
                // other type gets only its label but still takes up a row.
                if (w.WhereType == "文本")
                {
                    TextBox tx = new TextBox();
                    tx.Width = 157;
                    tx.Left = tla.Width + tla.Left;
                    tx.Top = 6 + whereIndex * 27;
                    tx.Tag = w;
                    li.Add(tx);

                    // ListControl keeps this filter's inputs so their values can be read later;
                    // the text box's Tag also points back to the filter info.
                    w.ListControl.Add(tx);
                }
                else if (w.WhereType == "日期")
                {
                    DateTimePicker datetimePicker1 = new DateTimePicker();

                    // Each picker shows a check box and starts unchecked, the same state
                    // clearControl restores.
                    datetimePicker1.ShowCheckBox = true;

                    datetimePicker1.Format = DateTimePickerFormat.Short;
                    datetimePicker1.Left = tla.Width + tla.Left;
                    datetimePicker1.Checked = false;
                    datetimePicker1.Top = 6 + whereIndex * 27;
                    datetimePicker1.Width = 100;
                    datetimePicker1.Tag = w;

                    Label tla2 = new Label();
                    tla2.Text = "—";
                    tla2.AutoSize = true;
                    tla2.Width = 17;
                    // The dash sits right after the first 100-pixel picker, and the second picker
                    // follows the dash, keeping both pickers on one row.
                    tla2.Left = datetimePicker1.Width + datetimePicker1.Left;
                    tla2.Top = datetimePicker1.Top + 5;

                    DateTimePicker datetimePicker12 = new DateTimePicker();

                    datetimePicker12.ShowCheckBox = true;
                    datetimePicker12.Checked = false;
                    datetimePicker12.Format = DateTimePickerFormat.Short;
                    datetimePicker12.Left = tla2.Left + tla2.Width;
                    datetimePicker12.Top = 6 + whereIndex * 27;
                    datetimePicker12.Width = 100;
                    datetimePicker12.Tag = w;
                    li.Add(datetimePicker1);
                    li.Add(datetimePicker12);

                    li.Add(tla2);

                    // Both pickers go into ListControl, first picker then second.
                    w.ListControl.Add(datetimePicker1);
                    w.ListControl.Add(datetimePicker12);

                }
                else if (w.WhereType == "枚举")
                {
                    ComboBox Cob = new ComboBox();
                    // The options are WhereEnum split on commas: 'a,b,c' gives three items, with
                    // spaces kept as they are.
                    Cob.Items.AddRange(w.WhereEnum.Split(new char[] { ',' }));
                    Cob.Left = tla.Width + tla.Left;
                    Cob.Top = 6 + whereIndex * 27;
                    Cob.Width = 157;

                    li.Add(Cob);


                    w.ListControl.Add(Cob);
                }
                // Incremented after every filter, including those of an unknown type.
                whereIndex++;
            }
            // All controls go straight into the panel, which is why clearControl only has to look
            // at its direct children.
            tlp.Controls.AddRange(li.ToArray());
        }
        public void RemoveControl(GroupBox parent)
        {
            // Only Panel children are taken out; other controls placed directly in the GroupBox
            // stay.
            foreach (Control control in parent.Controls)
            {
                if (control is Panel)
                {
                    // The panel is detached, not disposed, so a cached panel can be added to a
                    // GroupBox again.
                    control.Parent = null;
                    parent.Controls.Remove(control);
                }

            }
        }
        /// <summary>
        /// Same as the GroupBox overload, for a Panel container.
        /// </summary>
        public void RemoveControl(Panel parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is Panel)
                {
                    control.Parent = null;
                    parent.Controls.Remove(control);
                }

            }
        }

        private void clearControl(Panel parent)
        {
            // Resets the inputs to their just-built state: text boxes and combo boxes to empty
            // text, date pickers to unchecked. Labels are left as they are.
            foreach (Control control in parent.Controls)
            {
                // TextBoxBase covers TextBox as well as other text box kinds.
                if (control is TextBoxBase)
                {
                    (control as TextBoxBase).Text = "";
                }
                else if (control is ComboBox)
                {
                    (control as ComboBox).Text = "";
                }
                else if (control is DateTimePicker)
                {
                    (control as DateTimePicker).Checked = false;
                }


            }
        }
    }
}

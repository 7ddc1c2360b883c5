/*
 * Keeps per-user column layouts in T_SYS_CustomQueryWhere, where each row is keyed by zrCode,
 * Classify, IsMultiTable and FC and holds its columns as JSON in ColumnsArray. SaveColumns inserts
 * or updates that row, and the Get methods read it back and deserialize it into ColumnHeaders or
 * ColumnHeader_Multi lists. The Clear methods null the JSON and stamp the current user and
 * machine. SetColumnsTrial and SetColumnsAudit change a deserialized multi-table list in place,
 * adding the columns those queries always need.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZrApplicationMap;
using DataBaseRemark;
using Newtonsoft.Json;
using BRARITOR.Model.Query;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;

namespace FenmeFenUserConfig
{
    public class BllFenmeFenUserConfig
    {
        DataBaseRemark.BllDataBaseRemark helper;
        public BllFenmeFenUserConfig()
        {
            helper = new BllDataBaseRemark();
        }
        /// <summary>
        /// Doubles single quotes for use inside quoted SQL literals, so O'Brien becomes O''Brien.
        /// Null passes through unchanged.
        /// </summary>
        static string SafeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// 查询用户自定义查询是否存在
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="classify"></param>
        /// <param name="isMultiTable"></param>
        /// <returns></returns>
        static bool exists(string zrCode, string classify, bool isMultiTable,string fc)
        {
            // The method reports whether a live row exists for all four keys, returning true when
            // GetSingle yields non-empty text.
            string sql = string.Format("SELECT 1 FROM T_SYS_CustomQueryWhere WHERE IsDel=0 AND zrCode='{0}' AND Classify='{1}' AND IsMultiTable={2} AND FC='{3}'", SafeSql(zrCode), SafeSql(classify), isMultiTable.ToInt(), SafeSql(fc));
            string s = BRARITOR.Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
            return !string.IsNullOrEmpty(s);
        }
        public static ColumnHeaders GetColumnHeader(string zrCode, string classify, string fc)
        {
            // This reads the single-table layout (isMultiTable=0). An empty or missing
            // ColumnsArray gives null, and any other value must be JSON for one ColumnHeaders
            // object.
            string sql = string.Format("SELECT ColumnsArray FROM T_SYS_CustomQueryWhere WHERE IsDel=0  AND isMultiTable=0 AND zrCode='{0}' AND Classify='{1}' AND FC='{2}'", SafeSql(zrCode), SafeSql(classify), SafeSql(fc));
            string s = BRARITOR.Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
            if (string.IsNullOrEmpty(s))
                return null;
            return JsonConvert.DeserializeObject<ColumnHeaders>(s);
        }
        public static List<ColumnHeader_Multi> GetColumnHeader_Multi(string zrCode, string classify, string fc)
        {
            // This is the multi-table variant: it reads the isMultiTable=1 row, gives null when
            // nothing is stored, and otherwise deserializes a JSON array.
            string sql = string.Format("SELECT ColumnsArray FROM T_SYS_CustomQueryWhere WHERE IsDel=0 AND isMultiTable=1 AND zrCode='{0}' AND Classify='{1}' AND FC='{2}'", SafeSql(zrCode), SafeSql(classify), SafeSql(fc));
            string s = BRARITOR.Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
            if (string.IsNullOrEmpty(s))
                return null;
            return JsonConvert.DeserializeObject<List<ColumnHeader_Multi>>(s);
        }

        public bool SaveColumns(string zrCode, string columns, string classify, bool isMultiTable, string fc)
        {
            // Works as an upsert. When a matching live row already exists, only its ColumnsArray
            // and modify stamps change; otherwise a new row is inserted with the four keys.
            return exists(zrCode, classify, isMultiTable, fc) ? updateColumns(zrCode, columns, classify, isMultiTable, fc) : addColumns(zrCode, columns, classify, isMultiTable, fc);
        }
        bool addColumns(string zrCode, string columns, string classify, bool isMultiTable, string fc)
        {
            string sql = string.Format("INSERT INTO T_SYS_CustomQueryWhere (ColumnsArray,ZrCode,Classify,IsMultiTable,FC)" +
                "VALUES('{0}','{1}','{2}','{3}','{4}')", SafeSql(columns), SafeSql(zrCode), SafeSql(classify), isMultiTable.ToInt(), SafeSql(fc));
            // The insert sets only these five columns, and the method succeeds only when exactly
            // one row is affected.
            bool b2 = BRARITOR.Runtime.SQLObbeVik.ExecuteSql(sql) == 1;
            return b2;
        }
        /// <summary>
        /// 修改查询列
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        bool updateColumns(string zrCode, string columns, string classify, bool isMultiTable, string fc)
        {
            // The update refreshes the modify time, user and machine along with ColumnsArray. It
            // can touch every live row matching the keys, and any positive count counts as
            // success.
            string sql = "UPDATE T_SYS_CustomQueryWhere SET" +
                string.Format(" LastModifyDateTime=GETDATE(),LastModifyUser='{0}',LastModifyMachineInfo='{1}',ColumnsArray='{2}'",
                SafeSql(ApplicationData.CurrentUserName), SafeSql(ApplicationData.MachineInfo), SafeSql(columns)) +
                string.Format(" WHERE IsDel=0 AND FC='{0}' AND ZrCode='{1}' AND Classify='{2}' AND IsMultiTable='{3}'", SafeSql(fc), SafeSql(zrCode), SafeSql(classify), isMultiTable.ToInt());
            return BRARITOR.Runtime.SQLObbeVik.ExecuteSql(sql) > 0;
        }

        public bool ClearColumns(string zrCode, string classify, string fc)
        {
            List<string> SQLStringList = new List<string>();
            // IsMultiTable is not in this filter, so both the single-table and the multi-table
            // layouts for the user, Classify and FC are nulled. The rows stay live.
            SQLStringList.Add(string.Format("UPDATE T_SYS_CustomQueryWhere SET ColumnsArray=NULL,LastModifyDateTime=GETDATE()," +
                "LastModifyUser='{3}',LastModifyMachineInfo='{4}' WHERE IsDel=0 AND FC='{0}' AND ZrCode='{1}' AND Classify='{2}'", SafeSql(fc), SafeSql(zrCode), SafeSql(classify), SafeSql(ApplicationData.CurrentUserName), SafeSql(ApplicationData.MachineInfo)));
            return BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(SQLStringList) > 0;
        }
        public bool ClearColumnsOrder(string classify, string fc)
        {
            List<string> SQLStringList = new List<string>();
            // Clears the shared sort layout: ZrCode is fixed to ALL and the classify gets the
            // suffix 排序, so 样品审核 targets Classify 样品审核排序.
            SQLStringList.Add(string.Format("UPDATE T_SYS_CustomQueryWhere SET ColumnsArray=NULL,LastModifyDateTime=GETDATE()," +
                "LastModifyUser='{2}',LastModifyMachineInfo='{3}' WHERE IsDel=0 AND FC='{0}' AND ZrCode='ALL' AND Classify='{1}排序'", SafeSql(fc), SafeSql(classify), SafeSql(ApplicationData.CurrentUserName), SafeSql(ApplicationData.MachineInfo)));
            // Unlike ClearColumns, a zero count still returns true, so having no sort row to clear
            // is not a failure.
            return BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(SQLStringList) >= 0;
        }
        /// <summary>
        /// 获取其他查询的列
        /// </summary>
        /// <returns></returns>
        public static List<ColumnHeader_Multi> GetOtherQueryColumns(string zrCode, string classify, string fc)
        {
            string sql = string.Format("SELECT ColumnsArray FROM T_SYS_CustomQueryWhere WHERE IsDel=0 AND isMultiTable=1 AND zrCode='{0}' AND Classify='{1}' AND FC='{2}'", SafeSql(zrCode), SafeSql(classify), SafeSql(fc));
            string s = BRARITOR.Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
            // Runs the same query as GetColumnHeader_Multi, but returns an empty list instead of
            // null when nothing is stored.
            List<ColumnHeader_Multi> ML = null;
            if (!string.IsNullOrEmpty(s))
                ML = JsonConvert.DeserializeObject<List<ColumnHeader_Multi>>(s);
            else
                ML = new List<ColumnHeader_Multi>();
            // Sorting goes through ColumnHeader.CompareTo, which orders by Index, so the list
            // comes back in display order.
            ML.Sort();
            return ML;
        }
        public static void SetColumnsTrial(List<ColumnHeader_Multi> listColumns)
        {
            // Maps lower-cased CN to lower-cased HT for the columns already chosen, so the later
            // checks match names regardless of case. A duplicate CN throws in Add, and a null CN
            // or HT throws in ToLower.
            Dictionary<string, string> d = new Dictionary<string, string>();
            foreach (var v in listColumns)
            {
                // Day-bearing columns from T_CK_CheckFlowInfo have their CN rewritten by the
                // helper before being recorded, so the dictionary key is the rewritten name.
                if (v.IsHaveDay)
                {
                    if (v.TN == "T_CK_CheckFlowInfo")
                        v.CN = BRARITOR.Sample.Helper.GetDateFiledForHeader("T_CK_CheckFlowInfo", "CurrentFlow", v.CN, v.HT);
                }
                d.Add(v.CN.ToLower(), v.HT.ToLower());
            }

            // Counting resumes at the current maximum Index, not one past it. With Indexes 1, 2
            // and 3, the first added column also gets 3 and the next gets 4. An empty list starts
            // at 1.
            int index = listColumns.HasItem() ? listColumns.Max(x => x.Index) : 1;
            // zrcode is added with H set to 1, which marks it hidden by default, so the column is
            // present in the query without being shown.
            if (!d.ContainsKey("zrcode"))
            {
                listColumns.Add(new ColumnHeader_Multi()
                {
                    H = 1,
                    CN = "zrcode",
                    HT = "zrcode",
                    TN = "T_CK_CheckCommonInfo",
                    Index = index++
                });
            }
            #region MyRegion
            // The tree column is always inserted at position 0, whether or not it already exists.
            // Its Index comes after the zrcode column, so sorting by Index would move it out of
            // first place.
            listColumns.Insert(0, new ColumnHeader_Multi()
            {
                CN = BRARITOR.Sample.Helper.GetZrCodeNameHeader("T_Base_JCTreeForUser", ApplicationData.JCTreeItemHeaderText),
                HT = ApplicationData.JCTreeItemHeaderText,
                TN = "T_Base_JCTreeForUser",
                Index = index++
            });

            // Each required column is appended only when its lower-cased CN is missing, so a user
            // column named SampleID stops this one being added.
            if (!d.ContainsKey("sampleid"))
                listColumns.Add(new ColumnHeader_Multi()
                {
                    CN = "sampleid",
                    HT = "样品编号",
                    TN = "T_CK_CheckCommonInfo",
                    Index = index++
                });
            if (!d.ContainsKey("trustid"))
                listColumns.Add(new ColumnHeader_Multi()
                {
                    CN = "trustid",
                    HT = "委托编号",
                    TN = "T_CK_CheckCommonInfo",
                    Index = index++
                });
            if (!d.ContainsKey("currentflow"))
                listColumns.Add(new ColumnHeader_Multi()
                {
                    CN = "currentflow",
                    HT = "当前龄期",
                    TN = "T_CK_CheckFlowInfo",
                    Index = index++
                });
            if (!d.ContainsKey("allflow"))
                listColumns.Add(new ColumnHeader_Multi()
                {
                    CN = "allflow",
                    HT = "经历龄期",
                    TN = "T_CK_CheckFlowInfo",
                    Index = index++
                });
            if (!d.ContainsKey("checkdatestart"))
                listColumns.Add(new ColumnHeader_Multi()
                {
                    CN = "CheckDateStart",
                    HT = "检验日期",
                    TN = "T_CK_CheckFlowInfo",
                    Index = index++
                });
            // This key and IsBack are added hidden (H=1), so they are always selected but not
            // displayed.
            if (!d.ContainsKey("branchreporttrunksampleid"))
            {
                listColumns.Add(new ColumnHeader_Multi()
                {
                    H = 1,
                    CN = "branchreporttrunksampleid",
                    HT = "branchreporttrunksampleid",
                    TN = "T_CK_CheckCommonInfo",
                    Index = index++
                });
            }
            if (!d.ContainsKey("isback"))
            {
                listColumns.Add(new ColumnHeader_Multi()
                {
                    H = 1,
                    CN = "IsBack",
                    HT = "是否退回",
                    TN = "T_CK_CheckFlowInfo",
                    Index = index++
                });
            }
            #endregion

            // The status column is always added with no TN or HT. Its CASE expression names
            // T_CK_CheckFlowInfo and an alias temp2, so the surrounding query must provide both
            // names.
            listColumns.Add(new ColumnHeader_Multi
            {
                CN = "CASE WHEN T_CK_CheckFlowInfo.IsBack=1 THEN '退回' WHEN ISNULL(temp2.SampleID,'')!='' THEN '已采集' ELSE '未处理' END 检验状态",
                Index = index++
            });
        }
        /// <summary>
        /// Column set for the audit list. step is inserted into the status text, for example giving
        /// 未审核 when step is 审核. The columns are named as 061's audit grid (SampleID, ...) binds
        /// and reads them, and as 样品审核's default order (ORDER BY SampleID DESC) names them.
        /// </summary>
        public static void SetColumnsAudit(List<ColumnHeader_Multi> listColumns,string step)
        {
            // This builds the same lower-cased CN-to-HT map and applies the same day-column
            // rewrite as SetColumnsTrial, with the same failures on duplicate or null names.
            Dictionary<string, string> d = new Dictionary<string, string>();
            foreach (var v in listColumns)
            {
                if (v.IsHaveDay)
                {
                    if (v.TN == "T_CK_CheckFlowInfo")
                        v.CN = BRARITOR.Sample.Helper.GetDateFiledForHeader("T_CK_CheckFlowInfo", "CurrentFlow", v.CN, v.HT);
                }
                d.Add(v.CN.ToLower(), v.HT.ToLower());
            }

            // Index continues from the maximum existing value, or from 1 for an empty list.
            int index = listColumns.HasItem() ? listColumns.Max(x => x.Index) : 1;
            if(!d.ContainsKey("zrcode"))
            {
                listColumns.Add(new ColumnHeader_Multi()
                {
                    H = 1,
                    CN = "zrcode",
                    HT = "zrcode",
                    TN = "T_CK_CheckCommonInfo",
                    Index = index++
                });
            }
            // As in SetColumnsTrial, the tree column is always placed at position 0, with the next
            // Index.
            listColumns.Insert(0, new ColumnHeader_Multi()
            {
                CN = BRARITOR.Sample.Helper.GetZrCodeNameHeader("T_Base_JCTreeForUser", ApplicationData.JCTreeItemHeaderText),
                HT = ApplicationData.JCTreeItemHeaderText,
                TN = "T_Base_JCTreeForUser",
                Index = index++
            });

            if (!d.ContainsKey("sampleid"))
                listColumns.Add(new ColumnHeader_Multi()
                {
                    CN = "sampleid",
                    HT = "SampleID",
                    TN = "T_CK_CheckCommonInfo",
                    Index = index++
                });
            if (!d.ContainsKey("trustid"))
                listColumns.Add(new ColumnHeader_Multi()
                {
                    CN = "trustid",
                    HT = "TrustID",
                    TN = "T_CK_CheckCommonInfo",
                    Index = index++
                });
            if (!d.ContainsKey("reportid"))
                listColumns.Add(new ColumnHeader_Multi()
                {
                    CN = "reportid",
                    HT = "ReportID",
                    TN = "T_CK_CheckCommonInfo",
                    Index = index++
                });
            // These three columns store a helper-built expression in CN, so presence is tested
            // against the lower-cased header text with ContainsValue. A user column whose HT is
            // ReportDate suppresses this one.
            if (!d.ContainsValue("reportdate"))
            {
                listColumns.Add(new ColumnHeader_Multi()
                {
                    Index = index++,
                    CN = BRARITOR.Sample.Helper.GetReportDateFiledForSelectHeaderNoFormat("T_CK_CheckFlowInfo", "CurrentFlow", "ReportDate")
                });
            }
            if (!d.ContainsValue("checkresultvalue"))
            {
                listColumns.Add(new ColumnHeader_Multi()
                {
                    Index = index++,
                    CN = BRARITOR.Sample.Helper.GetDateFiledForHeader("T_CK_CheckFlowInfo", "CurrentFlow", "CheckResultValue", "CheckResultValue")
                });
            }
            if (!d.ContainsValue("checkresultcontent"))
            {
                listColumns.Add(new ColumnHeader_Multi()
                {
                    Index = index++,
                    CN = BRARITOR.Sample.Helper.GetDateFiledForHeader("T_CK_CheckFlowInfo", "CurrentFlow", "CheckResultContent", "CheckResultContent")
                });
            }
            if (!d.ContainsKey("currentflow"))
                listColumns.Add(new ColumnHeader_Multi()
                {
                    CN = "currentflow",
                    HT = "CurrentFlow",
                    TN = "T_CK_CheckFlowInfo",
                    Index = index++
                });
            if (!d.ContainsKey("checkdatestart"))
                listColumns.Add(new ColumnHeader_Multi()
                {
                    CN = "CheckDateStart",
                    HT = "检验日期",
                    TN = "T_CK_CheckFlowInfo",
                    Index = index++
                });
            // The status column is added unconditionally and between the required columns, so its
            // Index falls before AllFlow, Qty and the project columns.
            listColumns.Add(new ColumnHeader_Multi
            {
                CN = "CASE WHEN T_CK_CheckFlowInfo.IsBack=1 THEN '退回' ELSE '未"+step+"' END 检验状态",
                Index = index++
            });
            // The remaining columns follow the status column and are added only when their
            // lower-cased CN is absent.
            if (!d.ContainsKey("allflow"))
                listColumns.Add(new ColumnHeader_Multi()
                {
                    CN = "allflow",
                    HT = "AllFlow",
                    TN = "T_CK_CheckFlowInfo",
                    Index = index++
                });
            if (!d.ContainsKey("qty"))
                listColumns.Add(new ColumnHeader_Multi()
                {
                    CN = "Qty",
                    HT = "检测数量",
                    TN = "T_CK_CheckCommonInfo",
                    Index = index++
                });
            if (!d.ContainsKey("projectcode"))
                listColumns.Add(new ColumnHeader_Multi()
                {
                    CN = "ProjectCode",
                    HT = "ProjectCode",
                    TN = "T_CK_CheckCommonInfo",
                    Index = index++
                });
            if (!d.ContainsKey("projectname"))
                listColumns.Add(new ColumnHeader_Multi()
                {
                    CN = "ProjectName",
                    HT = "ProjectName",
                    TN = "T_CK_CheckCommonInfo",
                    Index = index++
                });

            // Unlike SetColumnsTrial, this IsBack column leaves H at its default, so it is not
            // marked hidden.
            if (!d.ContainsKey("isback"))
            {
                listColumns.Add(new ColumnHeader_Multi()
                {
                    CN = "IsBack",
                    HT = "是否退回",
                    TN = "T_CK_CheckFlowInfo",
                    Index = index++
                });
            }
        }
    }
}

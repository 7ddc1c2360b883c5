/*
 * When one sample of a trust (or inspection) group is changed, extends the caller's pending SQL
 * batch so the group's other rows in T_CK_CheckCommonInfo are updated to match. The static
 * constructor reads two settings once: whether groups are keyed by InspectID instead of TrustID
 * plus ZrCode, and which parameter names count as shared trust fields. Each Append method counts
 * the group's samples and returns unchanged when there are fewer than two. Otherwise it reads or
 * rewrites the last statement in nowListSqls and appends one UPDATE with its own parameter list,
 * keeping nowListSqls and nowListListSqlParameter index-aligned. Callers must add the sample's own
 * statement and parameters before calling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Sample.Extend;
using ZrApplicationMap;

namespace ZrCHKCommonFrom
{
    /// <summary>
    /// 委托修改样品管理信息或过程记录
    /// 业务：1、所有相关样品都需根据委托ID连带被修改，相关业务由该类统一处理（此类随配型新加字段而修改）；
    /// 2、回退到资料录入，修改点击委托号时，也需根据委托号连带修改因重复录入新产生的样品数据，相关业务接口
    /// </summary>
    public static class ModifyByTrustHelper
    {
        static Dictionary<string, string> dictTrustModifyFields;
        /// <summary>
        /// When true, related samples are found and updated by InspectID, and ZrCode is left out of
        /// the WHERE clause.
        /// </summary>
        static bool isModifyByInspectID;

        static ModifyByTrustHelper()
        {
            isModifyByInspectID = ZrSystemSet.GetValue.GetBool(ZrSystemSet.ConfigKey.YwCheckCommonInfoModifyByInspectID);
            // A blank setting falls back to the built-in field list below.
            string strFields = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.费传模式_委托修改关键字段, null, null, ApplicationData.FC1);
            dictTrustModifyFields = new Dictionary<string, string>();
            if (strFields.IsBlank())
            {
                strFields = "ProjectKey,ProjectCode,ProjectName,ProjectAddress,ProjectGuid," +
                    "TrustDepartmentName,TrustDepartmentAddress,ConstructDepartmentName,BuildDepartmentName,ZipCode,Contacts,Tel,Fax,CheckKind,CheckType,JZDep,JZName,JZNo,监理单位,委托人,设计单位";
            }
            string[] arFields = strFields.SplitComma();
            foreach (string field in arFields)
            {
                // Dictionary.Add throws on a repeated field name, so a list naming a field twice
                // makes the static constructor fail, and every later use of the class then throws
                // TypeInitializationException.
                dictTrustModifyFields.Add("@" + field, field);
            }
        }

        /// <summary>
        /// 修改委托关联样品字段
        /// </summary>
        /// <param name="zrCode">专业代码</param>
        /// <param name="trustID">委托ID</param>
        /// <param name="sampleID">当前样品ID</param>
        /// <param name="fc">频次</param>
        public static void AppendWhenTrustModify(string zrCode, string trustID, string sampleID, string fc, List<string> nowListSqls, List<List<SqlParameter>> nowListListSqlParameter)
        {
            // Column that identifies the group of related rows in the appended UPDATE.
            string whereField = "TrustID";
            string inspectID = null;
            string[] sampleIDs;
            if(isModifyByInspectID)
            {
                whereField = "InspectID";
                inspectID = BRARITOR.Sample.Extend.Extend.GetInspectID(trustID, zrCode, fc);
                sampleIDs = BRARITOR.Sample.Extend.Extend.InspectID2SampleIDArray(inspectID, fc, true);
            }
            else
            {
                sampleIDs = BRARITOR.Sample.Extend.Extend.TrustID2SampleIDArray(trustID, zrCode, fc, true);
            }
            // The sample IDs are used only for this count; with zero or one sample there is no
            // other row to update, so nothing is appended.
            if (sampleIDs.Length < 2) return;

            #region 查找push into的表和字段
            // The sample's own UPDATE is expected as the last statement, with its parameters at
            // the same index in nowListListSqlParameter.
            int currLastIndex = nowListSqls.Count - 1;
            // Only tokens before "where" are scanned. Example: tokens of "update t set
            // a=@a,checkkind=null,tempcheckkind=null where ..." include
            // "a=@a,checkkind=null,tempcheckkind=null"; splitting that on commas collects
            // "checkkind=null" and "tempcheckkind=null".
            string[] sqlParts = nowListSqls[currLastIndex].Replace(Environment.NewLine, "").ToLower().SplitEmptyChar();
            List<string> listCheckKind = new List<string>();
            foreach (string item in sqlParts)
            {
                if (item == "where") break;
                if (item.Contains("=null"))
                {
                    string[] pws = item.SplitComma();
                    foreach (string pw in pws)
                    {
                        if (pw.EndsWith("=null"))
                        {
                            listCheckKind.Add(pw);//检查类型被清空了，被修改时也同时清空其从属字段 如TempCheckKind
                        }
                    }
                }
            }
            // Leading comma lets it follow the fixed SET assignments directly; empty when no
            // column was set to null.
            string strCheckKindWithNull = listCheckKind.NotHasItem() ? "" : "," + string.Join(",", listCheckKind);
            #endregion

            #region 查找str行push into的表和字段
            List<SqlParameter> listSqlParameter = new List<SqlParameter>();
            List<string> listSetTrustCommonInfo = new List<string>();
            // Only parameters listed in the shared-field map are copied, each into a new
            // SqlParameter, since one instance cannot sit in two SqlParameterCollections.
            foreach (SqlParameter parameter in nowListListSqlParameter[currLastIndex])
            {
                if (dictTrustModifyFields.ContainsKey(parameter.ParameterName))
                {
                    listSetTrustCommonInfo.Add(string.Format("{0}={1}", dictTrustModifyFields[parameter.ParameterName], parameter.ParameterName));
                    SqlParameter sqlParameter = new SqlParameter(parameter.ParameterName, parameter.Value);
                    listSqlParameter.Add(sqlParameter);
                }
            }
            #endregion

            #region 拼SQL
            // The added parameters use "Mbt" names, keeping them apart from the copied "@field"
            // parameters in the same list.
            nowListSqls.Add("UPDATE T_CK_CheckCommonInfo SET LastModifyDateTime=getdate()");

            currLastIndex = nowListSqls.Count - 1;
            nowListSqls[currLastIndex] += ",LastModifyUser=@MbtLastModifyUser";
            listSqlParameter.Add(NewParameter("@MbtLastModifyUser", ApplicationData.CurrentUserName));
            nowListSqls[currLastIndex] += ",LastModifyMachineInfo=@MbtLastModifyMachineInfo";
            listSqlParameter.Add(NewParameter("@MbtLastModifyMachineInfo", ApplicationData.MachineInfo));
            nowListSqls[currLastIndex] += strCheckKindWithNull;

            if(listSetTrustCommonInfo.HasItem())
            {
                nowListSqls[currLastIndex] += string.Format(",{0}", string.Join(",", listSetTrustCommonInfo));
            }
            // Example in InspectID mode: "... WHERE InspectID=@MbtWhereValue AND FC=@MbtFC AND
            // IsDel=0 AND SampleID<>@MbtSampleID".
            nowListSqls[currLastIndex] += string.Format(" WHERE {0}=@MbtWhereValue", whereField);
            listSqlParameter.Add(NewParameter("@MbtWhereValue", isModifyByInspectID ? inspectID : trustID));
            if (!isModifyByInspectID)
            {
                nowListSqls[currLastIndex] += " AND ZrCode=@MbtZrCode";
                listSqlParameter.Add(NewParameter("@MbtZrCode", zrCode));
            }
            // The current sample is excluded because the caller's own statement updates it; rows
            // with IsDel other than 0 are skipped.
            nowListSqls[currLastIndex] += " AND FC=@MbtFC AND IsDel=0 AND SampleID<>@MbtSampleID";
            listSqlParameter.Add(NewParameter("@MbtFC", fc));
            listSqlParameter.Add(NewParameter("@MbtSampleID", sampleID));
            
            nowListListSqlParameter.Add(listSqlParameter);
            #endregion
        }

        /// <summary>
        /// 修改委托关联样品的过程记录
        /// </summary>
        /// <param name="zrCode">专业代码</param>
        /// <param name="trustID">委托ID</param>
        /// <param name="sampleID">当前样品ID</param>
        /// <param name="fc">频次</param>
        public static void AppendWhenProcessModify(string zrCode, string trustID, string sampleID, string fc, List<string> nowListSqls, List<List<SqlParameter>> nowListListSqlParameter)
        {
            // Widens the caller's process-record statement to the whole group, then stamps the
            // group's common-info rows as modified.
            string[] sampleIDs;
            string whereField = "TrustID";
            string inspectID = null;
            if (isModifyByInspectID)
            {
                whereField = "InspectID";
                inspectID = BRARITOR.Sample.Extend.Extend.GetInspectID(trustID, zrCode, fc);
                sampleIDs = BRARITOR.Sample.Extend.Extend.InspectID2SampleIDArray(inspectID, fc, true);
            }
            else
            {
                sampleIDs = BRARITOR.Sample.Extend.Extend.TrustID2SampleIDArray(trustID, zrCode, fc, true);
            }
            if (sampleIDs.Length < 2) return;

            #region 拼SQL
            int currLastIndex = nowListSqls.Count - 1;
            // Replaces the literal filter SampleID='x' with the group key. Example: "... WHERE
            // SampleID='S1'" with trustID "T'9" becomes "... WHERE TrustID='T''9'". Only that
            // exact text matches, so a statement that filters by a parameter or with spaces around
            // "=" is left as it was.
            nowListSqls[currLastIndex] = nowListSqls[currLastIndex]
                .Replace(string.Format("SampleID='{0}'", sampleID), 
                string.Format("{0}='{1}'", whereField, EscapeSqlText(isModifyByInspectID ? inspectID : trustID)));

            List<SqlParameter> listSqlParameter = new List<SqlParameter>();
            // Only the modification stamp is set, and the current sample is not excluded, since
            // its row shares the rewritten process record.
            nowListSqls.Add("UPDATE T_CK_CheckCommonInfo SET LastModifyDateTime=getdate()");

            currLastIndex = nowListSqls.Count - 1;
            nowListSqls[currLastIndex] += ",LastModifyUser=@MbtLastModifyUser";
            listSqlParameter.Add(NewParameter("@MbtLastModifyUser", ApplicationData.CurrentUserName));
            nowListSqls[currLastIndex] += ",LastModifyMachineInfo=@MbtLastModifyMachineInfo";
            listSqlParameter.Add(NewParameter("@MbtLastModifyMachineInfo", ApplicationData.MachineInfo));
            nowListSqls[currLastIndex] += string.Format(" WHERE {0}=@MbtWhereValue", whereField);
            listSqlParameter.Add(NewParameter("@MbtWhereValue", isModifyByInspectID ? inspectID : trustID));
            if (!isModifyByInspectID)
            {
                nowListSqls[currLastIndex] += " AND ZrCode=@MbtZrCode";
                listSqlParameter.Add(NewParameter("@MbtZrCode", zrCode));
            }
            nowListSqls[currLastIndex] += " AND FC=@MbtFC AND IsDel=0";
            listSqlParameter.Add(NewParameter("@MbtFC", fc));

            nowListListSqlParameter.Add(listSqlParameter);
            #endregion
        }

        /// <summary>
        /// 修改委托关联样品的过程记录（按委托ID）
        /// </summary>
        /// <param name="zrCode">专业代码</param>
        /// <param name="trustID">委托ID</param>
        /// <param name="sampleID">当前样品ID</param>
        /// <param name="fc">频次</param>
        public static void AppendWhenProcessModify1(string zrCode, string trustID, string sampleID, string fc, List<string> nowListSqls, List<List<SqlParameter>> nowListListSqlParameter)
        {
            // Groups by TrustID and ZrCode whatever isModifyByInspectID says.
            string[] sampleIDs = BRARITOR.Sample.Extend.Extend.TrustID2SampleIDArray(trustID, zrCode, fc, true);
            if (sampleIDs.Length < 2) return;

            #region 拼SQL
            int currLastIndex = nowListSqls.Count - 1;
            // Same literal rewrite as in AppendWhenProcessModify, always to TrustID.
            nowListSqls[currLastIndex] = nowListSqls[currLastIndex]
                .Replace(string.Format("SampleID='{0}'", sampleID), string.Format("TrustID='{0}'", EscapeSqlText(trustID)));

            nowListSqls.Add("UPDATE T_CK_CheckCommonInfo SET LastModifyDateTime=getdate(),LastModifyUser=@MbtLastModifyUser,LastModifyMachineInfo=@MbtLastModifyMachineInfo" +
                " WHERE TrustID=@MbtTrustID AND ZRCode=@MbtZrCode AND FC=@MbtFC AND IsDel=0");

            // Parameters match the placeholders in the statement just added, which takes index
            // Count - 1 in both lists.
            List<SqlParameter> listSqlParameter = new List<SqlParameter>();
            listSqlParameter.Add(NewParameter("@MbtLastModifyUser", ApplicationData.CurrentUserName));
            listSqlParameter.Add(NewParameter("@MbtLastModifyMachineInfo", ApplicationData.MachineInfo));
            listSqlParameter.Add(NewParameter("@MbtTrustID", trustID));
            listSqlParameter.Add(NewParameter("@MbtZrCode", zrCode));
            listSqlParameter.Add(NewParameter("@MbtFC", fc));
            nowListListSqlParameter.Add(listSqlParameter);
            #endregion
        }

        static SqlParameter NewParameter(string name, object value)
        {
            // Every parameter is sent as text: null becomes "", other values their ToString
            // result, e.g. an int 5 becomes "5".
            return new SqlParameter(name, value == null ? "" : value.ToString());
        }

        static string EscapeSqlText(string value)
        {
            // Doubling single quotes lets the value sit inside a quoted SQL literal; null gives
            // "", so the filter becomes e.g. TrustID=''.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}

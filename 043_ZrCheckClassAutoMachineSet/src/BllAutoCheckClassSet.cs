/*
 * Reads and saves, per ZrCode and FC, an automatic machine's check-class setting and its task
 * field settings, and lists check classes by flag. Every query is built by string formatting, with
 * values escaped through SqlText and column names quoted through SqlName. Readers filter out rows
 * whose IsDel is 1. Savers replace rows instead of updating them: one delete plus the inserts go
 * together in one list to ExecuteSqlTran. The list readers return null rather than an empty list
 * when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRARITOR.Base.CommonFunctions;
using ZrCheckClassAutoMachineSet.Model;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;

namespace ZrCheckClassAutoMachineSet
{
    /// <summary>
    /// 带自动机检验项目设置
    /// </summary>
    public class BllAutoCheckClassSet
    {

        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        private static string SqlText(object value)
        {
            // Doubles each single quote so the value fits inside a quoted SQL literal, e.g. O'Neil
            // becomes O''Neil. Null stays null, which string.Format then writes as an empty
            // string.
            return value == null ? null : value.ToString().Replace("'", "''");
        }
        /// <summary>
        /// 以方括号引用SQL字段名
        /// </summary>
        private static string SqlName(string name)
        {
            // Doubles each closing bracket and wraps the name, e.g. a]b becomes [a]]b]. A null
            // name becomes [].
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }
        /// <summary>
        /// 获取自动机设置
        /// </summary>
        /// <param name="ZrCode">自动机编码</param>
        /// <returns>自动机设置</returns>
        public T_CM_AutoCheckClassSet GetSet(string ZrCode, string fc)
        {
            // Only the first matching row is mapped, even if several rows match.
            string StrSql = string.Format(@"select * from T_CM_AutoCheckClassSet where ZrCode='{0}' and isdel=0 AND FC='{1}'", SqlText(ZrCode), SqlText(fc));
            DataTable dt = SQLObbeVik.QueryTable(StrSql);
            if (dt != null && dt.Rows.Count > 0)
            {
                return new DTOAutoMapper<T_CM_AutoCheckClassSet>().FillModel(dt.Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// 获取自动机设置打开状态
        /// </summary>
        public bool GetAutoMachineOpenStatus(string ZrCode, string fc)
        {
            string StrSql = string.Format("select IsAuto from T_CM_AutoCheckClassSet where ZrCode='{0}' AND FC='{1}' and Isdel=0 ", SqlText(ZrCode), SqlText(fc));
            // Reads only the IsAuto column of the first matching row and converts it with
            // ObjectToBool.
            return Extend.ObjectToBool(SQLObbeVik.GetSingle(StrSql));
        }
        /// <summary>
        /// 获取自动机任务下发字段设置
        /// </summary>
        /// <param name="ZrCode">自动机编码</param>
        /// <returns>下发字段设置</returns>
        public DataTable GetTaskFieldSet(string ZrCode, string fc)
        {
            string StrSql = string.Format(@"select * from T_CM_AutoCheckClassTaskFieldSet where IsDel=0 AND ZrCode='{0}' AND FC='{1}' AND IsDel=0 ", SqlText(ZrCode), SqlText(fc));
            return SQLObbeVik.QueryTable(StrSql);
        }
        /// <summary>
        /// 获取自动机任务下发字段设置名
        /// </summary>
        public DataTable GetTaskFieldSetName(string ZrCode, string fc)
        {
            // The Chinese aliases become the column headers of the returned table.
            string StrSql = string.Format(@"select ShowName as 展示字段,ValueFrom as 取值来源,ValueWhere as 取值条件,
IsSendToTask as 是否下发,TaskFieldName as 任务下发表字段 from T_CM_AutoCheckClassTaskFieldSet where IsDel=0 AND ZrCode='{0}' AND FC='{1}' AND IsDel=0 ", SqlText(ZrCode), SqlText(fc));
            return SQLObbeVik.QueryTable(StrSql);
        }
        /// <summary>
        /// 保存自动机任务设置
        /// </summary>
        /// <param name="ZrCode">自动机编码</param>
        /// <param name="AutoCheckClassSet">任务设置数据</param>
        public bool SaveAutoTaskSet(string ZrCode, T_CM_AutoCheckClassSet AutoCheckClassSet)
        {
            List<string> ListSql = new List<string>();
            // The delete has no IsDel filter, so rows already marked deleted for this ZrCode and
            // FC are removed as well.
            string StrSql = string.Format("delete from T_CM_AutoCheckClassSet where ZrCode='{0}' AND FC='{1}'", SqlText(ZrCode), SqlText(AutoCheckClassSet.FC));
            ListSql.Add(StrSql);
            // IsAuto is always written as 1, whatever the model holds, so saving this setting also
            // switches the machine on.
            StrSql = string.Format(@"insert into T_CM_AutoCheckClassSet(ZrCode,IsAuto,TaskCodeField,TaskCodeFormat,TaskCodeWhere,FC)
                values('{0}','{1}','{2}','{3}','{4}','{5}')", SqlText(ZrCode), 1, SqlText(AutoCheckClassSet.TaskCodeField), SqlText(AutoCheckClassSet.TaskCodeFormat), SqlText(AutoCheckClassSet.TaskCodeWhere), SqlText(AutoCheckClassSet.FC));
            ListSql.Add(StrSql);
            // Success means ExecuteSqlTran returned a count above zero.
            return SQLObbeVik.ExecuteSqlTran(ListSql) > 0 ? true : false;
        }
        /// <summary>
        /// 保存自动机任务下发字段设置
        /// </summary>
        /// <param name="ZrCode">自动机编码</param>
        /// <param name="ListAutoCheckClassTaskFieldSet">自动机任务下发字段设置数据</param>
        public bool SaveAutoTaskFieldSet(string ZrCode, List<T_CM_AutoCheckClassTaskFieldSet> ListAutoCheckClassTaskFieldSet)
        {
            List<string> ListSql = new List<string>();
            // FC comes from the first item alone, so the list must not be empty. All items are
            // expected to share that FC, since only its rows are deleted.
            string StrSql = string.Format("delete from T_CM_AutoCheckClassTaskFieldSet where ZrCode='{0}' AND FC='{1}'", SqlText(ZrCode), SqlText(ListAutoCheckClassTaskFieldSet[0].FC));
            ListSql.Add(StrSql);
            for (int i = 0; i < ListAutoCheckClassTaskFieldSet.Count; i++)
            {
                // A null or empty ValueWhere is stored as an empty string. Any other value is
                // escaped the same way SqlText does.
                string where = string.IsNullOrEmpty(ListAutoCheckClassTaskFieldSet[i].ValueWhere) ? "" : ListAutoCheckClassTaskFieldSet[i].ValueWhere.Replace("'", "''");
                StrSql = string.Format(@"insert into T_CM_AutoCheckClassTaskFieldSet(ZrCode,ShowName,IsSendToTask,TaskFieldName,ValueFrom,ValueWhere,FC,isdel)
                                values('{0}','{1}','{2}','{3}','{4}','{5}','{6}',0)", SqlText(ZrCode), SqlText(ListAutoCheckClassTaskFieldSet[i].ShowName),
                                SqlText(ListAutoCheckClassTaskFieldSet[i].IsSendToTask), SqlText(ListAutoCheckClassTaskFieldSet[i].TaskFieldName), SqlText(ListAutoCheckClassTaskFieldSet[i].ValueFrom),
                                where, SqlText(ListAutoCheckClassTaskFieldSet[i].FC));
                ListSql.Add(StrSql);
            }
            // Unlike SaveAutoTaskSet, any result of zero or more counts as success.
            return SQLObbeVik.ExecuteSqlTran(ListSql) >= 0 ? true : false;
        }
        /// <summary>
        /// 查询字段是否存在任务下发表
        /// </summary>
        /// <param name="FieldName">字段名称</param>
        public bool GetExistFieldInTempSample(string FieldName)
        {
            // Probes for the column by selecting it from T_TempSample.
            string StrSql = string.Format("select top 1 {0}  from T_TempSample ", SqlName(FieldName));
            try
            {
                SQLObbeVik.GetSingle(StrSql);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 获取具有样品分组的检验项目
        /// </summary>
        public List<string> GetGatherItems(string fc)
        {
            // Returns the ZRCode of every undeleted check class with IsGather set to 1 for this
            // FC.
            string StrSql = "select ZRCode from T_CK_CheckClass where IsGather=1 AND IsDel=0 AND FC='"+SqlText(fc)+"'";
            DataTable dt = SQLObbeVik.QueryTable(StrSql);
            if (dt == null || dt.Rows.Count == 0)
                return null;
            else
            {
                List<string> lsItems = new List<string>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    lsItems.Add(dt.Rows[i]["ZRCode"].ToString());
                }
                return lsItems;
            }
        }
        /// <summary>
        /// Lists the distinct ZrCodes whose setting has IsAuto set to 1 for this FC. It returns
        /// null when there are none.
        /// </summary>
        public List<string> GetIsAutoCheckClass(string fc)
        {
            string StrSql = "SELECT DISTINCT ZrCode from T_CM_AutoCheckClassSet where IsAuto=1 and isdel=0 AND FC='"+SqlText(fc)+"'";
            DataTable dt = SQLObbeVik.QueryTable(StrSql);
            if (dt == null || dt.Rows.Count == 0)
                return null;
            else
            {
                List<string> lsItems = new List<string>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // DataTable column lookup ignores case, so ZRCode finds the selected ZrCode
                    // column.
                    lsItems.Add(dt.Rows[i]["ZRCode"].ToString());
                }
                return lsItems;
            }
        }

    }
}

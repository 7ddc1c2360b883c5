/*
 * Builds check tasks for instruments and keeps the T_TempSample queue and its logs in step, all as
 * SQL text run through SQLObbeVik. GetNeedSendTask is the entry point: GetNeedSendSampleData loads
 * the settings and field map into instance fields and queries the joined sample data, then each
 * row expands into task codes from TaskCodeFormat, count markers are applied, and already logged
 * tasks are dropped. GetTaskByMachine, AddTask and ReorderTask reuse the field map that call
 * leaves behind, so it must run first on the same instance. AddTask's T_TempSampleLog rows link
 * each task code to its real sample.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using System.Windows.Forms;
using ZrCheckClassAutoMachineSet.Model;
using ZrMachineManage;
using ZrCheckParameterTable;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;
using ZrApplicationMap;

namespace ZrCheckClassAutoMachineSet
{
    /// <summary>
    /// Instance state (AutoSet, ListTaskFieldSet and the cached step and parameter lists) is shared
    /// by all methods, so one instance should serve one check class and FC at a time.
    /// </summary>
    public class BllTaskSend
    {
        /// <summary>
        /// Source of the auto-set record and the task field map; both are reloaded on every
        /// GetNeedSendSampleData call.
        /// </summary>
        BllAutoCheckClassSet BllAutoCheckClassSet = new BllAutoCheckClassSet();

        /// <summary>
        /// 设置
        /// </summary>
        T_CM_AutoCheckClassSet AutoSet;
        /// <summary>
        /// 需要传输的字段
        /// </summary>
        List<T_CM_AutoCheckClassTaskFieldSet> ListTaskFieldSet = new 
            List<T_CM_AutoCheckClassTaskFieldSet>();

        /// <summary>
        /// 前置步骤
        /// </summary>
        List<string> listAllFrontStep;

        /// <summary>
        /// 键值
        /// </summary>
        List<CheckParameterDTO> listCheckParameterDTO;

        /// <summary>
        /// 转义Sql字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubling each quote keeps a value inside its quoted SQL literal; null passes through
            // as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取需要传输的数据
        /// </summary>
        DataTable GetNeedSendSampleData(string ZrCode, string SampleID,string fc)
        {
            // These two assignments overwrite the shared fields that GetTaskByMachine, AddTask and
            // ReorderTask read later.
            AutoSet = BllAutoCheckClassSet.GetSet(ZrCode,fc);
            DataTable dt = BllAutoCheckClassSet.GetTaskFieldSet(ZrCode,fc);
            ListTaskFieldSet = new DTOAutoMapper<T_CM_AutoCheckClassTaskFieldSet>().FillModel(dt);

            // Without a setting or at least one field there is nothing to build, so the caller
            // gets null rather than an empty table.
            if (AutoSet == null || ListTaskFieldSet == null || ListTaskFieldSet.Count == 0)
            {
                return null;
            }

            List<string> listColumn = new List<string>();
            List<string> listValue = new List<string>();
            List<string> listColumnRefrenceData = new List<string>();
            List<string> listValueRefrenceData = new List<string>();
            List<string> listValueWhere= new List<string>();

            // Both leading columns start as the raw SampleID: 样品编号 is later rewritten into the
            // task code, while 真实样品编号 keeps the original for the send log.
            listColumn.Add("样品编号");
            listColumn.Add("真实样品编号");
            listValue.Add("t1.SampleID");
            listValue.Add("t1.SampleID");

            for (int i = 0; i < ListTaskFieldSet.Count; i++)
            {
                // A ValueFrom containing "B." reads from the parameter-value table that is only
                // joined in the outer query, so it is kept apart together with its ValueWhere
                // condition.
                if (ListTaskFieldSet[i].ValueFrom.Contains("B."))//在键值表中的字段特殊处理下
                {
                    listColumnRefrenceData.Add(ListTaskFieldSet[i].ShowName);
                    listValueRefrenceData.Add(ListTaskFieldSet[i].ValueFrom);
                    listValueWhere.Add(ListTaskFieldSet[i].ValueWhere);
                } 
                else
                {
                    listColumn.Add(ListTaskFieldSet[i].ShowName);
                    listValue.Add(ListTaskFieldSet[i].ValueFrom);
                }
            }

            //组装Sql语句的列和值
            string columnSql = "";
            string columnNameSql = "";
            
            // listValue and listColumn stay index-aligned. A value with a dot is used as a column
            // reference and any other value becomes a quoted constant: ValueFrom "t3.W" with
            // ShowName X gives "t3.W as X,", while "abc" gives "'abc' as X,".
            for (int i = 0; i < listValue.Count; i++)
            {
                if (listValue[i].Contains('.'))
                {
                    //说明取得值是 表.字段名
                    columnSql = columnSql + listValue[i] + " as " + listColumn[i] + ",";
                }
                else
                {
                    columnSql = columnSql + "'" + listValue[i] + "' as " + listColumn[i] + ",";
                }
                columnNameSql = columnNameSql + listColumn[i] + ",";
            }
            // The inner select always adds SampleCode, AllFlow and CurrentFlow; the outer select
            // repeats them via tt1 so the LEFT JOIN and task expansion can use them.
            columnSql = columnSql+ "t1.SampleCode,t2.AllFlow,t2.CurrentFlow";
            columnNameSql = columnNameSql+ "tt1.SampleCode,tt1.AllFlow,tt1.CurrentFlow";
            // With no step list set, only samples whose CurrentStep is 试验 are selected.
            if (listAllFrontStep == null)
            {
                listAllFrontStep = new List<string>() { "试验" };
            }

            // The parameter list is loaded on first use and then kept for later calls on this
            // instance.
            if (listCheckParameterDTO == null)
            {
                BllCheckParameter bllCheckParameter = new BllCheckParameter();
                listCheckParameterDTO = bllCheckParameter.GetParameters(ZrCode,fc); 
            }

            //准备键值表数据
            Dictionary<string, System.Collections.Generic.List<string>> DicValueRefrenceData = 
                new Dictionary<string, System.Collections.Generic.List<string>>();
            Dictionary<string, System.Collections.Generic.List<string>> dicValueWhereRefrenceData =
                new Dictionary<string, System.Collections.Generic.List<string>>();
            //先获取参数所对应的key
            if (listCheckParameterDTO != null && listCheckParameterDTO.Count > 0)
            {
                // Each "B." expression has its first matching ParameterKey replaced by that
                // parameter's value column, for example "B.pH" with key pH and column Value3
                // becomes "B.Value3". The remaining parameters are skipped for that expression.
                for (int i = 0; i < listValueRefrenceData.Count; i++)
                {
                    for (int j = 0; j < listCheckParameterDTO.Count; j++)
                    {
                        if (listValueRefrenceData[i].Replace("B.", "").Contains(listCheckParameterDTO[j].ParameterKey))
                        {
                            listValueRefrenceData[i] = listValueRefrenceData[i].Replace(listCheckParameterDTO[j].ParameterKey, listCheckParameterDTO[j].ParameterValueColumn);
                            break;
                        }
                    }
                }
            }



            // The first class table in TableNames becomes alias t3, and without one no query can
            // be built.
            string TableName = GetTableNameByZrCode(ZrCode,fc);
            if (string.IsNullOrEmpty(TableName))
            {
                return null;
            }
            string columnNameRefrenceDataSql = "";

            // Reference fields are grouped by ShowName, and the ValueWhere lists are kept in the
            // same order so index i of both lists belongs to the same field.
            for (int i = 0; i < listColumnRefrenceData.Count; i++)
            {
                if (!DicValueRefrenceData.Keys.Contains(listColumnRefrenceData[i]))
                {
                    DicValueRefrenceData.Add(listColumnRefrenceData[i], new System.Collections.Generic.List<string>() { listValueRefrenceData[i] });
                    dicValueWhereRefrenceData.Add(listColumnRefrenceData[i], new System.Collections.Generic.List<string>() { listValueWhere[i] });
                }
                else
                {
                    DicValueRefrenceData[listColumnRefrenceData[i]].Add(listValueRefrenceData[i]);
                    dicValueWhereRefrenceData[listColumnRefrenceData[i]].Add(listValueWhere[i]);
                }
            }

            foreach (var item in DicValueRefrenceData.Keys)
            {
                // A single source is selected directly. Several sources sharing a ShowName become
                // one CASE column that picks the source whose ValueWhere holds for the row's
                // sample.
                if(DicValueRefrenceData[item].Count == 1)
                {
                    columnNameRefrenceDataSql = columnNameRefrenceDataSql + DicValueRefrenceData[item][0] + " as " + item + ",";
                }
                else
                {
                    columnNameRefrenceDataSql = columnNameRefrenceDataSql+ getCaseWhenWhere(DicValueRefrenceData[item]
                        , dicValueWhereRefrenceData[item],item, TableName,fc)+" as "+ item + ",";
                }
            }
            columnNameRefrenceDataSql = columnNameRefrenceDataSql.TrimEnd(',');

            string StepSql = "";
            // Each step name is quoted, so {"试验","审核"} becomes '试验','审核' for the IN clause.
            for (int i = 0; i < listAllFrontStep.Count; i++)
            {
                StepSql = StepSql + "'" + listAllFrontStep[i] +"'," ;
            }
            StepSql = StepSql.TrimEnd(',');

            string sqlWhere = "";
            // TaskCodeWhere is appended as raw SQL and may refer to the t1, t2 and t3 aliases.
            if (!string.IsNullOrEmpty(AutoSet.TaskCodeWhere))
            {
                sqlWhere = sqlWhere + " and (" + AutoSet.TaskCodeWhere + ")";
            }
            if(!string.IsNullOrEmpty(SampleID))
            {
                // SampleID filters by substring, so "12" also matches "A120".
                sqlWhere = sqlWhere + " and t1.SampleID LIKE '%" + SqlText(SampleID) + "%'";
            }

            //执行语句得到所有数据
            string sql = string.Format(@"SELECT {2} {1} FROM(
                SELECT {0} from dbo.T_CK_CheckCommonInfo t1,dbo.T_CK_CheckFlowInfo t2,{4} t3
                where t1.SampleID=t2.SampleID AND t1.SampleID=t3.SampleID and t1.IsDel=0 and t2.IsDel=0 and t3.IsDel=0 and t1.FC='{7}' and t2.FC='{7}' and t3.FC='{7}'
                AND (t2.CurrentStep IN ({3}))
                {6} ) tt1
                LEFT JOIN T_CM_CheckParameterValue B on tt1.SampleCode=B.SampleCode and  B.ZrCode='{5}' and  B.IsDel=0 AND B.FC='{7}' ORDER BY 样品编号",
                columnSql, !string.IsNullOrEmpty(columnNameRefrenceDataSql) ? "," + columnNameRefrenceDataSql : "", columnNameSql, StepSql
                , TableName, SqlText(ZrCode), sqlWhere, SqlText(fc));
            // Placeholders: {0} inner columns, {1} reference columns with a leading comma or
            // nothing, {2} outer names, {3} steps, {4} class table, {5} ZrCode, {6} extra
            // conditions, {7} FC. Rows are ordered by 样品编号.
            return SQLObbeVik.QueryTable(sql);
        }

        /// <summary>
        /// 获取已经发送过的ID
        /// </summary>
        List<string> getHaveSendSample(List<string> listSampleID,string fc)
        {
            // Builds "= 'a' or RealSampleID = 'b' or RealSampleID " and then trims trailing
            // characters that occur in "or RealSampleID" and spaces. The trim stops at the last
            // closing quote, which is not in that set, leaving "= 'a' or RealSampleID = 'b'".
            string SampleWhere="";
            for (int i = 0; i < listSampleID.Count; i++)
            {
                SampleWhere = SampleWhere + "= '"+ SqlText(listSampleID[i])+ "' or RealSampleID ";
            }
            SampleWhere = SampleWhere.TrimEnd("or RealSampleID".ToArray());
            // Returns the logged task codes (SampleID column) of every real sample in the list,
            // which GetNeedSendTask compares against its generated 样品编号 values.
            string sql = string.Format("select sampleid from T_TempSampleLog where FC='{1}' and isdel=0 AND (RealSampleID {0})",SampleWhere,SqlText(fc));

            DataTable dt = SQLObbeVik.QueryTable(sql);
            List<string> lists = new List<string>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                lists.Add(dt.Rows[i][0].ToString());
            }
            return lists;
        }

        /// <summary>
        /// 获取表名称
        /// </summary>
        string GetTableNameByZrCode(string zrCode,string fc)
        {
            string sql = string.Format("select top 1 TableNames from T_CK_CheckClass where ZrCode='{0}' and isdel=0 AND FC='{1}'",SqlText(zrCode),SqlText(fc));
            // Convert.ToString turns a null or DBNull result into an empty string, so a missing
            // class yields "" and the caller stops.
            string TableNames = Convert.ToString(SQLObbeVik.GetSingle(sql));
            return TableNames.Split(',')[0];
        }

        /// <summary>
        /// 流程当前周期是否超过检样周期
        /// </summary>
        private bool isOverdueDay(string allFlow, string currentFlow,string checkFlow, bool filter)
        {
            // Both positions come from substring searches in AllFlow. For example, with AllFlow
            // "1d、3d、7d" and CurrentFlow "3d", day "7" sits at 6 and the current flow at 3.
            int currentIndex = allFlow.IndexOf(currentFlow);
            int checkIndex = allFlow.IndexOf(checkFlow);
            // With filter set, a day is overdue only if it comes before the current flow, so "1"
            // is skipped and "3" and "7" are kept. Without filter, every day except the one at the
            // current position counts as overdue.
            if (filter)
                return checkIndex < currentIndex;
            return checkIndex != currentIndex;
        }

        /// <summary>
        /// 根据质控编码得到需要传输的任务,返回DataTable
        /// </summary>
        public DataTable GetNeedSendTask(string ZrCode, string SampleID,bool filter,string fc)
        {
            // This call also refreshes AutoSet and ListTaskFieldSet, which the loop below and the
            // later task methods use.
            DataTable NeedSendSampleData = GetNeedSendSampleData(ZrCode, SampleID,fc);
            if (NeedSendSampleData == null || NeedSendSampleData.Rows.Count == 0)
            {
                return null;
            }
            // The task table has the query's columns minus the three flow helper columns, and each
            // new row copies values by column name.
            DataTable NeedSendTask = NeedSendSampleData.Clone();
            NeedSendTask.Columns.Remove("AllFlow");
            NeedSendTask.Columns.Remove("SampleCode");
            NeedSendTask.Columns.Remove("CurrentFlow");

            List<string> listSampleID = new List<string>();
            for (int i = 0; i < NeedSendSampleData.Rows.Count; i++)
            {
                // listSampleID collects the real sample IDs before they are rewritten, because
                // T_TempSampleLog stores them as RealSampleID.
                listSampleID.Add(NeedSendSampleData.Rows[i]["样品编号"].ToString());

                // DataRow lookup by name ignores case here, so "currentFlow" reads the CurrentFlow
                // column.
                var currentFlow = NeedSendSampleData.Rows[i]["currentFlow"].ObjectToString();
                var allFlow = NeedSendSampleData.Rows[i]["allFlow"].ObjectToString();

                Dictionary<string, List<string>> DicTaskCode = new Dictionary<string, List<string>>();
                // The pattern takes everything from the first "{" to the last "}" with no dot in
                // between. With format "样品编号-{A,B}", the key is "{A,B}" and the values are A and
                // B.
                if (Regex.IsMatch(AutoSet.TaskCodeFormat, @"{([^\.]*)}"))
                {
                    string[] strSplit = Regex.Match(AutoSet.TaskCodeFormat, @"{([^\.]*)}").Groups[1].Value.Split(',');
                    List<string> ListSplit = strSplit.ToList();
                    if (ListSplit.Count > 0)
                    {
                        DicTaskCode.Add(Regex.Match(AutoSet.TaskCodeFormat, @"{([^\.]*)}").Groups[0].Value, ListSplit);
                    }
                }
                // "@Day" expands to each AllFlow entry with "d" removed, so "1d、3d" yields 1 and
                // 3.
                if (AutoSet.TaskCodeFormat.Contains("@Day"))
                {
                    if (NeedSendSampleData.Rows[i]["AllFlow"] != null)
                    {
                        var list = NeedSendSampleData.Rows[i]["AllFlow"].ToString().Replace("d", "").Split('、').ToList();
                        if (list.Count > 0)
                        {
                            DicTaskCode.Add("@Day", list);
                        }
                    }
                }

                // Two keys always means one brace group plus "@Day", since a brace key starts with
                // "{". Every pairing is produced, but only pairs whose day is not overdue become
                // tasks.
                if (DicTaskCode.Count == 2)
                {
                    var list = DicTaskCode.Keys.ToList();
                    var key1 = list[0];
                    var key2 = list[1];
                    foreach (var day in DicTaskCode[key1])
                    {
                        foreach (var day1 in DicTaskCode[key2])
                        {
                            if (key1 == "@Day" && !isOverdueDay(allFlow, currentFlow, day, filter)
                                || (key2 == "@Day" && !isOverdueDay(allFlow, currentFlow, day1, filter)))
                            {
                                DataRow ND = NeedSendTask.Rows.Add();
                                for (int j = 0; j < NeedSendTask.Columns.Count; j++)
                                {
                                    ND[NeedSendTask.Columns[j].ColumnName] = NeedSendSampleData.Rows[i][NeedSendTask.Columns[j].ColumnName];
                                }
                                // The task code is the format with 样品编号 replaced by the sample ID
                                // and each placeholder by its value, for example "S1-A-3" from
                                // "样品编号-{A,B}-@Day".
                                ND["样品编号"] = AutoSet.TaskCodeFormat.Replace("样品编号", NeedSendSampleData.Rows[i]["样品编号"].ToString()).Replace(key1, day).Replace(key2, day1);
                            }
                        }
                    }
                }
                else if (DicTaskCode.Count == 1)
                {
                    var key = DicTaskCode.Keys.ToList()[0];
                    foreach (string day in DicTaskCode[key])
                    {
                        // A lone "@Day" key emits only days that are not overdue, while a lone
                        // brace key emits one task per listed value without any flow check.
                        if (key == "@Day" && !isOverdueDay(allFlow, currentFlow, day, filter))
                        {
                            DataRow ND = NeedSendTask.Rows.Add();
                            for (int j = 0; j < NeedSendTask.Columns.Count; j++)
                            {
                                ND[NeedSendTask.Columns[j].ColumnName] = NeedSendSampleData.Rows[i][NeedSendTask.Columns[j].ColumnName];
                            }
                            ND["样品编号"] = AutoSet.TaskCodeFormat.Replace("样品编号", NeedSendSampleData.Rows[i]["样品编号"].ToString()).Replace(key, day);
                        }
                        else if (key != "@Day")
                        {
                            DataRow ND = NeedSendTask.Rows.Add();
                            for (int j = 0; j < NeedSendTask.Columns.Count; j++)
                            {
                                ND[NeedSendTask.Columns[j].ColumnName] = NeedSendSampleData.Rows[i][NeedSendTask.Columns[j].ColumnName];
                            }
                            ND["样品编号"] = AutoSet.TaskCodeFormat.Replace("样品编号", NeedSendSampleData.Rows[i]["样品编号"].ToString()).Replace(key, day);
                        }
                    }
                } else
                {
                    // Without placeholders each sample yields exactly one task whose code is the
                    // format with 样品编号 substituted.
                    DataRow ND = NeedSendTask.Rows.Add();
                    for (int j = 0; j < NeedSendTask.Columns.Count; j++)
                    {
                        ND[NeedSendTask.Columns[j].ColumnName] = NeedSendSampleData.Rows[i][NeedSendTask.Columns[j].ColumnName];
                    }
                    ND["样品编号"] = AutoSet.TaskCodeFormat.Replace("样品编号", NeedSendSampleData.Rows[i]["样品编号"].ToString());
                }
            }
            // Count markers are resolved before the sent-task check, so the comparison uses the
            // final codes written to the log.
            NeedSendTask = reCreateCountBySampleID(NeedSendTask);
            //去掉已经发送过的任务
            List<string> listHaveSendSampleID = getHaveSendSample(listSampleID,fc);
            //去掉已经发送的task
            for (int i = NeedSendTask.Rows.Count - 1; i >= 0; i--)
            {
                if (listHaveSendSampleID.Contains(NeedSendTask.Rows[i]["样品编号"].ToString()))
                {
                    NeedSendTask.Rows.RemoveAt(i);
                }
            }
            return NeedSendTask;
        }

        /// <summary>
        /// 重写复检生成方法：按编号中的 :[列名+数字] 或 :[列名-数字] 调整该列的值，并从编号中去掉该标记
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private DataTable reCreateCountBySampleID(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) return dt;
            // Groups: 1 is the column name, 2 is the sign and 3 is the digits. For example,
            // "S1:[Count+2]" with Count 3 sets Count to 5 and the code to "S1".
            string formatStr = @":\[(\S*)([+,-])(\d*)\]"; //[@Count-9] 格式化内置参数,@Count是内置参数，

            // Only the first row is tested for a marker; if it has none, every row is returned
            // unchanged.
            if (Regex.IsMatch(dt.Rows[0]["样品编号"].ToString(), formatStr))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    GroupCollection gc = Regex.Match(dt.Rows[i]["样品编号"].ToString(), formatStr).Groups;
                    var countColumnName = gc[1].Value;
                    if (dt.Columns.Contains(countColumnName))//编号中提取的列名存在时
                    {
                        int count = dt.Rows[i][countColumnName].ObjectToInt();
                        //按 “+”指令 和“-”指令 计算结果
                        if (gc[2].Value == "+")
                        {
                            count = count + gc[3].Value.ToInt();
                        }
                        else
                        {
                            count = count - gc[3].Value.ToInt();
                        }
                        dt.Rows[i][countColumnName] = count;
                    }
                    else
                    {
                        // If the named column is missing, the method returns at once, so this row
                        // and all later rows keep their markers and counts.
                        return dt;
                    }
                    dt.Rows[i]["样品编号"] = dt.Rows[i]["样品编号"].ToString().Replace(gc[0].Value, "");
                }
                return dt;
            }
            else
            {
                return dt;
            }
        }

        /// <summary>
        /// 根据质控编码和机器得到需要传输的任务,返回DataTable
        /// </summary>
        public DataTable GetTaskByMachine(string ZrCode, string MachineID, string SampleID,string fc)
        {
            //去除重复
            List<string> listAllColumns = new List<string>();
            // ListTaskFieldSet starts as an empty list, so after no load this selects only
            // SampleID and MachineID.
            if (ListTaskFieldSet != null)
            {
                string Column = "select SampleID as 样品编号,MachineID as 机器号,";
                for (int i = 0; i < ListTaskFieldSet.Count; i++)
                {
                    if (ListTaskFieldSet[i].IsSendToTask)//只需发送的
                    {
                        // A TaskFieldName is selected once even if several fields map to it, and
                        // the first ShowName wins as the grid heading.
                        if (!listAllColumns.Contains(ListTaskFieldSet[i].TaskFieldName))
                        {
                            listAllColumns.Add(ListTaskFieldSet[i].TaskFieldName);
                            Column = Column + ListTaskFieldSet[i].TaskFieldName + " as " + ListTaskFieldSet[i].ShowName + " ,";
                        }
                    }
                }
                string sql = null;
                // Lists only this machine's unchecked tasks (Ischeck 0 or null), optionally
                // narrowed by a SampleID substring.
                if (string.IsNullOrWhiteSpace(SampleID))
                    sql = string.Format(Column.TrimEnd(',') + " from T_TempSample where MachineID='{0}' and (Ischeck=0 or Ischeck is null) and FC='{1}'", SqlText(MachineID), SqlText(fc));
                else
                    sql = string.Format(Column.TrimEnd(',') + " from T_TempSample where MachineID='{0}' and (Ischeck=0 or Ischeck is null) and FC='{1}' and SampleID  like '%{2}%'", SqlText(MachineID), SqlText(fc), SqlText(SampleID));
                return SQLObbeVik.QueryTable(sql);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 添加任务
        /// </summary>
        public bool AddTask(string MachineID, string ZrCode, List<DataGridViewRow> ListDrTask,string fc)
        {
            if (ListTaskFieldSet != null)
            {
                Dictionary<string, string> columnAndValue = new Dictionary<string, string>();

                // Keys are T_TempSample columns and values are grid column headings (ShowName),
                // deduplicated by column as in GetTaskByMachine.
                columnAndValue.Add("SampleID", "样品编号");
                for (int i = 0; i < ListTaskFieldSet.Count; i++)
                {
                    if (ListTaskFieldSet[i].IsSendToTask)//只发送需要的
                    {
                        if (!columnAndValue.ContainsKey(ListTaskFieldSet[i].TaskFieldName))
                        {
                            columnAndValue.Add(ListTaskFieldSet[i].TaskFieldName, ListTaskFieldSet[i].ShowName);
                        }
                    }
                }
                List<String> sqlList = new List<string>();
                for (int i = 0; i < ListDrTask.Count; i++)
                {
                    string sql = "insert into T_TempSample(MachineID,IsCheck,FC,";
                    string value = string.Format("values('{0}',0,'{1}',",SqlText(MachineID),SqlText(fc));
                    foreach (string key in columnAndValue.Keys)
                    {
                        // An empty checkdate cell is filled with the server date as yyyy-MM-dd,
                        // and the grid cell itself is updated. Other empty cells are left out of
                        // the insert so the column takes its default.
                        if (key.ToString().ToLower()== "checkdate")
                        {
                            if (ListDrTask[i].Cells[columnAndValue[key]].Value.ToString().Length == 0)
                                ListDrTask[i].Cells[columnAndValue[key]].Value =
                                    SQLObbeVik.GetServerDateTime().ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            if (ListDrTask[i].Cells[columnAndValue[key]].Value.ToString().Length == 0)
                            {
                                continue;
                            }
                        }
                        
                        sql = sql + key + ",";
                        value= value + "'"+ SqlText(ListDrTask[i].Cells[columnAndValue[key]].Value.ToString())+"'," ;
                    }

                    sql= sql.TrimEnd(',')+ ") ";
                    value = value.TrimEnd(',') + ") ";
                    sqlList.Add(sql+value);

                    // Every inserted task gets a log row pairing its task code with the real
                    // sample ID, which later GetNeedSendTask calls use to skip it and RemoveTask
                    // uses to find the sample.
                    sqlList.Add(string.Format(@"insert into T_TempSampleLog(SampleID,RealSampleID,CreateTime,FC)
                                values('{0}','{1}',getdate(),'{2}')",
                        SqlText(ListDrTask[i].Cells["样品编号"].Value.ToString()),SqlText(ListDrTask[i].Cells["真实样品编号"].Value.ToString()),SqlText(fc)));
                }
                // All inserts go to ExecuteSqlTran as one list, and a positive result counts as
                // success.
                bool flag = SQLObbeVik.ExecuteSqlTran(sqlList) > 0;
                return flag;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 重新排序
        /// </summary>
        public bool ReorderTask(string MachineID, List<DataGridViewRow> ListDrTask,string fc)
        {
            List<String> sqlList = new List<string>();
            // The machine's whole queue is deleted and rebuilt from the grid in row order; with an
            // empty row list only the delete runs.
            sqlList.Add(string.Format("delete T_TempSample where MachineID='{0}' AND FC='{1}'", SqlText(MachineID), SqlText(fc)));
            for (int i = 0; i < ListDrTask.Count; i++)
            {
                string sql = "insert into T_TempSample(IsCheck,FC,";
                string value = string.Format("values(0,'{0}',", SqlText(fc));
                // Columns come from the first row's grid, and each cell is read by the same index
                // j, so every row must belong to that grid.
                for (int j = 0; j < ListDrTask[0].DataGridView.Columns.Count; j++)
                {
                    string showname = ListDrTask[0].DataGridView.Columns[j].Name;
                    string Column = "";
                    if (showname == "样品编号")
                    {
                        Column = "SampleID";
                    }
                    else if (showname == "机器号")
                    {
                        Column = "MachineID";
                    }
                    else
                    {
                        // Any other heading is mapped back to its TaskFieldName through ShowName,
                        // using the field map loaded by GetNeedSendTask.
                        Column = ListTaskFieldSet.Where(n => n.ShowName == ListDrTask[0].DataGridView.Columns[j].Name)
                                                   .Select(n => n.TaskFieldName).FirstOrDefault();

                    }

                    sql = sql + Column + ",";
                    value = value + "'" + SqlText(ListDrTask[i].Cells[j].Value.ToString()) + "',";
                }

                sql = sql.TrimEnd(',') + ") ";
                value = value.TrimEnd(',') + ") ";
                sqlList.Add(sql + value);
            }

            bool flag = SQLObbeVik.ExecuteSqlTran(sqlList) > 0;
            return flag;
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        public bool RemoveTask(string SampleID, string MachineID,string fc)
        {
            List<String> sqlList = new List<string>();
            // Both the queue row and its send log are removed, so GetNeedSendTask offers the task
            // again.
            sqlList.Add(string.Format("delete from T_TempSample where SampleID='{0}' and MachineID='{1}' AND FC='{2}' ",SqlText(SampleID),SqlText(MachineID), SqlText(fc)));
            sqlList.Add(string.Format("delete from T_TempSampleLog where SampleID='{0}' AND FC='{1}' ", SqlText(SampleID),SqlText(fc)));

            //临时表有的项目  清样记录中加入时间
            if (ApplicationData.IsHasTempSampleDelLogTable)
            {
                 
                string RealSampleID = string.Empty;
                string TableName = string.Empty;
                // These lookups run immediately, before the delete batch, so the log and queue
                // rows they read still exist. The newest log entry gives the real sample.
                string Sql = string.Format("SELECT TOP 1 RealSampleID FROM dbo.T_TempSampleLog  WHERE SampleID='{0}' AND FC='{1}' ORDER BY  CreateTime desc ", SqlText(SampleID),SqlText(fc));

                var res = SQLObbeVik.GetSingle(Sql);
                if(res!=null && res.ToString()!="")
                {
                    RealSampleID = res.ToString();

                    Sql = string.Format("SELECT TOP 1 SampleTableName from T_TempSample  WHERE SampleID='{0}'  AND FC='{1}' ", SqlText(SampleID),SqlText(fc));
                    res = SQLObbeVik.GetSingle(Sql);
                    // The delete log is written only when a non-empty RealSampleID was found, and
                    // the table name may stay empty.
                    if (res !=null ) TableName = res.ToString();
                    sqlList.Add(string.Format("INSERT INTO T_TempSampleDelLog(SampleID,RealSampleID,SampleTableName,FC) VALUES ('{0}','{1}','{2}','{3}') ",SqlText(SampleID),SqlText(RealSampleID),SqlText(TableName),SqlText(fc)));
                }
            }
            

            bool flag = SQLObbeVik.ExecuteSqlTran(sqlList) > 0;
            return flag;
        }

        /// <summary>
        /// Records a cleared task in T_TempSampleDelLog with the real sample's current flow instead
        /// of a table name. Returns false when that table is not enabled or no send log entry
        /// exists.
        /// </summary>
        public bool AddTempSampleDelLog(string sampleID,string fc)
        {
            string RealSampleID = string.Empty;
            string CurrentFlow = string.Empty;
            if (!ApplicationData.IsHasTempSampleDelLogTable) return false;

            string Sql = string.Format("SELECT TOP 1 RealSampleID FROM dbo.T_TempSampleLog  WHERE SampleID='{0}' AND FC='{1}' ORDER BY  CreateTime desc ", SqlText(sampleID),SqlText(fc));
            object res = SQLObbeVik.GetSingle(Sql);
            if (res==null || res.ToString()=="")return false;
            RealSampleID = res.ToString();

            Sql = string.Format("SELECT TOP 1 Currentflow FROM T_CK_CheckFlowInfo WHERE SampleID='{0}'  AND FC='{1}' ", SqlText(RealSampleID),SqlText(fc));
            res = SQLObbeVik.GetSingle(Sql);
            if (res != null ) CurrentFlow = res.ToString();

            Sql = string.Format("INSERT INTO T_TempSampleDelLog(SampleID,RealSampleID,CurrentFlow,FC) VALUES ('{0}','{1}','{2}','{3}') ", SqlText(sampleID), SqlText(RealSampleID), SqlText(CurrentFlow), SqlText(fc));
            return SQLObbeVik.ExecuteSql(Sql)>0;
        }

        /// <summary>
        /// 得到关联的机器
        /// </summary>
        public List<T_MachineParams> GetMachine(string ZrCode,string fc)
        {
            // Machines count as linked to a check class through T_SYS_CheckClassMachine rows with
            // the same ZrCode and FC, and only machines not marked deleted are returned.
            string sql = string.Format(@"select t1.* from T_MachineParams t1,T_SYS_CheckClassMachine t2 where 
                     t1.MachineID=t2.MachineID and t2.ZrCode='{0}' AND t1.FC=t2.FC AND t1.FC='{1}' AND t1.IsDel=0",SqlText(ZrCode), SqlText(fc));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            return new DTOAutoMapper<T_MachineParams>().FillModel(dt);
        }

        /// <summary>
        /// 参考值Sql
        /// </summary>
        public string getCaseWhenWhere(List<string> listColumn, List<string> listWhere, string ColumnName, string TableName,string fc)
        {
            // Each pair adds "EXISTS(subquery) THEN column WHEN EXISTS". The last " WHEN EXISTS"
            // is cut off and "end" is appended, so two sources give "CASE WHEN EXISTS(..) THEN x
            // WHEN EXISTS(..) THEN y end". There is no ELSE, so a sample matching no condition
            // gets NULL.
            string CaseWhenWhere = "CASE WHEN EXISTS";
            for (int i = 0; i < listColumn.Count; i++)
            {
                // The subquery correlates on tt1.样品编号 from the outer query, and t1, t2 and t3 are
                // renamed to a, b and c so they do not clash with the outer aliases.
                CaseWhenWhere = CaseWhenWhere + string.Format(@"(SELECT 1 from T_CK_CheckCommonInfo a,T_CK_CheckFlowInfo b,{2} c WHERE a.SampleID=b.SampleID AND a.SampleID=c.SampleID
                    AND a.SampleID=tt1.样品编号 and a.IsDel=0 and b.IsDel=0 and c.IsDel=0 
            and a.FC='{0}' and b.FC='{0}' and c.FC='{0}' and ({1}) )", SqlText(fc), listWhere[i].Replace("t1.", "a.").Replace("t2.", "b.").Replace("t3.", "c.")
            , TableName);
                CaseWhenWhere = CaseWhenWhere + " THEN " + listColumn[i].Replace("t1.", "a.").Replace("t2.", "b.").Replace("t3.", "c.");
                CaseWhenWhere = CaseWhenWhere + " WHEN EXISTS";

            }
            CaseWhenWhere = CaseWhenWhere.Substring(0, CaseWhenWhere.Length - " WHEN EXISTS".Length);
            CaseWhenWhere = CaseWhenWhere + " end ";

            return CaseWhenWhere;
        }
    }
}

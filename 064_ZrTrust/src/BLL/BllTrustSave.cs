/*
 * Builds and runs the SQL that saves a sample trust record: one row in T_CK_CheckCommonInfo, one
 * in T_CK_CheckFlowInfo, rows in the per-classification check tables, charge detail rows, and the
 * numbering statements from the serial-number generator. The public Get*Sql builders return
 * statement text and parameters; the caller puts them into TrustSaveParams.ListSql and
 * ListSqlParams. TrustSave then generates IDs if needed, binds them by scanning each statement for
 * parameter names, copies statements for extra samples in the same trust, and runs the whole batch
 * in one transaction. ListSql and ListSqlParams are parallel lists, so every statement added
 * anywhere must be paired with exactly one parameter list at the same index. The rest of the class
 * holds lookups: duplicate report ID and position checks, web trust rows, flow routes and trust
 * dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using ZR.Runtime;//SQLObbeVik.CurrentDB

using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using BRARITOR.Model;

using ZrApplicationMap;
using ZrProcessInterface;//ColorSet
using ZrSerialNumberSet;
using ZrCHKFormBase;
using ZrLog4Net;
using ZrCheckFlow;

using SelviLia;
using SelviLia.Model;

using BRARITOR.Sample.Extend;

using BRARITOR.SystemExtendFunction;

using System.Windows.Forms;
using BRARITOR.Sample;
using ZrSystemSet;
using Newtonsoft.Json;
using BRARITOR.ReportID;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;


namespace ZrTrust.BLL
{
    /// <summary>
    /// Holds no fields. All state passes through the TrustSaveParams argument, whose ListSql and
    /// ListSqlParams lists grow as each method appends statements, so one instance can serve
    /// several saves.
    /// </summary>
    public class BllTrustSave
    {
        public string GetCheckCommonInfoSql(StringBuilder SqlFront, StringBuilder SqlBehind, ref List<SqlParameter> ListSqlParam, TrustSaveParams trustSaveParams)
        {
            #region 插入
            if (trustSaveParams.SaveType == SaveTypeEnum.Insert)
            {
                // An insert needs the trust guid up front, because @TrustGuid is bound right
                // below. A blank guid throws before any SQL text is built.
                if (trustSaveParams.TrustGuid.IsBlank()) throw new Exception("GetCheckCommonInfoSql 数据异常，TrustGuid 未初始化");

                // AllFlow is taken out of the common-info insert; the flow-info statement writes
                // AllFlow instead. Only the ",AllFlow" form is matched. For example,
                // "Name,AllFlow," becomes "Name," and "@Name,@AllFlow," becomes "@Name,@AllFlow"
                // minus its AllFlow part, leaving "@Name,".
                if (SqlFront.ToString().Contains(",AllFlow"))
                {
                    string sts = SqlFront.ToString().Replace(",AllFlow", "");
                    SqlFront.Clear().Append(sts);
                    string stb = SqlBehind.ToString().Replace(",@AllFlow", "");
                    SqlBehind.Clear().Append(stb);
                }

                StringBuilder builder = new StringBuilder("Insert Into T_CK_CheckCommonInfo(");
                // The fixed column list starts without a comma. Any caller columns already in
                // SqlFront must therefore end with a comma, or the last caller column and SampleID
                // run together.
                SqlFront.Append("SampleID,TrustID,OriginalReportID,ReportID,ZrCode,SampleCode,IsManualCode,SampleIDSerialNum,ReportIDSerialNum,TrustIDSerialNum,ShareSerialConfigIdSampleID,ShareSerialConfigIdReportID,ShareSerialConfigIdTrustID,RecordID,RecordIDSerialNum,FC,SampleGuid,TrustTag,CUSCheckCommonInfoRowID,InspectID,InspectIDSerialNum,TrustGuid,TaskID,TaskIDSerialNum,DataSource,CheckClassify,CreateUser,ContractCode");

                // Placeholders are in the same order as the fixed columns above, because an INSERT
                // matches columns and values by position.
                SqlBehind.Append("@SampleID,@TrustID,@OriginalReportID,@ReportID,@ZrCode,@SampleCode,@IsManualCode,@SampleIDSerialNum,@ReportIDSerialNum,@TrustIDSerialNum,@ShareSerialConfigIdSampleID,@ShareSerialConfigIdReportID,@ShareSerialConfigIdTrustID,@RecordID,@RecordIDSerialNum,@FC,@SampleGuid,@TrustTag,@CUSCheckCommonInfoRowID,@InspectID,@InspectIDSerialNum,@TrustGuid,@TaskID,@TaskIDSerialNum,@DataSource,@CheckClassify,@CreateUser,@ContractCode");

                // This produces "Insert Into T_CK_CheckCommonInfo(<caller cols>SampleID,...)
                // values(<caller values>@SampleID,...)".
                builder.Append(SqlFront.ToString() + ") ");
                builder.Append(" values(" + SqlBehind.ToString() + ")");
                // Only the values known before numbering are bound here. SampleID, TrustID,
                // ReportID, the serial numbers, SampleGuid, TrustTag, InspectID, TaskID and
                // CUSCheckCommonInfoRowID are added later, once the IDs exist.
                ListSqlParam.Add(new SqlParameter("@ContractCode", trustSaveParams.IDParams.ContractCode));
                ListSqlParam.Add(new SqlParameter("@ZrCode", trustSaveParams.ZRCode));
                ListSqlParam.Add(new SqlParameter("@SampleCode", trustSaveParams.SampleCode));
                ListSqlParam.Add(new SqlParameter("@FC", trustSaveParams.FC));
                ListSqlParam.Add(new SqlParameter("@TrustGuid", trustSaveParams.TrustGuid));
                ListSqlParam.Add(new SqlParameter("@IsManualCode", trustSaveParams.IsManualCode ? 1 : 0));
                // DataSource is 0 for an ordinary trust and 3 when the row comes from a web trust
                // row, which is identified by a non-blank CUSCheckCommonInfoRowID.
                ListSqlParam.Add(new SqlParameter("@DataSource", trustSaveParams.CUSCheckCommonInfoRowID.IsBlank() ? 0 : 3));
                ListSqlParam.Add(new SqlParameter("@CheckClassify", (int)trustSaveParams.CheckClassify));
                ListSqlParam.Add(new SqlParameter("@CreateUser", ApplicationData.CurrentUserName));
                return builder.ToString();
            }
            #endregion
            #region 修改
            else
            {
                // The incoming assignment list is written to the log before AllFlow is stripped.
                ZrLog4Net.File.WriteLine(SqlFront.ToString());

                // Update lists come in two shapes. When AllFlow is first, the trailing comma goes
                // with it: "AllFlow=@AllFlow,Name=@Name" becomes "Name=@Name". When it is later,
                // the leading comma goes: "Name=@Name,AllFlow=null" becomes "Name=@Name".
                if (SqlFront.ToString().StartsWith("AllFlow="))
                {
                    //此种情况会有逗号
                    string a = SqlFront.ToString().Replace("AllFlow=null,", "").Replace("AllFlow=@AllFlow,", "");
                    SqlFront.Clear().Append(a);
                }
                else if (SqlFront.ToString().Contains(",AllFlow="))
                {
                    string a = SqlFront.ToString().Replace(",AllFlow=null", "").Replace(",AllFlow=@AllFlow", "");
                    SqlFront.Clear().Append(a);
                }

                // SampleCode is always rewritten. The audit columns are inlined as literals, with
                // single quotes doubled by escapeSql.
                var sb = new StringBuilder("Update T_CK_CheckCommonInfo set SampleCode=@SampleCode")
                    .AppendFormat(",LastModifyDateTime=getdate(),LastModifyUser='{0}',LastModifyMachineInfo='{1}'", escapeSql(ApplicationData.CurrentUserName), escapeSql(ApplicationData.MachineInfo));


                //临时暂存，有编号
                //正式保存，有编号，如果样品没有编号则执行这个，如果有则直接处理报告编号就行了。

                if (trustSaveParams.TrustSaveAction.IsCreateIds && !trustSaveParams.SampleGuids[0].IsAlreadyCreateSTID(trustSaveParams.ZRCode, trustSaveParams.FC))
                {
                    // The ID columns are added only when this save creates IDs and the sample has
                    // none yet. Otherwise existing IDs stay untouched. processIdsForUpdate binds
                    // these placeholders after createIds runs.
                    sb.Append(",SampleID=@SampleID,SampleIDSerialNum=@SampleIDSerialNum,ReportID=@ReportID")
                      .Append(",ReportIDSerialNum=@ReportIDSerialNum,TrustID=@TrustID,TrustIDSerialNum=@TrustIDSerialNum")
                      .Append(",ShareSerialConfigIdSampleID=@ShareSerialConfigIdSampleID,ShareSerialConfigIdReportID=@ShareSerialConfigIdReportID,ShareSerialConfigIdTrustID=@ShareSerialConfigIdTrustID")
                      .Append(",RecordID=@RecordID,RecordIDSerialNum=@RecordIDSerialNum,OriginalReportID=@OriginalReportID");

                }

                // TrustTag on update is 1 for a temporary save that creates IDs and 0 for one that
                // does not. A formal save gets 2 with new IDs and 1 without. The insert path sets
                // its own mapping in processIdsForInsert.
                if (trustSaveParams.TrustSaveAction.IsTemp)
                {
                    sb.Append(",TrustTag=@TrustTag");
                    ListSqlParam.Add(new SqlParameter("@TrustTag", trustSaveParams.TrustSaveAction.IsCreateIds ? 1 : 0));
                }
                else
                {
                    sb.Append(",TrustTag=@TrustTag");
                    ListSqlParam.Add(new SqlParameter("@TrustTag", trustSaveParams.TrustSaveAction.IsCreateIds ? 2 : 1));
                }


                // The caller's assignments follow a comma, with any trailing comma trimmed. The
                // row is found by SampleGuid, ZrCode and FC, not by SampleID, because SampleID can
                // change in this same save.
                sb.Append(",").Append(SqlFront.ToString().TrimEnd(',')).Append(" where SampleGuid=@SampleGuid AND ZrCode=@ZrCode AND FC=@FC");


                ListSqlParam.Add(new SqlParameter("@SampleCode", trustSaveParams.SampleCode));
                // Only the first sample guid is used. Extra samples in a group are handled by
                // copySqlsForSameTrust on insert.
                ListSqlParam.Add(new SqlParameter("@SampleGuid", trustSaveParams.SampleGuids[0]));
                ListSqlParam.Add(new SqlParameter("@ZrCode", trustSaveParams.ZRCode));
                ListSqlParam.Add(new SqlParameter("@FC", trustSaveParams.FC));

                return sb.ToString();

            }
            #endregion
        }


        /// <summary>
        /// Builds the insert or update for T_CK_CheckFlowInfo. It works out the step to store and
        /// adds any extra columns from custom controls bound to this table. Parameter values for
        /// those controls come from getSqlParameterValue.
        /// </summary>
        public string GetCheckFlowInfoSql(string currentFlow, string allAgeDay, ref List<SqlParameter> listSqlParam, Dictionary<string, CtrlItem> dicCustomCtrlItem, TrustSaveParams trustSaveParams)
        {
            //插入、修改

            string nextStep = string.Empty;
            // A temporary save always stores the temporary-save step name, whatever the flow
            // configuration says.
            if (trustSaveParams.TrustSaveAction.IsTemp)
            {
                nextStep = "暂存";
            }
            else
            {
                // A formal save of a trust that is already posted leaves nextStep empty. On update
                // this keeps CurrentStep unchanged; on insert it would store an empty step.
                if (!trustSaveParams.TrustSaveAction.IsAlreadyPost)//已经提交还保存某些属性属性的话就不修改】
                {
                    // The step after the temporary-save step in the flow for this ZRCode and FC is
                    // used. If the flow has no such step, it falls back to the flow's first step.
                    nextStep = ZrCheckFlowFactory.CreateInstace().GetNextStep(trustSaveParams.ZRCode, "暂存", trustSaveParams.FC);
                    if (string.IsNullOrEmpty(nextStep))
                    {
                        File.WriteLine("没有暂存阶段");
                        nextStep = ZrCheckFlowFactory.CreateInstace().GetFirstStep(trustSaveParams.ZRCode, trustSaveParams.FC);
                    }
                }
            }




            // Only custom controls whose TableOrder names the flow-info table add columns here;
            // the other controls belong to other tables.
            KeyValuePair<string, CtrlItem>[] kayValuePairs = dicCustomCtrlItem.Where(i => i.Value.TableOrder == "T_CK_CheckFlowInfo").ToArray();
            string newFieldNames = "";
            string newFieldNameParams = "";
            string newFieldEqualParams = "";
            if (kayValuePairs != null && kayValuePairs.Length > 0)
            {
                string[] fieldNames = kayValuePairs.Select(i => i.Value.FieldName).ToArray();
                if (fieldNames.HasItem())
                {
                    // For field names ["A","B"], the three strings are ",A,B", ",@A,@B" and
                    // ",A=@A,B=@B". The leading comma lets them be appended straight after the
                    // fixed columns.
                    newFieldNames = "," + string.Join(",", fieldNames);
                    newFieldNameParams = ",@" + string.Join(",@", fieldNames);
                    newFieldEqualParams = "," + string.Join(",", fieldNames.Select(i => string.Format("{0}=@{0}", i)));

                    // The test looks only at the end of the joined names, so it fires when the
                    // last field ends in the "@Day" placeholder. Once it fires, every occurrence
                    // is replaced by currentFlow. For example, "R@Day" with currentFlow "7d"
                    // becomes "R7d".
                    if (newFieldNames.EndsWith("@Day"))
                    {
                        newFieldNames = newFieldNames.Replace("@Day", currentFlow);
                        newFieldNameParams = newFieldNameParams.Replace("@Day", currentFlow);
                        newFieldEqualParams = newFieldEqualParams.Replace("@Day", currentFlow);
                    }

                    // One parameter per control. getSqlParameterValue renames "@Day" the same way,
                    // so the parameter names match the column placeholders built above.
                    foreach (var cc in kayValuePairs)
                    {
                        listSqlParam.Add(getSqlParameterValue(cc.Value, currentFlow));
                    }

                }
            }

            if (trustSaveParams.SaveType == SaveTypeEnum.Insert)
            {
                // The custom columns sit after SampleGuid in both lists, keeping names and
                // placeholders in the same positions.
                string sql = string.Format("insert into T_CK_CheckFlowInfo(AllFlow,CurrentFlow,CurrentStep,SampleID,ZrCode,RegistPersonID,RegistPerson,FC,SampleGuid{0})values(@AllFlow,@CurrentFlow,@CurrentStep,@SampleID,@ZrCode,@RegistPersonID,@RegistPerson,@FC,@SampleGuid{1})", newFieldNames, newFieldNameParams);
                listSqlParam.Add(new SqlParameter("@ZrCode", trustSaveParams.ZRCode));
                // AllFlow gets the full age-day string. CurrentFlow starts at the first entry of
                // its parsed list.
                listSqlParam.Add(new SqlParameter("@AllFlow", allAgeDay));
                listSqlParam.Add(new SqlParameter("@RegistPersonID", ApplicationData.CurrentUserCode));
                listSqlParam.Add(new SqlParameter("@RegistPerson", ApplicationData.CurrentUserName));
                listSqlParam.Add(new SqlParameter("@CurrentFlow", allAgeDay.AllAgeDayToArray().AllAgeDayFirst()));
                listSqlParam.Add(new SqlParameter("@CurrentStep", nextStep));
                listSqlParam.Add(new SqlParameter("@FC", trustSaveParams.FC));

                return sql.ToString();
            }
            else
            {
                StringBuilder cfInfoSql = new StringBuilder();
                // On update, AllFlow and CurrentFlow are always rewritten, the audit columns are
                // inlined, and the custom-control assignments follow.
                cfInfoSql.Append("update T_CK_CheckFlowInfo set AllFlow=@AllFlow,CurrentFlow=@CurrentFlow")
                    .AppendFormat(",LastModifyDateTime=getdate(),LastModifyUser='{0}',LastModifyMachineInfo='{1}'", escapeSql(ApplicationData.CurrentUserName), escapeSql(ApplicationData.MachineInfo))
                    .Append(newFieldEqualParams);

                // CurrentStep is written only when a step was chosen above, so an already-posted
                // formal save keeps its current step.
                if (!string.IsNullOrEmpty(nextStep))
                {
                    cfInfoSql.Append(",CurrentStep=@CurrentStep");
                    listSqlParam.Add(new SqlParameter("@CurrentStep", nextStep));
                }


                //临时暂存，有编号
                //正式保存，有编号，如果样品没有编号则执行这个，如果有则直接处理报告编号就行了。

                if (trustSaveParams.TrustSaveAction.IsCreateIds && !trustSaveParams.SampleGuids[0].IsAlreadyCreateSTID(trustSaveParams.ZRCode, trustSaveParams.FC))
                {
                    // SampleID is switched only when IDs are created in this save. Its value is
                    // bound later by processIdsForUpdate.
                    cfInfoSql.Append(",SampleID=@SampleID");
                }

                // The key values are inlined as quoted literals with quotes doubled. Only the
                // non-deleted row is updated.
                cfInfoSql.AppendFormat(" where IsDel=0 AND SampleGuid='{0}' AND ZrCode='{1}' AND FC='{2}'", escapeSql(trustSaveParams.SampleGuids[0]), escapeSql(trustSaveParams.ZRCode), escapeSql(trustSaveParams.FC));


                listSqlParam.Add(new SqlParameter("@AllFlow", allAgeDay));

                // An empty age-day string stores an empty CurrentFlow. Otherwise the current flow
                // is kept if it is still in the new list, or reset to the first entry. For
                // example, with a list [3d, 28d] and currentFlow "7d", CurrentFlow becomes "3d".
                if (!string.IsNullOrEmpty(allAgeDay))
                {
                    var arrAllAgeDay = allAgeDay.AllAgeDayToArray();
                    string afterProcessedCurrentFlow = string.Empty;
                    if (Array.IndexOf(arrAllAgeDay, currentFlow) > -1)
                    {
                        afterProcessedCurrentFlow = currentFlow;
                    }
                    else
                    {
                        afterProcessedCurrentFlow = arrAllAgeDay[0];
                    }

                    listSqlParam.Add(new SqlParameter("@CurrentFlow", afterProcessedCurrentFlow));

                }
                else
                {
                    listSqlParam.Add(new SqlParameter("@CurrentFlow", ""));
                }


                return cfInfoSql.ToString();
            }
        }

        /// <summary>
        /// Returns one statement per check table. Its parameters stay in ListSqlParams, keyed by
        /// table name. Entries for tables that get no statement are removed, so the caller can pair
        /// each statement with its table's list. ListSqlParams is passed by ref because it may be
        /// created or replaced here.
        /// </summary>
        public List<string> GetCheckClassSql(bool isCommonCheckClass, string tableNames, Dictionary<string, StringBuilder> ListSqlFront, Dictionary<string, StringBuilder> ListSqlBehind, ref Dictionary<string, List<SqlParameter>> ListSqlParams, TrustSaveParams trustSaveParams)
        {
            List<string> ListSql = new List<string>();


            // A null column map is treated as empty, and a null parameter map is created here.
            // ListSqlBehind is read with the same keys, so it must hold an entry for every table
            // in ListSqlFront.
            if (ListSqlFront == null)
            {
                ListSqlFront = new Dictionary<string, StringBuilder>();
            }
            if (ListSqlParams == null) ListSqlParams = new Dictionary<string, List<SqlParameter>>();


            #region 插入
            if (trustSaveParams.SaveType == SaveTypeEnum.Insert)
            {

                //直接使用自动生成的SQLS
                foreach (string tableName in ListSqlFront.Keys)
                {
                    if (!string.IsNullOrEmpty(ListSqlFront[tableName].ToString()))
                    {
                        // The common check table also stores ZRCode and SampleGuid. ZRCode and FC
                        // go in as quoted literals; @SampleID and @SampleGuid are bound later by
                        // processIdsForInsert.
                        if (tableName == "T_CK_CheckCurrencyCommonInfo")
                        {
                            ListSql.Add(string.Format("insert into {0} ({1},SampleID,ZRCode,FC,SampleGuid) Values({2},@SampleID,'{3}','{4}',@SampleGuid)",
                                tableName,
                                ListSqlFront[tableName].ToString(),
                                ListSqlBehind[tableName].ToString(),
                                escapeSql(trustSaveParams.ZRCode),
                                escapeSql(trustSaveParams.FC)
                                ));
                        }
                        else
                        {
                            // Other check tables get only SampleID and FC added after the caller's
                            // columns.
                            ListSql.Add(string.Format("insert into {0} (" + ListSqlFront[tableName].ToString() + ",SampleID,FC) Values(" + ListSqlBehind[tableName].ToString() + ",@SampleID,'{1}')",
                                tableName,
                                escapeSql(trustSaveParams.FC)));
                        }

                    }
                    else
                    {
                        // A table with no columns from the form gets no insert here, so its
                        // parameter list is dropped to keep the keys matched to statements.
                        if (ListSqlParams.ContainsKey(tableName))
                        {
                            ListSqlParams.Remove(tableName);
                        }
                    }
                }

                // For the common classification, a sample with no entered fields still gets a bare
                // row, so the common check table always has a row to update later.
                if (isCommonCheckClass)
                {
                    if (ListSql.Count == 0)
                    {
                        string tn = "T_CK_CheckCurrencyCommonInfo";
                        ListSql.Add(string.Format("insert into {0}(SampleID,IsDel,ZrCode,FC,SampleGuid) values(@SampleID,'{1}','{2}','{3}',@SampleGuid)",
                                 tn, 0, escapeSql(trustSaveParams.ZRCode), escapeSql(trustSaveParams.FC)));
                        // The map is replaced so it holds exactly one empty list, matching the
                        // single bare insert.
                        ListSqlParams = new Dictionary<string, List<SqlParameter>>();
                        ListSqlParams.Add(tn, new List<SqlParameter>());
                    }
                }
                else
                {
                    // For the other classifications, every table in the comma-separated list must
                    // get a row. For example, with "T_A,T_B" where only T_A has data, the count is
                    // 1 against 2, so T_B gets a bare insert with IsDel=0.
                    List<string> nameArray = tableNames.Split(',').ToList();
                    if (ListSql.Count != nameArray.Count)
                    {
                        for (int i = 0; i < nameArray.Count; i++)
                        {
                            // A table counts as missing when it has no entry or an empty column
                            // list. When the counts already match, nothing is added.
                            if (!ListSqlFront.ContainsKey(nameArray[i]) || string.IsNullOrEmpty(ListSqlFront[nameArray[i]].ToString()))
                            {
                                string tableName = nameArray[i];

                                ListSql.Add(string.Format("insert into {0}(SampleID,IsDel,FC) values(@SampleID,@IsDel,'{1}')",
                                    tableName,
                                    escapeSql(trustSaveParams.FC)));
                                var sqlParams = new List<SqlParameter>();
                                SqlParameter[] sqlParamsArray = { new SqlParameter("@IsDel", SqlDbType.Bit, 1) };
                                sqlParamsArray[0].Value = 0;
                                // Dictionary.Add throws if the table already has a parameter
                                // entry, so each missing table must appear once and must have no
                                // entry yet.
                                ListSqlParams.Add(tableName, sqlParamsArray.ToList());
                            }
                        }
                    }
                }
            }
            #endregion
            #region 修改
            else
            {
                //直接使用自动生成的SQLS
                StringBuilder cc = new StringBuilder();
                // On update, each table's assignment list becomes one UPDATE. Unlike insert, no
                // bare rows are added for tables without data.
                foreach (string tableName in ListSqlFront.Keys)
                {
                    string sqlValue = ListSqlFront[tableName].ToString();

                    // When IDs are created now, every check table also moves its SampleID to the
                    // new ID. This also produces an UPDATE for tables whose form fields are empty.
                    if (trustSaveParams.TrustSaveAction.IsCreateIds && !trustSaveParams.SampleGuids[0].IsAlreadyCreateSTID(trustSaveParams.ZRCode, trustSaveParams.FC))
                    {
                        sqlValue = sqlValue.IsBlank() ? "SampleID=@SampleID" : sqlValue + ",SampleID=@SampleID";
                    }



                    //出现的情况是：通用的样品检查、及放行项目可能没有检测项目
                    if (sqlValue.IsBlank())
                    {
                        if (ListSqlParams.ContainsKey(tableName))
                        {
                            ListSqlParams.Remove(tableName);
                        }
                        continue;
                    }


                    // The common check table is keyed by SampleGuid. The per-classification tables
                    // are keyed by SampleID, using the first sample's ID and FC.
                    cc.Clear().AppendFormat("update {0} set {1}", tableName, sqlValue)
                        .AppendFormat(" WHERE {0}='{1}' AND FC='{2}' AND IsDel=0",
                        tableName == "T_CK_CheckCurrencyCommonInfo" ? "SampleGuid" : "SampleID",
                        escapeSql(tableName == "T_CK_CheckCurrencyCommonInfo" ? trustSaveParams.SampleGuids[0] : trustSaveParams.SampleIDs[0]),
                        escapeSql(trustSaveParams.FC));


                    ListSql.Add(cc.ToString());
                }
            }
            #endregion

            return ListSql;
        }

        SqlParameter getSqlParameterValue(CtrlItem ctrlItem, string ageDay)
        {
            SqlParameter sqlParameter = new SqlParameter();
            sqlParameter.ParameterName = "@" + ctrlItem.FieldName;


            if (sqlParameter.ParameterName.EndsWith("@Day")) sqlParameter.ParameterName = sqlParameter.ParameterName.Replace("@Day", ageDay);

            if (ctrlItem.Ctrl is DateTimePicker)
            {
                sqlParameter.SqlValue = (ctrlItem.Ctrl as DateTimePicker).Value;
            }
            else if (ctrlItem.Ctrl is TextBox)
            {
                sqlParameter.SqlValue = (ctrlItem.Ctrl as TextBox).Text;
            }
            else if (ctrlItem.Ctrl is ComboBox)
            {
                sqlParameter.SqlValue = (ctrlItem.Ctrl as ComboBox).Text;
            }

            return sqlParameter;

        }

        /// <summary>
        /// Insert and update share the final save, but they differ in how IDs are generated and
        /// bound before it.
        /// </summary>
        public BaseResultAction TrustSave(TrustSaveParams trustSaveParams)
        {
            return trustSaveParams.SaveType == SaveTypeEnum.Insert ? saveInsert(trustSaveParams) : saveUpdate(trustSaveParams);
        }


        /// <summary>
        /// Update path: IDs are generated only if the sample has none yet, then bound into the
        /// statements already in ListSql. After that come the report-ID statement and, for posted
        /// V4 attachment trusts, a report-lock step. save runs the batch last.
        /// </summary>
        BaseResultAction saveUpdate(TrustSaveParams trustSaveParams)
        {
            // ids stays null when no numbering happens; save checks for null before reading the
            // generator.
            Ids ids = null;
            //生成编号
            if (trustSaveParams.TrustSaveAction.IsCreateIds && trustSaveParams.SampleGuids.HasItem() && !trustSaveParams.SampleGuids[0].IsAlreadyCreateSTID(trustSaveParams.ZRCode, trustSaveParams.FC))
            {
                //生成编号
                ids = createIds(trustSaveParams);
                // A cancelled or failed numbering returns before anything is bound or executed, so
                // the statements collected so far are never run.
                if (ids.IsCancel)
                {
                    return BaseResultActionInstance.Cancel();
                }
                if (ids.Error.IsNotBlank())
                {
                    return BaseResultActionInstance.Error(ids.Error);
                }

                // This has to run after createIds, because it copies the new IDs into every
                // statement that names them.
                var updateError = processIdsForUpdate(trustSaveParams, ids);
                if (updateError.IsNotBlank()) return BaseResultActionInstance.Error(updateError);

                //用来刷新变量
                trustSaveParams.CreateSampleGuids();
            }

            #region 处理报告编号
            // The report-ID statement is built from the IDs written back into trustSaveParams by
            // createIds. It gets an empty parameter list to keep the two lists aligned.
            if (trustSaveParams.ReportID.IsNotBlank())
            {
                //重算报告编号
                var sqlReportID_Save = trustSaveParams.ReportID.GetSaveReportIDSql(trustSaveParams.TrustID, trustSaveParams.ZRCode, trustSaveParams.AllAgeDay.AllAgeDayFirst(), trustSaveParams.FC);
                trustSaveParams.ListSql.Add(sqlReportID_Save);
                trustSaveParams.ListSqlParams.Add(new List<SqlParameter>());
            }
            #endregion

            #region 处理样品状态
            // Only a posted trust with a trust ID is checked. For V4 attachment trusts, the
            // sample's current age and step decide whether this edit must lock the report.
            if (trustSaveParams.TrustSaveAction.IsAlreadyPost && trustSaveParams.TrustID.IsNotBlank())
            {
                if (ApplicationData.IsV4 && trustSaveParams.ZRCode.CheckClassify(trustSaveParams.FC, true) == CheckClassifyEnum.Attachment)
                {
                    //如果修改的时候发现试验进度锁报告了，那么替试验员解锁报告并通知试验员报告未完毕.
                    var v = trustSaveParams.SampleIDs[0].SampleIDGetNowAgeDayAndStep(trustSaveParams.ZRCode, trustSaveParams.FC);
                    if (v.Item2.StepIsNeedLock())
                    {
                        bool tz = true;
                        if (tz)
                        {
                            // The prompt is modal. OK adds the lock statement to this batch; any
                            // other answer cancels the whole save before any SQL runs.
                            var msg = string.Format("请注意,当前修改会造成委托锁定，系统将会通知试验员重新打开试验保存，请问是否继续？");
                            if (MsgShow.MsgOK(msg, "系统消息"))
                            {
                                var sqlReportLock = trustSaveParams.TrustID.GetReportLockSql(trustSaveParams.ZRCode, v.Item1, trustSaveParams.FC, trustSaveParams.ModifyReason);
                                if (sqlReportLock.IsNotBlank())
                                {
                                    trustSaveParams.ListSql.Add(sqlReportLock);
                                    // Pairs the lock statement with a parameter list so the
                                    // indexes of ListSql and ListSqlParams stay in step.
                                    trustSaveParams.ListSqlParams.AddEmptyList(1);
                                }
                                else
                                {
                                    return BaseResultActionInstance.Error("通知试验员发生错误，未能取得脚本，请稍候再试。");
                                }
                            }
                            else
                            {
                                return BaseResultActionInstance.Cancel();
                            }
                        }
                    }
                }
            }
            #endregion

            //常规保存

            return save(trustSaveParams, ids);

        }

        /// <summary>
        /// 说明：插入。
        /// </summary>
        /// <returns></returns>
        BaseResultAction saveInsert(TrustSaveParams trustSaveParams)
        {
            // Insert path: get IDs either from manual entry or from the generator, bind them and
            // the sample guids into every statement, check the IDs are usable as file names, copy
            // the statements for extra samples, then save.
            bool isCreateIDs = false;

            Ids ids = null;


            // Manual codes take the IDs typed into trustSaveParams and never touch the serial
            // generator. IZrSerialNumber stays null, so save has no restart statements to add.
            if (trustSaveParams.IsManualCode)
            {
                ids = new Ids();
                ids.IsManualCode = true;
                File.WriteLine("手动编号");
                ids.SampleIDs = trustSaveParams.SampleIDs.ToList();
                // A new int array is all zeros. For example, two manual sample IDs get serial
                // numbers [0, 0].
                ids.SampleIDSerialNums = new int[ids.SampleIDs.Count].ToList();
                ids.OriginalReportID = trustSaveParams.ReportID;
                ids.ReportID = ids.OriginalReportID;
                ids.TrustID = trustSaveParams.TrustID;
                ids.RecordID = trustSaveParams.RecordID;
                ids.InspectID = trustSaveParams.InspectID;
                ids.TaskID = trustSaveParams.TaskID;
                isCreateIDs = true;
            }
            else
            {
                // This reduces to: a formal save, or a temporary save that asks for IDs. A plain
                // temporary save has no IDs, and its SampleID placeholders get the sample guid
                // instead.
                isCreateIDs = !trustSaveParams.TrustSaveAction.IsTemp || (trustSaveParams.TrustSaveAction.IsTemp && trustSaveParams.TrustSaveAction.IsCreateIds);

                if (isCreateIDs)
                {
                    //生成编号
                    ids = createIds(trustSaveParams);
                    if (ids.IsCancel)
                    {
                        return BaseResultActionInstance.Cancel();
                    }
                    if (ids.Error.IsNotBlank())
                    {
                        return BaseResultActionInstance.Error(ids.Error);
                    }
                }
            }


            //用来刷新变量
            trustSaveParams.CreateSampleGuids();

            // The IDs are bound in two passes over every statement: the sample, trust, report and
            // record IDs first, then the inspect and task IDs.
            var insertError = processIdsForInsert(trustSaveParams, ids, isCreateIDs);
            if (insertError.IsNotBlank()) return BaseResultActionInstance.Error(insertError);

            var v = processObbeVikIdsForInsert(trustSaveParams, ids, isCreateIDs);

            if (v.IsNotBlank()) return BaseResultActionInstance.Error(v);

            // When IDs exist, the trust ID and first sample ID must pass IsValidFileName. The
            // report, record, inspect and task IDs are checked only when non-blank.
            if (isCreateIDs)
            {
                if (!ids.TrustID.IsValidFileName()) return BaseResultActionInstance.Error($"委托编号：{ids.TrustID} 不合法.");
                if (!ids.SampleIDs[0].IsValidFileName()) return BaseResultActionInstance.Error($"样品编号：{ids.SampleIDs[0]} 不合法.");
                if (ids.ReportID.IsNotBlank() && !ids.ReportID.IsValidFileName()) return BaseResultActionInstance.Error($"报告编号：{ids.ReportID} 不合法.");
                if (ids.RecordID.IsNotBlank() && !ids.RecordID.IsValidFileName()) return BaseResultActionInstance.Error($"记录编号：{ids.RecordID} 不合法.");
                if (ids.InspectID.IsNotBlank() && !ids.InspectID.IsValidFileName()) return BaseResultActionInstance.Error($"送检编号：{ids.InspectID} 不合法.");
                if (ids.TaskID.IsNotBlank() && !ids.TaskID.IsValidFileName()) return BaseResultActionInstance.Error($"任务编号：{ids.TaskID} 不合法.");



                //同委托时候创建的脚本与参数是指定样品编号的，然而现在1个样品编号都没有。
                //所以同委托时的脚本、参数、数量都要双倍处理。

                var copyError = copySqlsForSameTrust(trustSaveParams, ids);
                if (copyError.IsNotBlank()) return BaseResultActionInstance.Error(copyError);

                //检查网上的委托
                if (trustSaveParams.CUSCheckCommonInfoRowID.IsNotBlank()) processForWebTrust(trustSaveParams, ids);


            }



            //处理报告编号
            if (trustSaveParams.ReportID.IsNotBlank())
            {
                //重算报告编号
                var sqlReportID_Save = trustSaveParams.ReportID.GetSaveReportIDSql(trustSaveParams.TrustID, trustSaveParams.ZRCode, trustSaveParams.AllAgeDay.AllAgeDayFirst(), trustSaveParams.FC);
                // Also added after copying, so there is one report-ID statement per trust rather
                // than one per sample.
                trustSaveParams.ListSql.Add(sqlReportID_Save);
                trustSaveParams.ListSqlParams.Add(new List<SqlParameter>());
            }



            //常规保存

            return save(trustSaveParams, ids);
        }

        /// <summary>
        /// Adds the serial-restart statements and the operation log, then runs every collected
        /// statement in one transaction through SQLObbeVik.ExecuteSqlTran.
        /// </summary>
        BaseResultAction save(TrustSaveParams trustSaveParams, Ids ids)
        {
            #region 处理编号投递的脚本
            //是否重新开始流水
            if (ids != null && ids.IZrSerialNumber != null && ids.IZrSerialNumber.IsRestartSerial)
            {
                // When the generator reports a serial restart, its reset statements join the same
                // transaction, each with an empty parameter list.
                var ssl = ids.IZrSerialNumber.GetResetRestartSerial(true, true, true, true);
                if (ssl.HasItem())
                {
                    foreach (var s in ssl)
                    {
                        trustSaveParams.ListSql.Add(s);
                        trustSaveParams.ListSqlParams.Add(new List<SqlParameter>());
                    }
                }
            } 
            #endregion

            #region 执行保存
            //记录保存的操作
            trustSaveParams.ListSql.Add(ZrLog.ZrLogFactory.GetSaveOperationLog(ZrLog.LogTypeEnum.Insert, $"委托保存：(TrustID:{trustSaveParams.TrustID}),(SampleID:{String.Join(",", trustSaveParams.SampleIDs)}),(OriginalReportID:{trustSaveParams.OriginalReportID}),(ReportID:{trustSaveParams.ReportID})", ApplicationData.FC1));
            trustSaveParams.ListSqlParams.AddEmptyList(1);

            try
            {
                // A positive result from the transaction is success; zero or less becomes an
                // error. An exception is logged and its message returned.
                return SQLObbeVik.ExecuteSqlTran(trustSaveParams.ListSql, trustSaveParams.ListSqlParams) > 0 ? BaseResultActionInstance.Ok() : BaseResultActionInstance.Error("数据库脚本执行失败。");
            }
            catch (Exception exe)
            {
                File.WriteLine(exe.ToString());
                return BaseResultActionInstance.Error(exe.Message);
            }
            finally
            {
                // Every statement is logged with its parameter values, paired by index. This
                // assumes ListSqlParams is at least as long as ListSql.
                for (int i = 0; i < trustSaveParams.ListSql.Count; i++)
                {
                    File.WriteLine(trustSaveParams.ListSql[i] + ">>>params:" + string.Join(",", trustSaveParams.ListSqlParams[i].Select(x => x.SqlValue).ToArray()));
                }
            }
            #endregion
        }

        string processIdsForUpdate(TrustSaveParams trustSaveParams, Ids ids)
        {

            var dsl = trustSaveParams.ZRCode.TableNamesArray(trustSaveParams.FC);

            //重复样品需要执行的样品检测脚本【不包含公用的】,公用的只需要执行一次

            for (int z = 1; z < dsl.Length; z++)
            {
                trustSaveParams.ListSql.Add(string.Format("UPDATE {0} SET SampleID=@SampleID WHERE SampleID='{1}' AND FC='{2}' AND IsDel=0", dsl[z], escapeSql(trustSaveParams.SampleGuids[0]), escapeSql(trustSaveParams.FC)));//公用的样品检测表
                trustSaveParams.ListSqlParams.AddEmptyList(1);
            }

            #region 将样品编号、报告编号和记录编号添加到参数列表
            // The outer loop runs once only, so an update binds only the first sample's ID and
            // serial number.
            for (int i = 0; i < 1; i++)
            {
                // The match is a substring test. A statement holding "@SampleIDSerialNum" also
                // contains "@SampleID" and receives that parameter as well; the same holds for
                // @TrustID, @ReportID and @RecordID with their serial numbers.
                for (int j = 0; j < trustSaveParams.ListSql.Count; j++)
                {
                    if (trustSaveParams.ListSql[j].Contains("@SampleID"))
                    {
                        setSqlParameter("@SampleID", ids.SampleIDs[i], trustSaveParams.ListSqlParams[j]);

                    }
                    if (trustSaveParams.ListSql[j].Contains("@OriginalReportID"))
                    {
                        setSqlParameter("@OriginalReportID", ids.OriginalReportID, trustSaveParams.ListSqlParams[j]);

                    }

                    if (trustSaveParams.ListSql[j].Contains("@SampleIDSerialNum"))
                    {
                        setSqlParameter("@SampleIDSerialNum", ids.SampleIDSerialNums[i], trustSaveParams.ListSqlParams[j]);

                    }
                    if (trustSaveParams.ListSql[j].Contains("@ShareSerialConfigIdSampleID"))
                    {
                        setSqlParameter("@ShareSerialConfigIdSampleID", ids.ShareSerialConfigIdSampleID, trustSaveParams.ListSqlParams[j]);

                    }

                    if (trustSaveParams.ListSql[j].Contains("@TrustID"))
                    {
                        setSqlParameter("@TrustID", ids.TrustID, trustSaveParams.ListSqlParams[j]);

                    }

                    if (trustSaveParams.ListSql[j].Contains("@TrustIDSerialNum"))
                    {
                        setSqlParameter("@TrustIDSerialNum", ids.TrustIDSerialNum, trustSaveParams.ListSqlParams[j]);

                    }
                    if (trustSaveParams.ListSql[j].Contains("@ShareSerialConfigIdTrustID"))
                    {
                        setSqlParameter("@ShareSerialConfigIdTrustID", ids.ShareSerialConfigIdTrustID, trustSaveParams.ListSqlParams[j]);

                    }

                    if (trustSaveParams.ListSql[j].Contains("@ReportID"))
                    {
                        setSqlParameter("@ReportID", ids.ReportID, trustSaveParams.ListSqlParams[j]);

                    }
                    if (trustSaveParams.ListSql[j].Contains("@ReportIDSerialNum"))
                    {
                        setSqlParameter("@ReportIDSerialNum", ids.ReportIDSerialNum, trustSaveParams.ListSqlParams[j]);

                    }
                    if (trustSaveParams.ListSql[j].Contains("@ShareSerialConfigIdReportID"))
                    {
                        setSqlParameter("@ShareSerialConfigIdReportID", ids.ShareSerialConfigIdReportID, trustSaveParams.ListSqlParams[j]);

                    }

                    if (trustSaveParams.ListSql[j].Contains("@RecordID"))
                    {
                        setSqlParameter("@RecordID", ids.RecordID, trustSaveParams.ListSqlParams[j]);

                    }
                    if (trustSaveParams.ListSql[j].Contains("@RecordIDSerialNum"))
                    {
                        setSqlParameter("@RecordIDSerialNum", ids.RecordIDSerialNum, trustSaveParams.ListSqlParams[j]);

                    }


                }
            }
            #endregion
            return null;
        }

        /// <summary>
        /// Looks up the parameter by exact, case-sensitive name. It overwrites an existing value
        /// instead of adding a second parameter of the same name, so binding can be repeated over
        /// lists that already hold the name.
        /// </summary>
        private void setSqlParameter(string name, object v, List<SqlParameter> listSqlParameter)
        {
            var p = listSqlParameter.Where(x => x.ParameterName == name).FirstOrDefault();
            if (p == null)
            {
                listSqlParameter.Add(new SqlParameter(name, v));
            }
            else
            {
                p.SqlValue = v;
            }
        }

        /// <summary>
        /// Unlike the update path, these parameters are always added, never upserted, so the
        /// statements must not already carry these names. When isCreateIDs is false, ids may be
        /// null; each ternary picks the fallback without touching ids.
        /// </summary>
        string processIdsForInsert(TrustSaveParams trustSaveParams, Ids ids, bool isCreateIDs)
        {
            //设置样品编号、报告编号、记录编号
            for (int i = 0; i < 1; i++)
            {
                for (int j = 0; j < trustSaveParams.ListSql.Count; j++)
                {
                    if (trustSaveParams.ListSql[j].Contains("@TrustTag"))
                    {
                        // TrustTag on insert is 1 for a temporary save with IDs, 0 for one
                        // without, and always 2 for a formal save.
                        trustSaveParams.ListSqlParams[j].Add(new SqlParameter("@TrustTag", trustSaveParams.TrustSaveAction.IsTemp ? (isCreateIDs ? 1 : 0) : 2));
                    }
                    if (trustSaveParams.ListSql[j].Contains("@SampleGuid"))
                    {
                        // Only index 0 is used here; the guids of extra samples are put into the
                        // copies by copySqlsForSameTrust.
                        trustSaveParams.ListSqlParams[j].Add(new SqlParameter("@SampleGuid", trustSaveParams.SampleGuids[i]));
                    }
                    if (trustSaveParams.ListSql[j].Contains("@SampleID"))
                    {
                        // Without IDs, the SampleID column gets the sample guid. This is why later
                        // updates look up check tables by guid until numbering replaces it.
                        trustSaveParams.ListSqlParams[j].Add(new SqlParameter("@SampleID", isCreateIDs ? ids.SampleIDs[i] : trustSaveParams.SampleGuids[i]));
                    }
                    if (trustSaveParams.ListSql[j].Contains("@OriginalReportID"))
                    {
                        // Without IDs, the text IDs get null and the serial and share-config
                        // numbers get 0.
                        trustSaveParams.ListSqlParams[j].Add(new SqlParameter("@OriginalReportID", isCreateIDs ? ids.OriginalReportID : null));
                    }

                    if (trustSaveParams.ListSql[j].Contains("@SampleIDSerialNum"))
                    {
                        trustSaveParams.ListSqlParams[j].Add(new SqlParameter("@SampleIDSerialNum", isCreateIDs ? ids.SampleIDSerialNums[i] : 0));
                    }
                    if (trustSaveParams.ListSql[j].Contains("@ShareSerialConfigIdSampleID"))
                    {
                        trustSaveParams.ListSqlParams[j].Add(new SqlParameter("@ShareSerialConfigIdSampleID", isCreateIDs ? ids.ShareSerialConfigIdSampleID : 0));
                    }

                    if (trustSaveParams.ListSql[j].Contains("@TrustID"))
                    {
                        trustSaveParams.ListSqlParams[j].Add(new SqlParameter("@TrustID", isCreateIDs ? ids.TrustID : null));
                    }

                    if (trustSaveParams.ListSql[j].Contains("@TrustIDSerialNum"))
                    {
                        trustSaveParams.ListSqlParams[j].Add(new SqlParameter("@TrustIDSerialNum", isCreateIDs ? ids.TrustIDSerialNum : 0));
                    }
                    if (trustSaveParams.ListSql[j].Contains("@ShareSerialConfigIdTrustID"))
                    {
                        trustSaveParams.ListSqlParams[j].Add(new SqlParameter("@ShareSerialConfigIdTrustID", isCreateIDs ? ids.ShareSerialConfigIdTrustID : 0));
                    }

                    if (trustSaveParams.ListSql[j].Contains("@ReportID"))
                    {
                        trustSaveParams.ListSqlParams[j].Add(new SqlParameter("@ReportID", isCreateIDs ? ids.ReportID : null));
                    }
                    if (trustSaveParams.ListSql[j].Contains("@ReportIDSerialNum"))
                    {
                        trustSaveParams.ListSqlParams[j].Add(new SqlParameter("@ReportIDSerialNum", isCreateIDs ? ids.ReportIDSerialNum : 0));
                    }

                    if (trustSaveParams.ListSql[j].Contains("@RecordID"))
                    {
                        trustSaveParams.ListSqlParams[j].Add(new SqlParameter("@RecordID", isCreateIDs ? ids.RecordID : null));
                    }
                    if (trustSaveParams.ListSql[j].Contains("@RecordIDSerialNum"))
                    {
                        trustSaveParams.ListSqlParams[j].Add(new SqlParameter("@RecordIDSerialNum", isCreateIDs ? ids.RecordIDSerialNum : 0));
                    }
                    if (trustSaveParams.ListSql[j].Contains("@ShareSerialConfigIdReportID"))
                    {
                        trustSaveParams.ListSqlParams[j].Add(new SqlParameter("@ShareSerialConfigIdReportID", isCreateIDs ? ids.ShareSerialConfigIdReportID : 0));
                    }


                    if (trustSaveParams.ListSql[j].Contains("@CUSCheckCommonInfoRowID"))
                    {
                        // The web row ID is bound whenever a statement names it, even when it is
                        // blank.
                        trustSaveParams.ListSqlParams[j].Add(new SqlParameter("@CUSCheckCommonInfoRowID", trustSaveParams.CUSCheckCommonInfoRowID));
                    }
                }
            }

            return null;
        }
        string processObbeVikIdsForInsert(TrustSaveParams trustSaveParams, Ids ids, bool isCreateIDs)
        {
            for (int i = 0; i < 1; i++)
            {
                for (int j = 0; j < trustSaveParams.ListSql.Count; j++)
                {

                    if (trustSaveParams.ListSql[j].Contains("@InspectID"))
                    {
                        trustSaveParams.ListSqlParams[j].Add(new SqlParameter("@InspectID", isCreateIDs ? ids.InspectID : null));
                    }
                    if (trustSaveParams.ListSql[j].Contains("@InspectIDSerialNum"))
                    {
                        trustSaveParams.ListSqlParams[j].Add(new SqlParameter("@InspectIDSerialNum", isCreateIDs ? ids.InspectIDSerialNum : 0));
                    }

                    if (trustSaveParams.ListSql[j].Contains("@TaskID"))
                    {
                        trustSaveParams.ListSqlParams[j].Add(new SqlParameter("@TaskID", isCreateIDs ? ids.TaskID : null));
                    }
                    if (trustSaveParams.ListSql[j].Contains("@TaskIDSerialNum"))
                    {
                        trustSaveParams.ListSqlParams[j].Add(new SqlParameter("@TaskIDSerialNum", isCreateIDs ? ids.TaskIDSerialNum : 0));
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 同委托多个样品时，需要执行的操作，编号缓存不需要执行这个。
        /// </summary>
        /// <param name="trustSaveParams"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        string copySqlsForSameTrust(TrustSaveParams trustSaveParams, Ids ids)
        {
            // A single sample needs no copies; only the second and later IDs get duplicated
            // statements.
            if (ids.SampleIDs == null || ids.SampleIDs.Count < 2) return null;




            List<string> addSql = new List<string>();
            List<List<SqlParameter>> addListSqlParameter = new List<List<SqlParameter>>();
            // Each collected statement is judged once per extra sample. Copies are collected
            // separately and appended at the end, so the loop never reads its own output.
            for (int i = 0; i < trustSaveParams.ListSql.Count; i++)
            {
                for (int j = 1; j < ids.SampleIDs.Count; j++)
                {
                    string sqll = trustSaveParams.ListSql[i].ToLower();


                    bool isAdd = false;

                    // These inserts are copied unchanged; their sample-specific values come only
                    // from the rebound parameters below.
                    if (sqll.StartsWith("insert into t_ck_checkcommoninfo") || sqll.StartsWith("insert into t_ck_checkflowinfo") || sqll.StartsWith("insert into t_log_sampleprice") || sqll.StartsWith("insert into t_chk_") || sqll.StartsWith("insert into t_log_checklog"))
                    {
                        isAdd = true;
                        addSql.Add(trustSaveParams.ListSql[i]);
                    }
                    else if (sqll.StartsWith("update t_ck_checkcommoninfo") || sqll.StartsWith("insert into t_ck_reportid") || sqll.StartsWith("insert into t_ck_reportidmarks") || sqll.StartsWith("exec p_bratalin_gettsrlockstatus_done"))
                    {
                        isAdd = false;
                    }
                    else
                    {
                        // Other inserts are copied with the first sample ID, as a quoted literal,
                        // replaced by the current one. For example, "'S1'" becomes "'S2'" for the
                        // second sample.
                        if (sqll.StartsWith("insert into"))
                        {
                            isAdd = true;
                            addSql.Add(trustSaveParams.ListSql[i].Replace($"'{escapeSql(ids.SampleIDs[0])}'", $"'{escapeSql(ids.SampleIDs[j])}'"));//一些含有样品编号的参数
                        }
                        else
                        {
                            // Any statement that is not an insert and not in the once-per-trust
                            // list throws. The exception leaves saveInsert, so nothing in the
                            // batch runs.
                            File.WriteLine("单委托多样品，未知脚本:" + trustSaveParams.ListSql[i]);
                            throw new Exception("单委托多样品，未知脚本，请联系管理员。");
                        }
                    }



                    if (isAdd)
                    {
                        // Each copy gets fresh SqlParameter objects with the same names and
                        // values, so copies and originals share no parameter instances.
                        addListSqlParameter.Add(new List<SqlParameter>(trustSaveParams.ListSqlParams[i].Count));
                        for (int z = 0; z < trustSaveParams.ListSqlParams[i].Count; z++)
                        {
                            SqlParameter sp = new SqlParameter(trustSaveParams.ListSqlParams[i][z].ParameterName, trustSaveParams.ListSqlParams[i][z].Value);
                            // Three names are swapped for sample j, compared case-insensitively.
                            // SampleGuids and SampleIDSerialNums must therefore have at least as
                            // many entries as SampleIDs.
                            if (sp.ParameterName.ToLower() == "@sampleid")
                            {
                                sp.Value = ids.SampleIDs[j];
                            }
                            else if (sp.ParameterName.ToLower() == "@sampleguid")
                            {
                                sp.Value = trustSaveParams.SampleGuids[j];
                            }
                            else if (sp.ParameterName.ToLower() == "@sampleidserialnum")
                            {
                                sp.Value = ids.SampleIDSerialNums[j];
                            }

                            addListSqlParameter[addListSqlParameter.Count - 1].Add(sp);
                        }
                    }
                }
            }


            // Each added statement adds exactly one list, so the counts match by construction; the
            // check throws if they ever differ.
            if (addSql.Count != addListSqlParameter.Count)
            {
                throw new Exception("单委托多样品，脚本与参数数量不一致，请联系管理员。");
            }

            // The copies go after all the originals, grouped by source statement. For example,
            // with three samples and copyable A and B, the order is A, B, A2, A3, B2, B3.
            trustSaveParams.ListSql.AddRange(addSql);
            trustSaveParams.ListSqlParams.AddRange(addListSqlParameter);

            return null;
        }
        /// <summary>
        /// Marks the web trust row as accepted. It stores the comma-joined sample IDs, the trust ID
        /// and the report ID, and adds a log row, each with an empty parameter list.
        /// </summary>
        string processForWebTrust(TrustSaveParams trustSaveParams, Ids ids)
        {
            var sql = string.Format("UPDATE T_CUS_CheckCommonInfo SET AcceptState='已受理',SampleID='{0}',TrustID='{1}',ReportID='{2}',AcceptDateTime=getdate() WHERE RowID='{3}'",
                escapeSql(string.Join(",", ids.SampleIDs)), escapeSql(ids.TrustID), escapeSql(ids.ReportID), escapeSql(trustSaveParams.CUSCheckCommonInfoRowID));
            trustSaveParams.ListSql.Add(sql);
            trustSaveParams.ListSqlParams.Add(new List<SqlParameter>());

            trustSaveParams.ListSql.Add(ZrLog.ZrLogFactory.GetSaveOperationLog(ZrLog.LogTypeEnum.Insert, $"web委托回写，RowID={trustSaveParams.CUSCheckCommonInfoRowID}", trustSaveParams.FC));
            trustSaveParams.ListSqlParams.Add(new List<SqlParameter>());

            return null;
        }




        /// <summary>
        /// The generator is chosen by the configured name, compared in lower case against
        /// "sng_synetia"; any other name uses the normal path.
        /// </summary>
        private Ids createIds(TrustSaveParams trustSaveParams)
        {
            if (ZrSerialNumberSet.UserConfig.SerialNumberGenerateName.ToLower() == "sng_synetia") return createIdsSYNETIA(trustSaveParams);
            return createIdsNormal(trustSaveParams);
        }
        /// <summary>
        /// Uses one generator for the sample, trust, report and record IDs, plus separate
        /// generators for inspect and task IDs. Every statement a generator returns joins ListSql.
        /// On error it sets ids.Error and returns at once; the caller then returns without running
        /// the batch.
        /// </summary>
        private Ids createIdsNormal(TrustSaveParams trustSaveParams)
        {
            //生成编号
            ZrSerialNumberSet.Ids ids = new Ids { ZRCode = trustSaveParams.ZRCode };
            // The factory returns an error text and the generator. A non-empty error stops
            // numbering before any ID is drawn.
            var v = ZrSerialNumberFactory.CreateInstace(trustSaveParams.IDParams);



            if (!string.IsNullOrEmpty(v.Item1))
            {
                ids.Error = v.Item1;
                return ids;
            }

            ids.IZrSerialNumber = v.Item2;

            // One ID is drawn per sample in the group. The share-config ID of the first result
            // stands for all of them, and trustSaveParams.SampleIDs is replaced by the new list.
            var c = ids.IZrSerialNumber.GetNextSampleID(trustSaveParams.SameTrustGroupCount);
            ids.SampleIDs = c.Select(i => i.Id).ToList();
            ids.SampleIDSerialNums = c.Select(i => i.SerialNum).ToList();
            ids.ShareSerialConfigIdSampleID = c.FirstOrDefault().ShareSerialConfigId;
            trustSaveParams.SampleIDs = ids.SampleIDs.ToArray();

            // Adding a sample to an existing trust reuses its trust ID, original report ID and
            // task ID. The serial numbers are the trust's current maximums, and the share-config
            // IDs are 0.
            if (trustSaveParams.IsAddGroupTrust)
            {
                File.WriteLine("同委托收样");
                ids.TrustID = trustSaveParams.TrustID;
                ids.OriginalReportID = trustSaveParams.OriginalReportID;
                ids.TaskID = trustSaveParams.TaskID;

                var maxTRRIDSerialNums = ids.IZrSerialNumber.GetMaxTRRIDSerialNumWhenSameTrust(trustSaveParams.TrustID);
                ids.TrustIDSerialNum = maxTRRIDSerialNums.Item1;
                ids.ReportIDSerialNum = maxTRRIDSerialNums.Item2;
                ids.ShareSerialConfigIdReportID = 0;
                ids.ShareSerialConfigIdTrustID = 0;

                // With same-trust-same-record on, the existing record ID and its maximum serial
                // are reused; otherwise a new record ID is drawn for the first sample.
                if (ApplicationData.IsSameTrustSameRecordID)
                {
                    ids.RecordID = trustSaveParams.RecordID;
                    ids.RecordIDSerialNum = maxTRRIDSerialNums.Item3;
                }
                else
                {
                    var id = ids.IZrSerialNumber.GetNextRecordID(ids.SampleIDs[0], trustSaveParams.ReportID, bratalinEnum.WhenRecordIDCreateAction.TrustSave);
                    ids.RecordID = id.Id;
                    ids.RecordIDSerialNum = id.SerialNum;
                }
            }
            else
            {
                // A new trust draws a fresh trust ID and report ID. OriginalReportID is written
                // back to trustSaveParams so the report rebuild and later steps see it.
                File.WriteLine("新增委托收样");
                var tid = ids.IZrSerialNumber.GetNextTrustID();
                var rid = ids.IZrSerialNumber.GetNextReportID(ids.SampleIDs[0], bratalinEnum.WhenReportIDCreateAction.TrustSave);//从页面传进来的报告编号与委托编号要一致

                ids.TrustID = tid.Id;
                ids.TrustIDSerialNum = tid.SerialNum;
                ids.ShareSerialConfigIdTrustID = tid.ShareSerialConfigId;
                ids.ReportID = rid.Id;
                ids.OriginalReportID = rid.Id;
                ids.ReportIDSerialNum = rid.SerialNum;
                ids.ShareSerialConfigIdReportID = rid.ShareSerialConfigId;
                trustSaveParams.OriginalReportID = ids.OriginalReportID;

                // trustSaveParams.ReportID here is still the value passed in, not the report ID
                // just drawn; it is overwritten only at the end of this method.
                var recordId = ids.IZrSerialNumber.GetNextRecordID(ids.SampleIDs[0], trustSaveParams.ReportID, bratalinEnum.WhenRecordIDCreateAction.TrustSave);//从页面传进来的报告编号与委托编号要一致
                ids.RecordID = recordId.Id;
                ids.RecordIDSerialNum = recordId.SerialNum;
            }


            // The final report ID comes from the rebuild helper, which may also append its own
            // statements to ListSql.
            ids.ReportID = rebuildReportID(trustSaveParams.ZRCode, trustSaveParams.SampleIDs, trustSaveParams.AllAgeDay.AllAgeDayFirst(), trustSaveParams.AllAgeDay, ids.OriginalReportID, trustSaveParams.ListSql, trustSaveParams.ListSqlParams, trustSaveParams.FC, ids.TrustID);

            // With inspect IDs on, grouped inspects reuse the given ID with serial 1; otherwise a
            // new one is drawn and its generator statements join the batch.
            if (ApplicationData.IsUsingInspectID)
            {
                if (trustSaveParams.IsAddGroupInspect)
                {
                    ids.InspectID = trustSaveParams.InspectID;
                    ids.InspectIDSerialNum = 1;
                }
                else
                {
                    //重新获取
                    var gen = ZrSerialNumberFactory.CreateInstaceZrTBMID(trustSaveParams.IDParams, bratalinEnum.IDClassifyEnum.InspectID);
                    if (gen.Item1.IsNotBlank())
                    {
                        ids.Error = gen.Item1;
                        return ids;
                    }
                    var tbmID = gen.Item2.GetNextZrTBMID();
                    ids.InspectID = tbmID.Id;
                    ids.InspectIDSerialNum = tbmID.SerialNum;
                    if (tbmID.Sqls.HasItem())
                    {
                        foreach (var s in tbmID.Sqls)
                        {
                            trustSaveParams.ListSql.Add(s);
                            trustSaveParams.ListSqlParams.Add(new List<SqlParameter>());
                        }
                    }
                }
            }

            // A task ID is drawn only for a new trust; a same-trust add has already kept the
            // existing TaskID.
            if (ApplicationData.IsUsingTaskID)
            {
                if (!trustSaveParams.IsAddGroupTrust)
                {
                    //重新获取
                    var gen = ZrSerialNumberFactory.CreateInstaceZrTBMID(trustSaveParams.IDParams, bratalinEnum.IDClassifyEnum.TaskID);
                    if (gen.Item1.IsNotBlank())
                    {
                        ids.Error = gen.Item1;
                        return ids;
                    }
                    var tbmID = gen.Item2.GetNextZrTBMID();
                    ids.TaskID = tbmID.Id;
                    ids.TaskIDSerialNum = tbmID.SerialNum;
                    if (tbmID.Sqls.HasItem())
                    {
                        foreach (var s in tbmID.Sqls)
                        {
                            trustSaveParams.ListSql.Add(s);
                            trustSaveParams.ListSqlParams.Add(new List<SqlParameter>());
                        }
                    }
                }
            }
            // The generator's closing statements join the batch, so they commit or roll back
            // together with the trust rows.
            var ddl = ids.IZrSerialNumber.GetDoneSqls();
            foreach (var d in ddl)
            {
                trustSaveParams.ListSql.Add(d);
                trustSaveParams.ListSqlParams.Add(new List<SqlParameter>());
            }



            if (System.Environment.MachineName == "DEVTESTPC")
                MsgShow.MsgError("DEVTESTPC 请断掉网络或者拔掉网线测试样品编号重复的bug。", "DEVTESTPC");
            // Only the first new sample ID is checked against existing rows for this FC. A clash
            // returns an error, and the statements collected so far never run.
            if ((c[0].Id).SampleIDExists(trustSaveParams.FC))
            {
                ids.Error = $"样品编号:{c[0].Id} 重复，或者由于网络原因未能正确判断样品编号是否存在。";
                return ids;
            }


            File.WriteLine($"编号生成情况如下：{JsonConvert.SerializeObject(ids)}");

            // Writing the IDs back lets the report-ID statement, the log text and the charge
            // statements use them later in the save.
            trustSaveParams.TrustID = ids.TrustID;
            trustSaveParams.ReportID = ids.ReportID;
            trustSaveParams.RecordID = ids.RecordID;
            trustSaveParams.InspectID = ids.InspectID;
            trustSaveParams.TaskID = ids.TaskID;
            return ids;
        }


        /// <summary>
        /// Alternate numbering: the sample ID is either the trust ID or typed in through a dialog,
        /// and the report ID must equal the trust ID. Other sample or report ID modes end with
        /// ids.Error set.
        /// </summary>
        private Ids createIdsSYNETIA(TrustSaveParams trustSaveParams)
        {
            //生成编号
            ZrSerialNumberSet.Ids ids = new Ids { ZRCode = trustSaveParams.ZRCode };

            var sampleModal = trustSaveParams.ZRCode.SampleIDModal(trustSaveParams.FC);
            if (sampleModal == bratalinEnum.SampleIdModal.取委托编号)
            {
                #region SampleIdEqualTrustID，nothing
                #endregion
            }
            else if (sampleModal == bratalinEnum.SampleIdModal.手工编号)
            {
                // The dialog is handed these empty lists, and they are what later supplies the
                // sample IDs. Any result other than OK marks the numbering as cancelled.
                ids.SampleIDs = new List<string>();
                ids.SampleIDSerialNums = new List<int>();

                var frm = new FormInputSampleID(ids.SampleIDs, ids.SampleIDSerialNums);
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    ids.IsCancel = true;
                    return ids;
                }
            }
            else
            {
                // Any other sample-ID mode is rejected before a generator is created.
                ids.Error = $"样品编号生成方式不支持:{sampleModal.ToString()}";
                return ids;
            }



            var v = ZrSerialNumberFactory.CreateInstace(trustSaveParams.IDParams);


            if (!string.IsNullOrEmpty(v.Item1))
            {
                ids.Error = v.Item1;
                return ids;
            }

            ids.IZrSerialNumber = v.Item2;

            var tid = ids.IZrSerialNumber.GetNextTrustID();

            if (trustSaveParams.IsAddGroupTrust)
            {
                if (sampleModal == bratalinEnum.SampleIdModal.取委托编号)
                {

                    #region SampleIdEqualTrustID，nothing
                    // The closing statements are fetched but not added to the batch, and the
                    // method returns an error.
                    ids.IZrSerialNumber.GetDoneSqls();

                    ids.Error = $"{GetType().FullName}不支持同委托操作。";
                    return ids;
                    #endregion
                }
                else if (sampleModal == bratalinEnum.SampleIdModal.手工编号)
                {
                    File.WriteLine("同委托收样");
                    // In the manual same-trust case, the typed IDs become the sample list, and the
                    // report ID is the trust's original report ID.
                    trustSaveParams.SampleIDs = ids.SampleIDs.ToArray();
                    ids.TrustID = trustSaveParams.TrustID;
                    ids.ReportID = trustSaveParams.OriginalReportID;
                    ids.OriginalReportID = trustSaveParams.OriginalReportID;
                    ids.TaskID = trustSaveParams.TaskID;


                    var maxTRRIDSerialNums = ids.IZrSerialNumber.GetMaxTRRIDSerialNumWhenSameTrust(trustSaveParams.TrustID);
                    ids.TrustIDSerialNum = maxTRRIDSerialNums.Item1;
                    ids.ReportIDSerialNum = maxTRRIDSerialNums.Item2;

                    if (ApplicationData.IsSameTrustSameRecordID)
                    {
                        ids.RecordID = trustSaveParams.RecordID;
                        ids.RecordIDSerialNum = maxTRRIDSerialNums.Item3;
                    }
                    else
                    {
                        var id = ids.IZrSerialNumber.GetNextRecordID(ids.SampleIDs[0], trustSaveParams.ReportID, bratalinEnum.WhenRecordIDCreateAction.TrustSave);
                        ids.RecordID = id.Id;
                        ids.RecordIDSerialNum = id.SerialNum;
                    }
                }
            }
            else
            {
                File.WriteLine("新增委托收样");

                ids.TrustID = tid.Id;
                ids.TrustIDSerialNum = tid.SerialNum;
                ids.ShareSerialConfigIdTrustID = tid.ShareSerialConfigId;

                // When the sample ID is the trust ID, one sample results, with the trust's serial
                // number.
                if (sampleModal == bratalinEnum.SampleIdModal.取委托编号)
                {
                    #region SampleIdEqualTrustID
                    ids.SampleIDs = new List<string> { ids.TrustID };
                    ids.SampleIDSerialNums = new List<int> { ids.TrustIDSerialNum };
                    #endregion
                }



                // Only the Custom report mode is accepted; it makes the report ID and the original
                // report ID equal to the trust ID.
                var reportModal = (ids.IZrSerialNumber as IZrSerialNumberConfig).GetReportIdModal();
                if (reportModal == bratalinEnum.ReportIdModal.Custom)
                {

                    ids.ReportID = ids.TrustID;
                    ids.OriginalReportID = ids.TrustID;
                    ids.ReportIDSerialNum = ids.TrustIDSerialNum;
                }
                else
                {
                    ids.IZrSerialNumber.GetDoneSqls();

                    ids.Error = $"报告编号生成方式不支持:{reportModal.ToString()}";
                    return ids;
                }

                trustSaveParams.SampleIDs = ids.SampleIDs.ToArray();
                trustSaveParams.OriginalReportID = ids.OriginalReportID;

            }
            // The group size follows however many sample IDs resulted, including ones typed into
            // the dialog.
            trustSaveParams.SameTrustGroupCount = trustSaveParams.SampleIDs.Length;




            var ddl = ids.IZrSerialNumber.GetDoneSqls();
            foreach (var d in ddl)
            {
                trustSaveParams.ListSql.Add(d);
                trustSaveParams.ListSqlParams.Add(new List<SqlParameter>());
            }

            // Unlike the normal path, every sample ID is checked for an existing row, not just the
            // first.
            foreach (var id in ids.SampleIDs)
            {
                if (id.SampleIDExists(trustSaveParams.FC))
                {
                    ids.Error = $"样品编号:{id} 重复，或者由于网络原因未能正确判断样品编号是否存在。";
                    return ids;
                }
            }


            File.WriteLine($"YPYM编号生成情况如下：{JsonConvert.SerializeObject(ids)}");

            trustSaveParams.TrustID = ids.TrustID;
            trustSaveParams.ReportID = ids.ReportID;
            trustSaveParams.RecordID = ids.RecordID;
            trustSaveParams.InspectID = ids.InspectID;
            trustSaveParams.TaskID = ids.TaskID;
            return ids;
        }



        /// <summary>
        /// Calls the report-ID rebuild helper with the first sample and the whole sample group. A
        /// null result keeps the original ID. Any statements it returns are appended with empty
        /// parameter lists.
        /// </summary>
        string rebuildReportID(string zrCode, string[] sampleIDs, string nowAgeDay, string[] allAgeDay, string originalReportID, List<string> listSql, List<List<SqlParameter>> ListSqlParams, string fc, string trustID)
        {
            var i = new NewReportIDInput
            {
                ZRCode = zrCode,
                OriginalReportID = originalReportID,
                AllAgeDay = allAgeDay,
                NowAgeDay = nowAgeDay,
                SampleID = sampleIDs[0],
                FC = fc,
                TrustID = trustID
                ,
                SameTrust_SampleID = sampleIDs
            };
            var o = new BRARITOR.ReportID.Rebuild.Helper().GetNewID(i, bratalinEnum.ReportIDRebuildActionEnum.委托保存);
            string newReportID = o == null ? originalReportID : o.NewPeportID;
            if (o != null && o.ListSql != null)
            {
                foreach (var s in o.ListSql)
                {
                    listSql.Add(s);
                    ListSqlParams.Add(new List<SqlParameter>());
                }
            }

            return newReportID;
        }

        /// <summary>
        /// The common classification always uses the common check table. Otherwise the table names
        /// are joined with commas, and an unknown mapping gives an empty string.
        /// </summary>
        public string GetCheckClassTableName(bool IsCommon, string ZrCode, string fc)
        {
            if (IsCommon)
            {
                return "T_CK_CheckCurrencyCommonInfo";
            }
            else
            {
                var names = ZrCode.TableNames(fc);
                if (names == null) return string.Empty;
                return string.Join(",", names);
            }
        }

        #region 已检查
        /// <summary>
        /// True if any non-deleted row in this FC already uses the report ID.
        /// </summary>
        public bool CheckExistReportID(string zrCode, string reportID, string fc)
        {
            return SQLObbeVik.DataExists("T_CK_CheckCommonInfo", $"ReportID='{escapeSql(reportID)}'", $"FC='{escapeSql(fc)}'", "IsDel=0");
        }
        #endregion
        #region 已检查
        /// <summary>
        /// Checks for a non-deleted trust of the same ZrCode and project that already has this
        /// structure position, in the check table that has the 结构部位 column. Blank values and lone
        /// slash or backslash marks, half or full width, never count as a match.
        /// </summary>
        public bool CheckExistPosition(string zrCode, string projectName, string position, bool isCommon, string fc)
        {
            string tableName = "T_CK_CheckCurrencyCommonInfo";
            if (!isCommon)
            {
                var names = zrCode.TableNames(fc);
                if (names == null) return false;
                tableName = string.Join(",", names);
            }

            if (SQLObbeVik.IsTableHasField(tableName, "结构部位"))
            {
                string sql =
                    $@"IF EXISTS(select top 1 1 from T_CK_CheckCommonInfo t1,{tableName} t2 
                    where t1.IsDel=0 and t1.ZrCode='{escapeSql(zrCode)}' and  t1.ProjectName='{escapeSql(projectName)}' and t2.结构部位='{escapeSql(position)}' and isnull(t2.结构部位,'') !='' 
                    and t2.结构部位!='\' and t2.结构部位!='/' and t2.结构部位!='／'  and t2.结构部位!='＼' AND t1.SampleID=t2.SampleID AND t1.FC=t2.FC AND t1.FC='{escapeSql(fc)}') SELECT 1 ELSE SELECT 0";
                var obj = SQLObbeVik.GetSingle(sql);
                // The query returns 1 or 0. Only a returned "0" means free; a null result counts
                // as taken.
                if (obj != null && obj.ToString() == "0")
                    return false;
                else
                    return true;
            }
            else return false;
        }
        /// <summary>
        /// Overload that excludes a trust's own rows, so editing a trust does not clash with
        /// itself. If the system setting keeps positions in the common table, it checks there
        /// instead.
        /// </summary>
        public bool CheckExistPosition(string zrCode, string trustID, string projectName, string position, bool isCommon, string fc)
        {
            if (ZrSystemSet.Helper.PositionIsInCommonTable()) return CheckExistPositionCommon(zrCode, trustID, projectName, position, fc);

            var tableNames = new List<string>();
            if (isCommon)
            {
                tableNames.Add("T_CK_CheckCurrencyCommonInfo");
            }
            else
            {
                tableNames = zrCode.TableNames(fc);
            }

            if (tableNames == null || tableNames.Count == 0) return false;


            List<string> slist = new List<string>(tableNames.Count);
            foreach (var tn in tableNames)
            {
                // Each table contributes one row: a count of 1 or 0 for the 结构部位 column, plus the
                // table name. UNION ALL turns this into one query.
                slist.Add($"SELECT COUNT(*) AS c,'{tn}' as tn FROM syscolumns WHERE [id]=object_id('{tn}') AND [name]='结构部位'");
            }
            DataTable dtt = SQLObbeVik.QueryTable(string.Join(" UNION ALL ", slist));
            if (dtt == null || dtt.Rows.Count == 0) return false;
            // DataTable.Select keeps the tables whose count is 1. None means there is nothing to
            // check; more than one throws, because the position table would be ambiguous.
            DataRow[] cs = dtt.Select("c='1'");
            if (cs == null || cs.Length == 0)
                return false;

            if (cs.Length > 1) throw new Exception("多个表包含了【结构部位】这个字段，无法验证。");
            var tn2 = cs[0]["tn"].ToString();

            StringBuilder strSql = new StringBuilder();
            strSql.Append($"SELECT COUNT(*) FROM T_CK_CheckCommonInfo a LEFT JOIN {cs[0]["tn"].ToString()} b ON a.SampleID=b.SampleID");
            strSql.Append($" AND a.ZRCode='{escapeSql(zrCode)}' AND a.FC=b.FC AND a.FC='{escapeSql(fc)}'");
            strSql.Append($" WHERE a.IsDel=0 AND b.IsDel=0 AND a.ZRCode='{escapeSql(zrCode)}' AND b.结构部位='{escapeSql(position)}' AND a.ProjectName='{escapeSql(projectName)}' AND a.FC='{escapeSql(fc)}'");
            // With a trust ID, that trust's own rows are left out of the count.
            if (!string.IsNullOrEmpty(trustID))
                strSql.Append($" AND a.TrustID!='{escapeSql(trustID)}'");
            var obj = SQLObbeVik.GetSingle(strSql.ToString());
            if (obj != null && obj.ToString() == "0")
                return false;
            else
                return true;



        }

        /// <summary>
        /// Checks ComponentPosition on T_CK_CheckCommonInfo itself; the project name plus position
        /// must be unique per ZRCode and FC among non-deleted rows.
        /// </summary>
        public bool CheckExistPositionCommon(string zrCode, string trustID, string projectName, string position, string fc)
        {
            //工程名+结构部位 是一个唯一组合
            StringBuilder strSql = new StringBuilder();

            strSql.Append("SELECT COUNT(*) FROM T_CK_CheckCommonInfo a");
            strSql.AppendFormat(" WHERE a.IsDel=0 AND a.ZRCode='{0}' AND a.ComponentPosition='{1}' AND a.ProjectName='{2}' AND a.FC='{3}'", escapeSql(zrCode), escapeSql(position), escapeSql(projectName), escapeSql(fc));
            if (!string.IsNullOrEmpty(trustID))
                strSql.Append($" AND a.TrustID!='{escapeSql(trustID)}'");
            var obj = SQLObbeVik.GetSingle(strSql.ToString());
            if (obj != null && obj.ToString() == "0")
                return false;
            else
                return true;

        }
        #endregion


        public bool IsCache(string fc)
        {
            // Reads a boolean setting for this FC.
            return GetValue.GetBool(ZrSystemSet.ConfigKey.委托收样页面PageCalType, dt: null, fc: fc);
        }

        /// <summary>
        /// Adds the charge-detail statements to the batch and may prompt the user first. On update
        /// with a sample ID, SampleAmountChange.SetAtTrust also adds amount statements. The two
        /// alert flags are ref; once the user agrees, they are cleared so later calls with the same
        /// variables skip the prompt.
        /// </summary>
        public BaseResultAction SaveChargeDetail(TrustSaveParams trustSaveParams, Tuple<TrustChargeDTO, List<T_CHR_CheckItemDetail>, List<T_CHR_AdditionDetail>> chargeData, decimal qty, decimal discount, decimal amountUserInput, bratalinEnum.AmountCalcClassifyEnum amountCalcClassify, ref bool whenChargeIsNullAlert, ref bool whenChargeIs0Alert)
        {
            File.WriteLine(JsonConvert.SerializeObject(chargeData));//记录一下，观察脚本。
            // Update mode with a known sample ID selects literal sample and trust IDs in the
            // statements; otherwise the statements use placeholders bound later.
            bool t = trustSaveParams.SaveType == SaveTypeEnum.Update && trustSaveParams.SampleIDs[0].IsNotBlank();

            if (t && chargeData != null)
            {
                var trustAmountUserInuptDTO = new TrustAmountUserInuptDTO
                {
                    CheckItemCharge = chargeData.Item1.CheckItemCharge,
                    AddtionCharge = chargeData.Item1.AddtionCharge,
                    CheckItemUnitPriceSum = chargeData.Item1.CheckItemUnitPriceSum,
                    Qty = qty,
                    DisCount = discount,
                    IsAdditionPayNeedsDiscount = ApplicationData.IsAdditionPayNeedsDiscount,
                    AmountCalcClassify = amountCalcClassify,
                    AmountUserInput = amountUserInput
                };
                var v = SampleAmountChange.SetAtTrust(trustSaveParams.ListSql, trustSaveParams.ListSqlParams, trustSaveParams.ZRCode, trustSaveParams.SampleIDs[0], ApplicationData.FC1, trustAmountUserInuptDTO, chargeData.Item2, chargeData.Item3);
            }

            // No charge data, or no detail rows at all, returns here, so the code below only runs
            // with chargeData non-null. The prompt appears only while the flag is set; OK saves
            // without details, anything else cancels.
            if (chargeData == null || (!chargeData.Item2.HasItem() && !chargeData.Item3.HasItem()))
            {
                if (whenChargeIsNullAlert)
                {
                    if (MsgShow.MsgOK("当前没有获取到价格的明细信息，是否继续保存？", "系统消息"))
                    {
                        whenChargeIsNullAlert = false;
                        File.WriteLine("此次收样没有价格明细信息。");
                        return BaseResultActionInstance.Ok();
                    }
                    else
                    {
                        return BaseResultActionInstance.Cancel();
                    }
                }
                else
                    return BaseResultActionInstance.Ok();
            }


            // Zero-price items are listed by alias, or by name when the alias is blank, and
            // confirmed once. Declining cancels; accepting clears the flag.
            if (whenChargeIs0Alert)
            {
                if (chargeData.Item2.HasItem())
                {
                    List<string> lskz = new List<string>();
                    foreach (T_CHR_CheckItemDetail kk in chargeData.Item2)
                    {
                        if (kk.UnitPrice.ToDecimal() == 0M)
                        {
                            lskz.Add(kk.CheckItemAlias.IsBlank() ? kk.CheckItemName : kk.CheckItemAlias);
                        }
                    }
                    if (lskz.HasItem())
                    {
                        if (MsgShow.MsgOK($"当前所选参数中：{string.Join("、", lskz)}，单价为0，是否继续保存？", "系统消息"))
                        {
                            whenChargeIs0Alert = false;
                            File.WriteLine($"此次收样价格明细信息中参数:{string.Join("、", lskz)} 单价为0的。");
                        }
                        else
                        {
                            return BaseResultActionInstance.Cancel();
                        }
                    }
                }
            }


            // Must run before TrustSave on insert, so processIdsForInsert binds @SampleID and
            // @TrustID in these rows and copySqlsForSameTrust copies them for extra samples.
            setCheckItemDetailSql(trustSaveParams, chargeData.Item2);
            setAdditionDetailSql(trustSaveParams, chargeData.Item3);

            return BaseResultActionInstance.Ok();

        }
        void setCheckItemDetailSql(TrustSaveParams trustSaveParams, List<T_CHR_CheckItemDetail> listCheckItemDetails)
        {
            if (!listCheckItemDetails.HasItem()) return;

            bool t = trustSaveParams.SaveType == SaveTypeEnum.Update && trustSaveParams.SampleIDs[0].IsNotBlank();

            if (t)
            {
                // The ZRCode for the soft delete comes from the first detail row.
                string sql = string.Format("Update T_CHR_CheckItemDetail set Isdel=1 where SampleID='{0}' AND ZRCode='{1}' and FC='{2}' and isdel=0 ", escapeSql(trustSaveParams.SampleIDs[0]), escapeSql(listCheckItemDetails[0].ZRCode), escapeSql(trustSaveParams.FC));
                trustSaveParams.ListSql.Add(sql);
                trustSaveParams.ListSqlParams.AddEmptyList(1);
            }

            foreach (T_CHR_CheckItemDetail cc in listCheckItemDetails)
            {
                trustSaveParams.ListSql.Add($"INSERT INTO T_CHR_CheckItemDetail(SampleID,TrustID,ZRCode,UnitPrice,Qty,CheckItemName,TypeName,ProjectType,ChargeAmount,ActualAmount,CheckItemGuid,IsDel,FC,CheckItemAlias)VALUES({(t ? $"'{escapeSql(trustSaveParams.SampleIDs[0])}'" : "@SampleID")},{(t ? $"'{escapeSql(trustSaveParams.TrustID)}'" : "@TrustID")},'{escapeSql(cc.ZRCode)}','{escapeSql(cc.UnitPrice)}','{escapeSql(cc.Qty)}','{escapeSql(cc.CheckItemName)}','{escapeSql(cc.TypeName)}','{escapeSql(cc.ProjectType)}','{escapeSql(cc.ChargeAmount)}','{escapeSql(cc.ActualAmount)}','{escapeSql(cc.CheckItemGuid)}','0','{escapeSql(cc.FC)}','{escapeSql(cc.CheckItemAlias)}')");
                trustSaveParams.ListSqlParams.AddEmptyList(1);
            }
        }

        /// <summary>
        /// Same delete-then-insert pattern as the check-item details, for the addition charges.
        /// </summary>
        void setAdditionDetailSql(TrustSaveParams trustSaveParams, List<T_CHR_AdditionDetail> listAdditionDetails)
        {
            if (!listAdditionDetails.HasItem()) return;

            bool t = trustSaveParams.SaveType == SaveTypeEnum.Update && trustSaveParams.SampleIDs[0].IsNotBlank();

            if (t)
            {
                string sql = string.Format("Update T_CHR_AdditionDetail set Isdel=1 where SampleID='{0}' AND ZRCode='{1}' and FC='{2}' and isdel=0 ", escapeSql(trustSaveParams.SampleIDs[0]), escapeSql(listAdditionDetails[0].ZRCode), escapeSql(trustSaveParams.FC));
                trustSaveParams.ListSql.Add(sql);
                trustSaveParams.ListSqlParams.AddEmptyList(1);
            }

            foreach (T_CHR_AdditionDetail cc in listAdditionDetails)
            {
                trustSaveParams.ListSql.Add($"INSERT INTO T_CHR_AdditionDetail(SampleID,TrustID,ZRCode,TypeName,ProjectType,UnitPrice,Quantity,ChargeAmount,ActualAmount,IsDel,FC)VALUES({(t ? $"'{escapeSql(trustSaveParams.SampleIDs[0])}'" : "@SampleID")},{(t ? $"'{escapeSql(trustSaveParams.TrustID)}'" : "@TrustID")},'{escapeSql(cc.ZRCode)}','{escapeSql(cc.TypeName)}','{escapeSql(cc.ProjectType)}','{escapeSql(cc.UnitPrice)}','{escapeSql(cc.Quantity)}','{escapeSql(cc.ChargeAmount)}','{escapeSql(cc.ActualAmount)}','0','{escapeSql(cc.FC)}')");
                trustSaveParams.ListSqlParams.AddEmptyList(1);
            }
        }


        /// <summary>
        /// Sends one record per sample to the web API after 100 ms, using a System.Timers.Timer.
        /// The handler runs off the calling thread, and disabling the timer first makes it fire
        /// once. listTrustID must hold at least one ID; a sample without its own trust ID uses the
        /// first one.
        /// </summary>
        public void AddTrustData(string zrcode, string chkName, List<string> listSampleID, List<string> listTrustID, string projectName)
        {
            //直接使用timer，绕开延时加载函数

            System.Timers.Timer timer = new System.Timers.Timer(100);
            timer.Enabled = true;
            timer.Elapsed += (s, e) =>
            {
                timer.Enabled = false;
                var ws = new ZrWebApi.Sample();
                var ss = new SimpleSample
                {
                    OrgCode = ApplicationData.EnterpriseCode,
                    OrgName = ApplicationData.EnterpriseName,
                    ZRCode = zrcode,
                    CHKName = chkName,
                    ProjectName = projectName,
                    TrustDate = DateTime.Now.ToZrDate(),
                    VersionTag = "ObbeVik " + Application.ProductVersion,
                    MachineInfo = ApplicationData.MachineInfo,
                    TrustID = listTrustID[0]
                };


                for (int i = 0; i < listSampleID.Count; i++)
                {
                    ss.SampleID = listSampleID[i];
                    ss.TrustID = listTrustID.Count > i ? listTrustID[i] : listTrustID[0];
                    ws.AddTrustData(ss);
                }
            };
        }

        public System.Data.DataTable GetCheckClass(string zrCode)
        {
            // The code is inlined as a quoted literal with quotes doubled; every column of the
            // matching tree rows is returned.
            string sql = "select * from T_BASE_JCTree  where zrcode='" + escapeSql(zrCode) + "'";
            return SQLObbeVik.QueryTableWithArrayByte(sql);
        }
        #region web委托信息
        public DataTable GetWE_TrustValue(string rowid)
        {
            // A left join adds the report ID from common info when a matching sample and trust row
            // exists; otherwise reportid is null.
            string sql =
                "select a.RowID,a.UserCode,a.ZrCode,a.TrustValue,a.Status,a.CheckUserCode,a.CheckTime,a.BackReason,a.CreateDateTime,a.CreateUser,a.LastModifyDateTime,a.LastModifyUser,a.IsDel,a.DeleteDateTime,a.DeleteUser,a.FC,a.TrustID,a.SampleID,d.reportid from T_WE_TrustValue a "
                + "left join T_CK_CheckCommonInfo d on a.zrcode=d.zrcode and a.fc=d.fc and a.SampleID=d.SampleID and a.TrustID=d.TrustID "
                + "where a.rowid='" + escapeSql(rowid) + "'";
            return SQLObbeVik.QueryTableWithArrayByte(sql);
        }
        /// <summary>
        /// 获取WEB委托
        /// </summary>
        /// <param name="rowid"></param>
        /// <returns></returns>
        public BRARITOR.Model.Other.CUS_CheckCommonInfo GetWebTrustData(string rowid)
        {
            // Returns null when no row matches; otherwise the first row is mapped onto the model.
            string sql =
                "select * FROM T_CUS_CheckCommonInfo where rowid='" + escapeSql(rowid) + "'";
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt.NotHasRows()) return null;
            return new DTOAutoMapper<BRARITOR.Model.Other.CUS_CheckCommonInfo>().FillModel(dt.Rows[0]);
        }
        /// <summary>
        /// 保存web委托信息
        /// </summary>
        /// <param name="rowid"></param>
        /// <param name="SampleID"></param>
        /// <param name="TrustID"></param>
        /// <param name="ReportID"></param>
        /// <returns></returns>
        public bool SaveTrustAuditInfo(string rowid, string SampleID, string TrustID, string ReportID)
        {
            //保存WEB委托到的信息
            string sql = string.Format("UPDATE T_WE_TrustValue SET SampleID='{0}',  TrustID='{1}',  ReportID='{2}'  WHERE RowID='{3}'",
                escapeSql(SampleID), escapeSql(TrustID), escapeSql(ReportID), escapeSql(rowid));
            // True when at least one web trust row was updated.
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }
        #endregion


        #region 获取委托流转路线单
        /// <summary>
        /// 获取委托流转路线图 
        /// </summary>
        /// <param name="checkItems">所选参数CheckItemAlias(别名)，逗号分隔</param>
        /// <param name="ZrCode">主材编码</param>
        /// <param name="CheckItemReal">输出所选真实参数，用于填写该报告真实参数字段</param>
        public string GetFlows(string checkItems, string ZrCode, ref string CheckItemReal, string fc)
        {
            // Comma-separated aliases become a quoted IN list. For example, "A,B" becomes
            // "'A','B'", with quotes doubled before the commas are replaced.
            string strCheckItems = "'" + escapeSql(checkItems).Replace(",", "','") + "'";
            string sql = $"select CheckItemName,CheckItemFlow from T_CK_CheckItem where  ZrCode='{escapeSql(ZrCode)}' and Status=1 and IsDel=0 AND FC='{escapeSql(fc)}' and CheckItemAlias in ({strCheckItems}) order by OrderNumber";
            DataTable dt = SQLObbeVik.QueryTable(sql);
            List<string> listFlowH = new List<string>();//处存参数名称及流转时间
            List<string> listFlowD = new List<string>();
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (!string.IsNullOrWhiteSpace(dr["CheckItemName"].ToString()))
                    {
                        // Real item names are added to whatever CheckItemReal already holds,
                        // separated by 、, with the trailing mark trimmed afterwards.
                        CheckItemReal = CheckItemReal + dr["CheckItemName"].ToString() + "、";
                    }
                    if (!string.IsNullOrWhiteSpace(dr["CheckItemFlow"].ToString()))
                    {
                        // Flow tokens with "d" go to the day list, and those with "h" only to the
                        // hour list, with duplicates skipped. For example, "3d,24h,3d" gives days
                        // [3d] and hours [24h].
                        string[] s = dr["CheckItemFlow"].ToString().Split(',');
                        foreach (string ss in s)
                        {
                            if (ss.Contains("d") && !listFlowD.Contains(ss))
                            {
                                listFlowD.Add(ss);
                            }
                            else if (ss.Contains("h") && !listFlowH.Contains(ss))
                            {
                                listFlowH.Add(ss);
                            }
                        }
                    }
                }
                CheckItemReal = CheckItemReal.TrimEnd('、');
                string flowH = reOrderFlows(listFlowH);
                string flowD = reOrderFlows(listFlowD);
                // Hours come before days. For example, hours [24h] and days [7d,3d] give
                // "24h、3d、7d"; an empty side leaves no stray separator.
                return (flowH + "、" + flowD).Trim('、');
            }
            else
                return "";
        }
        /// <summary>
        /// The unit is taken from the last character of the first entry and removed from every
        /// entry, and the numbers are sorted numerically. ["28d","3d"] becomes "3d、28d", where text
        /// order would put 28d first. A remainder that is not an integer makes Convert.ToInt32
        /// throw. The list is also rewritten in sorted order.
        /// </summary>
        private string reOrderFlows(List<string> ListFlow)
        {
            //重新按小时或者天从小到大排序
            string flow = "";
            if (ListFlow.Count > 0)
            {
                string HorD = ListFlow[0].Substring(ListFlow[0].Length - 1, 1);
                List<int> list = new List<int>();
                for (int i = 0; i < ListFlow.Count; i++)
                {
                    list.Add(Convert.ToInt32(ListFlow[i].Replace(HorD, "")));
                }
                list.Sort();
                ListFlow.Clear();
                for (int j = 0; j < list.Count; j++)
                {
                    ListFlow.Add(list[j] + HorD);
                    flow = flow + list[j] + HorD + "、";
                }
            }
            return flow.TrimEnd('、');
        }
        #endregion
        #region ---BBTest

        public void BBTestCreateIds_Test(string zrCode, string qualificationClassify)
        {

            // A minimal parameter set for a single sample; the result or error is printed to the
            // console.
            var ts= new TrustSaveParams
            {
                ZRCode = zrCode,
                QualificationClassify = qualificationClassify,
                SameTrustGroupCount = 1
            };



            // Nothing calls save here, so the statements createIds collects are not run by this
            // method.
            var ids = createIds(ts);
            if (ids.Error.IsNotBlank())
            {
                System.Console.WriteLine(ids.Error);
            }
            else
            {
                System.Console.WriteLine(JsonConvert.SerializeObject(ids));
            }

        }
        #endregion



        /// <summary>
        /// 获取被委托ID
        /// </summary>
        /// <param name="trustNum"></param>
        /// <returns>委托Guid、委托编号、报告编号</returns>
        public Tuple<string, string, string> GetWebTrustIDFromByTrustNum(string trustNum, string fc)
        {
            // Takes the first non-deleted web trust with this number and a non-empty TrustID. It
            // returns the trust guid found through GetTrustGuid, the trust ID and the report ID,
            // or null when none matches.
            var sql = string.Format("select TOP 1 TrustID,ReportID,ZRCode from T_CUS_CheckCommonInfo where TrustNum='{0}' AND FC='{1}' AND IsDel=0 AND ISNULL(TrustID,'')!=''", escapeSql(trustNum), escapeSql(fc));
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt.NotHasRows()) return null;
            string trustid = dt.Rows[0][0].ToString();
            var trustGuid = trustid.GetTrustGuid(dt.Rows[0][2].ToString(), fc);
            return Tuple.Create(trustGuid, dt.Rows[0][0].ToString(), dt.Rows[0][1].ObjectToString());
        }
        /// <summary>
        /// 获取WEB委托 委托受理状态
        /// </summary>
        /// <param name="rowid"></param>
        /// <returns></returns>
        public string GetWebTrustAcceptStatus(string rowid)
        {
            // Returns the accept state of a non-deleted web trust row as a string.
            return SQLObbeVik.GetSingle($"SELECT AcceptState FROM T_CUS_CheckCommonInfo WHERE RowID='{escapeSql(rowid)}' AND IsDel=0").ObjectToString();
        }

        public DateTime GetTrustDateByInspectID(string inspectID, string fc)
        {
            if (inspectID.IsBlank()) throw new Exception("GetTrustDateByInspectID 参数异常，没有送检编号");

            // The earliest row by RowID with this inspect ID gives the trust date. A blank ID, no
            // row, or a DBNull date throws.
            string sql = $"SELECT TOP 1 TrustDate FROM T_CK_CheckCommonInfo WHERE InspectID='{escapeSql(inspectID)}' AND IsDel=0 AND FC='{escapeSql(fc)}' ORDER BY RowID";
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt.NotHasRows() || dt.Rows[0][0].IsDBNull()) throw new Exception("GetTrustDateByInspectID 获取数据异常");
            return dt.Rows[0][0].ObjectToDate();
        }

        public DateTime GetTrustDateBySampleID(string sampleID, string fc)
        {
            if (sampleID.IsBlank()) throw new Exception("GetTrustDateBySampleID 参数异常，没有样品编号");

            // Same lookup by sample ID, with the same throwing rules.
            string sql = $"SELECT TOP 1 TrustDate FROM T_CK_CheckCommonInfo WHERE SampleID='{escapeSql(sampleID)}' AND IsDel=0 AND FC='{escapeSql(fc)}' ORDER BY RowID";
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt.NotHasRows() || dt.Rows[0][0].IsDBNull()) throw new Exception("GetTrustDateByInspectID 获取数据异常");
            return dt.Rows[0][0].ObjectToDate();
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal. For
        /// example, O'Neil becomes O''Neil. Null stays null, which formats as an empty literal.
        /// </summary>
        private static string escapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Non-string values, such as prices and quantities, are turned into text with
        /// Convert.ToString before quoting; a null object gives an empty string.
        /// </summary>
        private static string escapeSql(object value)
        {
            return escapeSql(Convert.ToString(value));
        }
    }
}

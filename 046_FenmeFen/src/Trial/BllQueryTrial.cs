/*
 * Wraps the database queries and multi-statement changes that the trial screen needs: listing
 * codes and steps, soft-deleting a sample, cancelling or restoring a trust, sending a sample back
 * a step, and adding report status columns to a result grid. Most write paths build a list of SQL
 * strings first and then hand that list to a single consumer: the transactional executor, a sample
 * log, or the pass-back helper. Every interpolated value goes through SqlText before it is
 * embedded. Back also needs the user's confirmation and a reason before it hands off, so it must
 * run on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZrSampleLog;
using ZrApplicationMap;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using Exception = System.Exception;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrCheckFlow;
using ZrSystemSet;
using ObbeVik.SampleFlowingReport.Flowing;
using ObbeVik.OBVIVAN.Declare.Model;
using BRARITOR.ReportID.Rebuild;
using BRARITOR.Sample.Extend;
using BRARITOR.ReportID.RebuildForBack;
using System.Windows.Forms;
using FenmeFen.Report;
using ZrSampleFlowCommon;
using ZrLog4Net;
using ZrLog;

namespace FenmeFen.Trial
{
    internal class BllQueryTrial : BllQueryBase
    {
        /// <summary>
        /// Built once per instance and used only by Back, which hands it the collected statements.
        /// </summary>
        private readonly PassBack passBackInstance;

        /// <summary>
        /// Supplies a default classify value to the base class.
        /// </summary>
        internal BllQueryTrial()
            : this("其他")
        { }

        internal BllQueryTrial(string classify)
            : base(classify)
        {
            // The PassBack helper gets a flag that is true only when the configured connection
            // type is MySQL.
            passBackInstance = new PassBack(BRARITOR.Runtime.DBConnInfo.DBConnClassify == BRARITOR.DB.DBConnClassify.Mysql);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal. Null is
        /// returned as null, which string.Format then writes as an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }


        public List<string> GetNeedShowZrCodes(string fc)
        {
            // Both joined rows must be undeleted and share the FC. DISTINCT leaves one row per
            // code even when a code has many samples.
            string sql = string.Format("select DISTINCT t1.ZRCode from T_CK_CheckCommonInfo t1,T_CK_CheckFlowInfo t2 WHERE t1.SampleID=t2.SampleID and t1.IsDel=0 and t2.isdel=0 AND t1.FC=t2.FC AND t1.FC='{0}'", SqlText(fc));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            // The query returns ZRCode but this reads "ZrCode". DataTable column lookup is
            // case-insensitive when the name is not ambiguous, so it resolves.
            return dt.AsEnumerable().Select(d => d.Field<string>("ZrCode")).ToList();
        }


        /// <summary>
        /// Nothing is written when sampleGuid is blank; the user sees a warning and false is
        /// returned. Otherwise every statement is executed in one transaction, and the method
        /// returns true when the affected row count is above zero.
        /// </summary>
        public bool DeleteSample(string sampleID, string reportID, string zrCode, string reason, string currentFlow, string currentStep, string fc, string trustID, string sampleGuid)
        {
            if (sampleGuid.IsBlank())
            {
                MsgShow.MsgWarm("SampleGuid 未赋值，请检测配置或者更新软件。", "系统消息");
                return false;
            }

            List<string> sqls = new List<string>();

            // The sample's own tables are found from the trust ID first, and from the code only
            // when that lookup returns no names.
            List<string> tableNames = trustID.TrustID2TableNames(zrCode, fc);
            if (tableNames.NotHasItem())
            {
                tableNames = zrCode.TableNames(fc);
            }
            foreach (string name in tableNames)
            {
                // These per-code tables are matched on SampleID and FC only, with no ZrCode
                // filter.
                sqls.Add(string.Format("UPDATE {0} SET IsDel=1 WHERE SampleID='{1}' AND FC='{2}'", name, SqlText(sampleID), SqlText(fc)));
            }

            List<string> needDelTables = new List<string>
            {
                "T_CK_TaskList",
                "T_CK_TrialAlertList",
                "T_CK_ReportAlertList",
                "T_CK_CheckCommonInfo",
                "T_CK_CheckFlowInfo",
                "T_CK_SampleStorage",
                "T_RP_SampleReportData",
                "T_CK_ReportIDMarks",
                "T_Log_CheckLog",
                "T_CK_TrustConfirm",
                "T_RP_UploadFile",
                "T_IFC_Interconnection"
            };
            foreach (string table in needDelTables)
            {
                sqls.Add(string.Format("UPDATE {0} SET IsDel=1 WHERE SampleID='{1}' AND ZrCode='{2}' AND FC='{3}'", table, SqlText(sampleID), SqlText(zrCode), SqlText(fc)));
            }
            // The three ID contrast updates cover Classify 0, 1 and 2, keyed by the trust ID, the
            // sample ID and the report ID in that order.
            sqls.Add(string.Format("update T_CK_IDContrast set IsDel=1 where IsDel=0 AND Classify=0 AND IDShow='{0}' AND FC='{1}' AND ZRCode='{2}' ", SqlText(trustID), SqlText(fc), SqlText(zrCode)));
            sqls.Add(string.Format("update T_CK_IDContrast set IsDel=1 where IsDel=0 AND Classify=1 AND IDShow='{0}' AND FC='{1}' AND ZRCode='{2}' ", SqlText(sampleID), SqlText(fc), SqlText(zrCode)));
            sqls.Add(string.Format("update T_CK_IDContrast set IsDel=1 where IsDel=0 AND Classify=2 AND IDShow='{0}' AND FC='{1}' AND ZRCode='{2}' ", SqlText(reportID), SqlText(fc), SqlText(zrCode)));
            sqls.Add(string.Format("UPDATE T_TempSampleLog SET IsDel=1 WHERE RealSampleID='{0}' AND FC='{1}'", SqlText(sampleID), SqlText(fc)));
            sqls.Add(string.Format("DELETE FROM T_RP_TrustReportData WHERE TrustID='{0}' AND ZrCode='{1}' AND FC='{2}'", SqlText(trustID), SqlText(zrCode), SqlText(fc)));
            sqls.Add(string.Format("DELETE FROM T_RP_SampleReportData WHERE SampleID='{0}' AND ZrCode='{1}' AND FC='{2}'", SqlText(sampleID), SqlText(zrCode), SqlText(fc)));
            sqls.Add(string.Format("UPDATE T_RP_ReportModify_Apply SET IsDel=1 WHERE TrustID='{0}' AND FC='{1}' AND ZRCode='{2}'", SqlText(trustID), SqlText(fc), SqlText(zrCode)));
            // The subquery does not filter on IsDel. It still finds the apply row that the
            // previous statement just soft-deleted, so the attachment delete must stay after that
            // update.
            sqls.Add(string.Format("DELETE FROM T_RP_ReportModify_Apply_Attachment WHERE ApplyGuid=(SELECT TOP 1 ApplyGuid FROM T_RP_ReportModify_Apply WHERE TrustID='{0}' AND FC='{1}' AND ZRCode='{2}')", SqlText(trustID), SqlText(fc), SqlText(zrCode)));
            sqls.Add(string.Format("UPDATE T_CK_ReportID SET IsDel=1 WHERE TrustID='{0}' AND FC='{1}' AND ZRCode='{2}'", SqlText(trustID), SqlText(fc), SqlText(zrCode)));
            sqls.Add(string.Format("UPDATE T_CHR_CheckItemDetail SET IsDel=1 WHERE SampleID='{0}' AND IsDel=0 AND FC='{1}'", SqlText(sampleID), SqlText(fc)));
            sqls.Add(string.Format("DELETE FROM T_Log_SampleInfo WHERE SampleID='{0}' AND ZrCode='{1}' AND FC='{2}'", SqlText(sampleID), SqlText(zrCode), SqlText(fc)));

            BRARITOR.Model.SampleLogForBackDelete model = new BRARITOR.Model.SampleLogForBackDelete
            {
                SampleKeyInfo = new BRARITOR.Model.SampleKeyInfo { ZRCode = zrCode, SampleID = sampleID, SampleGuid = sampleGuid },
                SampleFlowInfo = new BRARITOR.Model.SampleFlowInfo { NowAgeDay = currentFlow, Step = currentStep },
                Reason = reason,
                SampleFlowingAction = bratalinEnum.SampleFlowingActionEnum.Delete
            };
            // The log object receives the statement list and the back-delete model before anything
            // runs. The CUS statements are appended only after this call.
            var logModel = ZrSampleLogFactory.CreateInstace() as ISampleBackDeleteLog;
            logModel.SampleBackDelete(sqls, model, fc);

            // Null here means there is no linked CUS record, and nothing is added.
            var sqls2 = deleteCUSCheckCommonInfo(sampleID, zrCode, fc, reason);
            if (sqls2.HasItem())
            {
                sqls.AddRange(sqls2);
            }
            return SQLObbeVik.ExecuteSqlTran(sqls) > 0;
        }


        /// <summary>
        /// Builds the statements that soft-delete the CUS record linked to this sample. Before the
        /// delete, any child records are moved onto a new root. It returns null when the sample has
        /// no linked CUS record or when no rows are found.
        /// </summary>
        private List<string> deleteCUSCheckCommonInfo(string sampleID, string zrCode, string fc, string reason)
        {
            string sql = $"SELECT DISTINCT CUSCheckCommonInfoRowID FROM T_CK_CheckCommonInfo WHERE SampleID='{SqlText(sampleID)}' AND ZRCode='{SqlText(zrCode)}' AND FC='{SqlText(fc)}' AND IsDel=0";
            string cusCheckCommonInfoRowID = SQLObbeVik.GetSingle(sql).ObjectToString();
            if (cusCheckCommonInfoRowID.IsBlank())
            {
                return null;
            }

            // Selects the linked row itself plus every undeleted row whose PId points at it, so
            // the result holds the parent and its direct children.
            sql = @"SELECT RowID FROM T_CUS_CheckCommonInfo where PId='" + SqlText(cusCheckCommonInfoRowID) + @"' and IsDel=0 " +
                        @"UNION ALL " +
                        @"SELECT RowID FROM T_CUS_CheckCommonInfo where RowID='" + SqlText(cusCheckCommonInfoRowID) + @"'  and IsDel=0";
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt.NotHasRows())
            {
                return null;
            }
            List<string> sqls = new List<string>();

            // Exactly two rows means the parent and one child. That child becomes a root by
            // clearing its PId.
            if (dt.Rows.Count == 2)
            {
                //A2,B0,B1时，处理A2(A0)
                string newCusCheckCommonInfoRowID = dt.Rows[0][0].ToString() == cusCheckCommonInfoRowID ? dt.Rows[1][0].ToString() : dt.Rows[0][0].ToString();
                sqls.Add(string.Format("UPDATE T_CUS_CheckCommonInfo SET PId='' where RowID='{0}'", SqlText(newCusCheckCommonInfoRowID)));
            }
            else if (dt.Rows.Count > 2)
            {
                //A0,B0,B1(A1,A2,A3)
                List<string> allCusCheckCommonInfoRowIDs = dt.AsEnumerable().Select(i => i[0].ToString()).Distinct().ToList();

                // If the linked ID is missing from its own result set, the data is inconsistent.
                // The message is logged and then thrown, so no statements are returned.
                if (!allCusCheckCommonInfoRowIDs.Contains(cusCheckCommonInfoRowID))
                {
                    string message = "T_CUS_CheckCommonInfo 数据异常，不包含RowID=" + cusCheckCommonInfoRowID;
                    var ex = new Exception(message);
                    File.WriteLine(ex.ToString());
                    throw new Exception(message);
                }

                // Example with rows X (being deleted), A, B and C: X is skipped, A becomes the new
                // root, and B and C are collected as its children.
                string newCusCheckCommonInfoRowID = null;

                List<string> pids = new List<string>();
                foreach (string rowID in allCusCheckCommonInfoRowIDs)
                {
                    if (rowID == cusCheckCommonInfoRowID) { continue; }
                    if (newCusCheckCommonInfoRowID == null)
                    {
                        newCusCheckCommonInfoRowID = rowID;
                        continue;
                    }
                    pids.Add(rowID);
                }
                // The promoted root is flagged IsMultipleTrust=1 because it now holds the
                // remaining children.
                sqls.Add($"UPDATE T_CUS_CheckCommonInfo SET PId='',IsMultipleTrust=1 where RowID='{SqlText(newCusCheckCommonInfoRowID)}'");
                sqls.Add($"UPDATE T_CUS_CheckCommonInfo SET PId='{SqlText(newCusCheckCommonInfoRowID)}' where RowID IN('{string.Join("','", pids.Select(p => SqlText(p)))}')");
            }
            // This soft-delete runs for every count and records the current user and the given
            // reason.
            sqls.Add($"UPDATE T_CUS_CheckCommonInfo SET IsDel=1,DeleteDateTime=getdate(),DeleteUser='{SqlText(ApplicationData.CurrentUserName)}',AcceptStateReason='{SqlText(reason)}' WHERE RowID='{SqlText(cusCheckCommonInfoRowID)}' AND FC='{SqlText(fc)}'");
            return sqls;
        }

        public string[] GetAllStepOfSet(string fc)
        {
            // Only active steps (Status=1) are read, ordered by StepOrder, so callers can treat
            // the array position as the step sequence.
            DataTable dt = SQLObbeVik.QueryTable("SELECT  StepType FROM T_CM_CheckStepSet WHERE Status=1 AND FC='" + SqlText(fc) + "' ORDER BY StepOrder");
            return dt.AsEnumerable().Select(d => d.Field<string>("StepType")).ToArray();
        }


        /// <summary>
        /// Returns the UPDATE text without running it. The caller has to execute it, usually inside
        /// its own transaction.
        /// </summary>
        public string UpdateSampleDayStep(string zrCode, string sampleID, string newDay, string newStep, string fc)
        {
            return string.Format("UPDATE T_CK_CheckFlowInfo SET CurrentFlow='{0}',CurrentStep='{1}' WHERE IsDel=0 AND ZRCode='{2}' AND SampleID='{3}' AND FC='{4}'", SqlText(newDay), SqlText(newStep), SqlText(zrCode), SqlText(sampleID), SqlText(fc));
        }


        /// <summary>
        /// Step == 1 cancels the trust by setting the step to the cancelled type. Any other value
        /// restores it to the trial step. The step change and its check-log entry are committed
        /// together.
        /// </summary>
        public bool CancelorCecoveryTrustSampleStep(string zrCode, string sampleID, int Step, string currentStep, string newDay, string reason, string currentUserCode, string currentUserName, string fc)
        {
            List<string> sqls = new List<string>();
            string flowLogname = (Step == 1) ? "取消委托" : "恢复委托";
            string newStepType = (Step == 1) ? "取消" : "试验";
            sqls.Add(string.Format("UPDATE T_CK_CheckFlowInfo SET CurrentStep='{0}' WHERE IsDel=0 AND ZRCode='{1}' AND SampleID='{2}' AND FC='{3}'", newStepType, SqlText(zrCode), SqlText(sampleID), SqlText(fc)));
            string sqlLog = ZrLogFactory.GetSaveCheckLog(sampleID, zrCode, flowLogname, reason, currentStep, newStepType, newDay, currentUserCode, currentUserName, fc);
            sqls.Add(sqlLog);
            return SQLObbeVik.ExecuteSqlTran(sqls) > 0;
        }

        /// <summary>
        /// Sends a sample back one step. The flow service supplies the target age day and step. A
        /// new report ID may be generated, the user must confirm and give a reason, and then the
        /// statements and flow model go to the pass-back helper. A blank reason on entry opens a
        /// dialog, and the text entered there is written back through ref.
        /// </summary>
        public BaseResult Back(SampleKeyInfo ski, SampleFlowInfo sli, bool isAlertFuJianMessage, ref string reason)
        {
            // The tuple holds the target age day, the target step, and an error text. Any
            // non-empty error stops the method before any statement is built.
            var backStep = ZrCheckFlowFactory.CreateInstace().GetBackStep(ski.ZRCode, sli.AllAgeDay.AllAgeDayToString(), sli.NowAgeDay, sli.Step, ApplicationData.FC1);
            if (!string.IsNullOrEmpty(backStep.Item3))
            {
                return BaseResultInstance.Error(backStep.Item3);
            }
            string newAgeDay = backStep.Item1, nextStep = backStep.Item2;

            NewReportIDInput input = new NewReportIDInput
            {
                TrustID = ski.TrustID,
                ZRCode = ski.ZRCode,
                SampleID = ski.SampleID,
                NowReportID = ski.ReportID,
                NowAgeDay = newAgeDay,
                AllAgeDay = sli.AllAgeDay,
                FC = ApplicationData.FC1,
                OriginalReportID = ski.SampleID.SampleID2OriginalReportID(ski.ZRCode, ApplicationData.FC1)
            };

            // Going back from the report step clears report records and prints, and it may trigger
            // a suffixed report ID. Other backs regenerate the ID only when the age day changes.
            bool isFrom_ReportStep = BllQuery.BackIsFrom_ReportStep(sli.AllAgeDay, sli.NowAgeDay, sli.Step);
            NewReportIDOutput output = null;
            List<string> sqls = new List<string>();
            if (isFrom_ReportStep)
            {
                sqls.Add($"UPDATE T_CK_TrustReportInfo SET IsDel=1,LastModifyDateTime=GETDATE(),LastModifyUser='{SqlText(ApplicationData.CurrentUserName)}',LastModifyMachineInfo='{SqlText(ApplicationData.MachineInfo)}' WHERE Trustid='{SqlText(ski.TrustID)}' AND ZRCode='{SqlText(ski.ZRCode)}' AND FC='{SqlText(ApplicationData.FC1)}' AND AgeDay='{SqlText(sli.NowAgeDay)}'");
                // When the back also changes the age day, the report info for the target day is
                // soft-deleted as well.
                if (newAgeDay != sli.NowAgeDay)
                    sqls.Add($"UPDATE T_CK_TrustReportInfo SET IsDel=1,LastModifyDateTime=GETDATE(),LastModifyUser='{SqlText(ApplicationData.CurrentUserName)}',LastModifyMachineInfo='{SqlText(ApplicationData.MachineInfo)}' WHERE Trustid='{SqlText(ski.TrustID)}' AND ZRCode='{SqlText(ski.ZRCode)}' AND FC='{SqlText(ApplicationData.FC1)}' AND AgeDay='{SqlText(newAgeDay)}'");

                // The suffixed-ID path applies only when the config flag is on, the sample is not
                // a branch, and the sample passes IsJalleLor.
                if (ApplicationData.JalleLorBaoGaoJieDuanHuiTuiJiaBiaoShi && !ski.SampleID.SampleIsBranch(ski.ZRCode, ApplicationData.FC1) && ski.SampleID.IsJalleLor(ski.ZRCode, ApplicationData.FC1))
                {
                    if (isAlertFuJianMessage)
                    {
                        string alertMessage = $"按福建省监管要求，当前操作将会导致 委托编号：{ski.TrustID}/样品编号：{ski.SampleID} 的报告编号被添加后缀，是否继续？";
                        // If the user declines the confirmation, the method returns before any
                        // statement is executed.
                        if (!MsgShow.MsgOK(alertMessage, "系统消息"))
                            return BaseResultInstance.Error("取消操作");
                    }
                    output = new BRARITOR.ReportID.RebuildForBack.JalleLor().GetNewID(input);
                    string template = GetValue.Get(ZrSystemSet.ConfigKey.福建省监管委托退回报告编号不增加四位数追溯编号提醒, fc: ApplicationData.FC1);
                    // A blank template skips the remark. Otherwise @ReportID and @NewReportID are
                    // replaced, and the text is appended to any existing remark, not written over
                    // it.
                    if (template.IsNotBlank())
                    {
                        string updateRemarkMessage = template.Replace("@ReportID", ski.ReportID).Replace("@NewReportID", output.NewPeportID);
                        sqls.Add($"UPDATE T_CK_CheckCommonInfo SET Remark=ISNULL(Remark,'')+'{SqlText(updateRemarkMessage)}' WHERE SampleID='{SqlText(ski.SampleID)}' AND FC='{SqlText(ApplicationData.FC1)}' AND IsDel=0");
                    }
                }
            }
            else if (newAgeDay != sli.NowAgeDay)
            {
                // A back that stays within the same age day from a non-report step keeps the
                // current report ID.
                output = new BRARITOR.ReportID.Rebuild.Helper().GetNewID(input, bratalinEnum.ReportIDRebuildActionEnum.报告退回);
            }

            string reasonActionResult = null;
            // Cancelling the dialog or leaving it empty aborts the back with the same cancel error
            // as the confirmation.
            if (reason.IsBlank())
            {
                FormReasonUEditor frrue = new FormReasonUEditor(1, null, null);
                frrue.Text = frrue.Text + " 样品编号:" + ski.SampleID;
                reasonActionResult = frrue.MyShowDialog();
                if (string.IsNullOrEmpty(reasonActionResult))
                    return BaseResultInstance.Error("取消操作");
                reason = reasonActionResult;
            }
            else
            {
                reasonActionResult = reason;
            }

            IZrCheckFlowUpdate iUpdate = ZrCheckFlowUpdateFactory.CreateInstace();
            // The remote-sign clearing statement is always added, with "批准" as the step argument.
            string clearRemoteSiqnSql = iUpdate.GetClearRemoteSign(ski.ZRCode, ski.SampleID, ski.ReportID, newAgeDay, "批准", ApplicationData.FC1);
            sqls.Add(clearRemoteSiqnSql);

            if (isFrom_ReportStep)
            {
                BllQueryReport bqr = new BllQueryReport(bratalinEnum.QueryTypeEnum.委托回退.ToString());
                // The print-back statements are appended into the same list, so they run alongside
                // the others.
                bqr.GetSqlPrintReportBack(sqls, ski.ZRCode, ski.TrustID, newAgeDay, ApplicationData.FC1, "报告");
            }

            // The ID-rebuild statements come last, after the clearing and print-back statements.
            if (output != null && output.ListSql != null)
                sqls.AddRange(output.ListSql);


            // PrevAgeDay and PrevStep carry the target of the back, not the state it came from.
            SampleFlowing model = new SampleFlowing
            {
                SampleKeyInfo = ski,
                SampleFlowInfo = sli,
                Reason = reasonActionResult,
                PrevAgeDay = newAgeDay,
                PrevStep = nextStep,
                FC = ApplicationData.FC1
            };

            ObbeVik.SampleFlowingReport.Flowing.Helper.SetBaseModel(model);
            string passBackActionResult = passBackInstance.Back(model, sqls);
            // A blank result from the pass-back helper counts as success. Any text returned
            // becomes the error message.
            return passBackActionResult.IsBlank() ? BaseResultInstance.Ok() : BaseResultInstance.Error(passBackActionResult);
        }


        /// <summary>
        /// Does nothing when dt is null or neither column is requested. Each row must have "委托编号"
        /// and "ZRCode" columns, and the received-status match also needs "当前天数".
        /// </summary>
        public void AppendColumn(DataTable dt, bool isAppendColumn_ReportReceived, bool isAppendColumn_ReportModify)
        {
            if (dt == null || (!isAppendColumn_ReportReceived && !isAppendColumn_ReportModify))
            {
                return;
            }


            List<string> wheres = new List<string>(dt.Rows.Count);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Builds one WHERE fragment per row, with a leading space so it can follow the
                // "AND" that ends each query prefix.
                wheres.Add($" TrustID='{SqlText(dt.Rows[i]["委托编号"].ToString())}' AND ZRCode='{SqlText(dt.Rows[i]["ZRCode"].ToString())}' AND FC='{SqlText(ApplicationData.FC1)}' AND IsDel=0");
            }

            //添加列
            int index = dt.Columns.IndexOf("当前阶段") + 1;
            if (isAppendColumn_ReportReceived)
            {
                appendColumnReportReceived(dt, index, wheres);
                // The index moves on only when the received column was inserted, so the modify
                // column lands right after it or at the original slot.
                index++;
            }
            if (isAppendColumn_ReportModify)
                appendColumnReportModify(dt, index, wheres);
        }


        private void appendColumnReportReceived(DataTable dt, int appendIndex, List<string> wheres)
        {
            // The column is added even when there are no rows, so the grid layout does not depend
            // on the data.
            dt.Columns.Add("领取状态");
            dt.Columns["领取状态"].SetOrdinal(appendIndex);

            if (dt.Rows.Count == 0 || wheres.NotHasItem())
            {
                return;
            }

            // BackState=0 limits the match to receipts that have not been returned. ISNULL turns a
            // null Days into an empty string so it can be compared with AgeDay.
            string comtPre = "SELECT TrustID,ZRCode,ISNULL(Days, '') AgeDay FROM T_CK_ReportReceived WHERE BackState=0 AND";
            List<string> sqls = new List<string>(wheres.Count);
            foreach (string where in wheres)
            {
                sqls.Add(comtPre + where);
            }
            // All row fragments are joined with UNION ALL into one round trip, and the results are
            // then matched in memory.
            var dt2 = SQLObbeVik.QueryTableWithArrayByte(string.Join(@" UNION ALL ", sqls));
            if (dt2.NotHasRows())
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["领取状态"] = "未领取";
                }
            }
            else
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A row counts as received only if trust, code and the row's current day all
                    // match a returned receipt.
                    DataRow[] rows =
                        dt2.Select(string.Format("TrustID='{0}' AND ZRCode='{1}' AND AgeDay='{2}'", dt.Rows[i]["委托编号"],
                            dt.Rows[i]["ZRCode"], dt.Rows[i]["当前天数"].ObjectToString()));
                    dt.Rows[i]["领取状态"] = rows.HasRows() ? "已领取" : "未领取";
                }
            }
        }

        private void appendColumnReportModify(DataTable dt, int appendIndex, List<string> wheres)
        {
            dt.Columns.Add("修改报告");
            dt.Columns["修改报告"].SetOrdinal(appendIndex);

            if (dt.Rows.Count == 0 || wheres.NotHasItem())
            {
                return;
            }

            // Only apply records with Status=3 count, and a match needs just trust and code, with
            // no day.
            string comtPre = "SELECT TrustID,ZRCode FROM T_RP_ReportModify_Apply WHERE Status=3 AND";
            List<string> sqls = new List<string>(wheres.Count);
            foreach (string where in wheres)
            {
                sqls.Add(comtPre + where);
            }
            var dt2 = SQLObbeVik.QueryTableWithArrayByte(string.Join(@" UNION ALL ", sqls));
            if (dt2.NotHasRows())
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["修改报告"] = "否";
                }
            }
            else
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Any matching apply row marks the grid row "是". Rows with no match get "否".
                    DataRow[] rows = dt2.Select(
                        $"TrustID='{dt.Rows[i]["委托编号"]}' AND ZRCode='{dt.Rows[i]["ZRCode"]}'");
                    dt.Rows[i]["修改报告"] = rows.HasRows() ? "是" : "否";
                }
            }
        }
    }
}

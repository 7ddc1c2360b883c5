/*
 * Builds the SQL statements that save a trial form. Each statement goes into a caller-owned
 * listSql, and its parameter list goes into listSqlParams at the same index, so the two lists stay
 * parallel and can be run together later. Most methods ask a form control to SaveData, copy its
 * statements across and gather its FieldUpdateInfo records. Check-sample, check-process and
 * check-flow data go through one BllZrProcess, which turns field values into statements.
 * AddUnqualifiedTrustInfo instead reads the database itself to decide whether a trust now has a
 * failing result, and then writes or retires its T_RD_UnqualifiedTrust row. Every value placed
 * inside SQL text goes through toSqlText.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrCHKFormBase;
using ZrCHKCommonFrom;
using JalleLor.DataInputService;
using BRARITOR.Base.SystemInfo;
using BRARITOR.Sample.Extend;
using ZrProcessInterface;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using BRARITOR.Base.ZrLog;
using System.Linq;

namespace ZrProcess
{
    /// <summary>
    /// 界面更改后只需要使用本代码生成测试数据保存的SQL
    /// </summary>
    public class BllCreateUISql
    {
        #region .未合格的委托记录

        /// <summary>
        /// Keeps one active T_RD_UnqualifiedTrust row per trust, code and FC while any result under
        /// that trust fails, and soft-deletes it once none does. Each path appends exactly one
        /// statement. The row holds the sample count, the summed QTY and the latest report date
        /// seen. That date is the latest of nowReportDate, every ReportDate column returned by
        /// getIsNoPass and the date already stored in the row. For example, if nowReportDate is the
        /// 2nd, a stored sample date is the 5th and the saved row has the 3rd, the result is the
        /// 5th.
        /// </summary>
        public BaseResult AddUnqualifiedTrustInfo(string trustID, string sampleID, string zrCode, string[] allAgeDay, string nowAgeDay, string nowAgeDayCheckResult, DateTime nowReportDate, List<string> listSql, List<List<SqlParameter>> listSqlParams, string fc)
        {
            DataTable dtCheskResultAndReportDate;
            // When the current result alone decides the failure, getIsNoPass returns before
            // querying and leaves this table null.
            bool isNoPass = getIsNoPass(trustID, sampleID, zrCode, allAgeDay, nowAgeDay, nowAgeDayCheckResult, fc, out dtCheskResultAndReportDate);
            if (isNoPass)
            {
                DateTime lastReportDate = nowReportDate;
                if (dtCheskResultAndReportDate.HasRows())
                {
                    for (int i = 0; i < dtCheskResultAndReportDate.Rows.Count; i++)
                    {
                        for (int j = 0; j < dtCheskResultAndReportDate.Columns.Count; j++)
                        {
                            // Only ReportDate columns take part, and DBNull dates are passed over.
                            // The comparison is by calendar day, so a later time on the same day
                            // does not replace the current value.
                            if (dtCheskResultAndReportDate.Columns[j].ColumnName.StartsWith("ReportDate") && !BRARITOR.SystemExtendFunction.Extend.IsDBNull(dtCheskResultAndReportDate.Rows[i][j]))
                                if (dtCheskResultAndReportDate.Rows[i][j].ObjectToDate().Date > lastReportDate.Date)
                                    lastReportDate = dtCheskResultAndReportDate.Rows[i][j].ObjectToDate();
                        }
                    }
                }
                // SUM(1) counts the trust's active samples and SUM(QTY) totals their quantity;
                // both are written into the unqualified row.
                string sqlGetCountTrustIDAmountCountTotal = $@"SELECT SUM(1),SUM(QTY) FROM T_CK_CheckCommonInfo WHERE TrustID='{toSqlText(trustID)}' AND ZrCode='{toSqlText(zrCode)}' AND IsDel=0 AND FC='{toSqlText(fc)}'";
                DataTable dtTemp = SQLObbeVik.QueryTableWithArrayByte(sqlGetCountTrustIDAmountCountTotal);
                int sampleCount = 0;
                int qty = 0;
                if (dtTemp.HasRows())
                {
                    sampleCount = dtTemp.Rows[0][0].ObjectToInt();
                    // QTY is read as a decimal and rounded by Convert.ToInt32 to the nearest whole
                    // number, with ties going to the even number, so 2.5 becomes 2 and 3.5 becomes
                    // 4.
                    qty = Convert.ToInt32(dtTemp.Rows[0][1].ObjectToDecimal());
                }


                string sqlGetHasTrustInfo = $@"SELECT TOP 1 * FROM T_RD_UnqualifiedTrust WHERE TrustID='{toSqlText(trustID)}' AND ZrCode='{toSqlText(zrCode)}' AND IsDel=0 AND FC='{toSqlText(fc)}'";
                DataTable dtCheckAddTrustInfo = SQLObbeVik.QueryTableWithArrayByte(sqlGetHasTrustInfo);
                // True when an active row already exists for this trust, code and FC; it selects
                // the UPDATE below, and INSERT otherwise.
                bool dtCheckAddTrustInfoIsEmpty = dtCheckAddTrustInfo.HasRows();
                if (dtCheckAddTrustInfoIsEmpty)
                {
                    // A stored LastReportDate later than everything found so far is kept, so an
                    // update never moves the date backwards.
                    if (lastReportDate.Date < dtCheckAddTrustInfo.Rows[0]["LastReportDate"].ObjectToDate().Date)
                    {
                        lastReportDate = dtCheckAddTrustInfo.Rows[0]["LastReportDate"].ObjectToDate();
                    }
                }
                string zrCodeName = zrCode.CKName(fc);
                string sql = null;
                if (dtCheckAddTrustInfoIsEmpty)
                {
                    sql = "UPDATE T_RD_UnqualifiedTrust SET ZRCodeName='{0}',SampleIDCount={1},TrustIDAmountCountTotal={2},LastReportDate='{3}' WHERE TrustID='{4}' AND ZrCode='{5}' AND IsDel=0 AND FC='{6}'";
                    // Numbers are written unquoted, text goes through toSqlText, and the date is
                    // formatted by ToZrDateTime0Hour.
                    listSql.Add(string.Format(sql, toSqlText(zrCodeName), sampleCount, qty, lastReportDate.ToZrDateTime0Hour(), toSqlText(trustID), toSqlText(zrCode), toSqlText(fc)));

                }
                else
                {
                    // 多缺少记录时间，导致数据错误。 20180502 
                    sql = "INSERT INTO T_RD_UnqualifiedTrust(ZRCode,ZRCodeName,TrustID,FC,SampleIDCount,TrustIDAmountCountTotal,LastReportDate) VALUES('{0}','{1}','{2}','{3}',{4},{5},'{6}')";
                    listSql.Add(string.Format(sql, toSqlText(zrCode), toSqlText(zrCodeName), toSqlText(trustID), toSqlText(fc), sampleCount, qty, lastReportDate.ToZrDateTime0Hour()));
                }
            }
            else
            {
                // No sample fails any more, so the active row for this trust is soft-deleted; if
                // there is no such row, the statement changes nothing.
                listSql.Add($"UPDATE T_RD_UnqualifiedTrust SET IsDel=1 WHERE TrustID='{toSqlText(trustID)}' AND ZrCode='{toSqlText(zrCode)}' AND IsDel=0 AND FC='{toSqlText(fc)}'");
            }

            // This one empty parameter list matches the single statement added on whichever path
            // ran, keeping listSqlParams aligned with listSql.
            listSqlParams.Add(new List<SqlParameter>());
            return BaseResultInstance.Ok(null);
        }

        /// <summary>当前条件是否存在不合格</summary>
        private bool getIsNoPass(string trustID, string sampleID, string zrCode, string[] allAgeDay, string nowAgeDay, string nowAgeDayCheckResult, string fc, out DataTable dtCheskResultAndReportDate)
        {
            dtCheskResultAndReportDate = null;
            // The current, unsaved result is checked first: a value ending in 不合格 returns true at
            // once, without any query. Otherwise every active sample of the trust is loaded,
            // joined with its flow results, and each one is checked.
            if (nowAgeDayCheckResult.EndsWith("不合格"))
            {
                return true;
            }

            List<string> listField = new List<string>();
            //列出检查结果
            List<string> listFieldCheckResultField = new List<string>();
            // With an age day, one CheckResultValue column and one ReportDate column are selected
            // per entry of allAgeDay. For example, {"7","28"} selects b.CheckResultValue7,
            // b.CheckResultValue28, b.ReportDate7 and b.ReportDate28. Without an age day, the
            // single unsuffixed pair is used. An empty allAgeDay throws, because no column could
            // be built from it.
            if (nowAgeDay.IsNotBlank())
            {
                if (allAgeDay.NotHasItem()) throw new Exception("AddUnqualifiedTrustInfo  allAgeDay 数据异常");
                foreach (string ageDay in allAgeDay)
                {
                    listField.Add("b.CheckResultValue" + ageDay);
                    listFieldCheckResultField.Add("b.ReportDate" + ageDay);
                }
            }
            else
            {
                listField.Add("b.CheckResultValue");
                listFieldCheckResultField.Add("b.ReportDate");
            }

            string sql = $@"SELECT b.SampleID,{string.Join(",", listField)},{string.Join(",", listFieldCheckResultField)} FROM T_CK_CheckCommonInfo a INNER JOIN T_CK_CheckFlowInfo b ON"
                    + " a.SampleID=b.SampleID AND a.ZRCode=b.ZRCode AND a.FC=b.FC AND a.IsDel=b.IsDel"
                    + $" WHERE a.TrustID='{toSqlText(trustID)}' AND a.ZRCode='{toSqlText(zrCode)}' AND a.FC='{toSqlText(fc)}' AND a.IsDel=0";
            // The out table keeps these date columns so that AddUnqualifiedTrustInfo can reuse
            // them without querying again.
            dtCheskResultAndReportDate = SQLObbeVik.QueryTable(sql);
            if (dtCheskResultAndReportDate.HasRows())
            {
                for (int i = 0; i < dtCheskResultAndReportDate.Rows.Count; i++)
                {
                    // The row of the sample being saved takes the form's result in place of the
                    // stored one, so the check sees the value about to be written. nowAgeDay must
                    // match one of the selected suffixes, or the column lookup throws.
                    if (dtCheskResultAndReportDate.Rows[i]["SampleID"].ToString() == sampleID)
                    {
                        dtCheskResultAndReportDate.Rows[i]["CheckResultValue" + nowAgeDay] = nowAgeDayCheckResult;
                    }

                    // The scan starts at column 1 to pass over SampleID. It returns true at the
                    // first CheckResultValue ending in 不合格, in any sample and any age day.
                    for (int j = 1; j < dtCheskResultAndReportDate.Columns.Count; j++)
                    {
                        if (dtCheskResultAndReportDate.Columns[j].ColumnName.StartsWith("CheckResultValue")
                             && dtCheskResultAndReportDate.Rows[i][j].ObjectToString().EndsWith("不合格"))
                        {
                            return true;
                        }
                    }
                }
            }
            // Also reached when the trust has no active samples.
            return false;
        }
        #endregion

        #region 处理公共信息（包含设备使用记录）

        /// <summary>
        /// Merges the common-info form's statements, then adds one statement raising SaveTime on
        /// the sample's T_CK_CheckCommonInfo row by one, so each successful save is counted. The
        /// form's statements and parameter lists are copied pairwise by index, so the form must
        /// return at least as many parameter lists as statements. On failure nothing is appended.
        /// </summary>
        public BaseResult AddProcessCommonInfo(string sampleID, string zrCode, ProcessCommonInfoForm ucProcessCommonInfoForm, List<string> listSql, List<List<SqlParameter>> listSqlParams, List<FieldUpdateInfo> ListFieldUpdateInfo, string fc)
        {
            List<string> depListSql;
            List<List<SqlParameter>> depListSqlParams;
            List<FieldUpdateInfo> depListFieldUpdateInfo;
            if (ucProcessCommonInfoForm.SaveData(out depListSql, out depListSqlParams, out depListFieldUpdateInfo, fc))
            {
                for (int i = 0; i < depListSql.Count; i++)
                {
                    listSql.Add(depListSql[i]);
                    listSqlParams.Add(depListSqlParams[i]);
                }

                // A null update-info list is skipped, so the form may report none.
                if (depListFieldUpdateInfo != null)
                {
                    ListFieldUpdateInfo.AddRange(depListFieldUpdateInfo);
                }

                listSql.Add($"update T_CK_CheckCommonInfo set SaveTime=SaveTime+1 where SampleID='{toSqlText(sampleID)}' and ZrCode='{toSqlText(zrCode)}' and isdel=0 AND FC='{toSqlText(fc)}'");
                listSqlParams.Add(new List<SqlParameter>());

                return BaseResultInstance.Ok(null);
            }
            else
            {
                return BaseResultInstance.Error("处理公共信息（包含设备使用记录）处理失败。");
            }
        }
        #endregion

        #region 处理工程信息

        /// <summary>
        /// Uses the same pairwise copy as AddProcessCommonInfo but adds no SaveTime statement.
        /// Update info is merged only when the list has items.
        /// </summary>
        public BaseResult AddProjectInfo(ProjectInfoForm ucProjectInfoForm, List<string> listSql, List<List<SqlParameter>> listSqlParams, List<FieldUpdateInfo> ListFieldUpdateInfo, string fc)
        {
            List<string> depListSql;
            List<List<SqlParameter>> depListSqlParams;
            if (ucProjectInfoForm.SaveData(out depListSql, out depListSqlParams, out List<FieldUpdateInfo> depListFieldUpdateInfo, fc))
            {
                for (int i = 0; i < depListSql.Count; i++)
                {
                    listSql.Add(depListSql[i]);
                    listSqlParams.Add(depListSqlParams[i]);
                }
                if (depListFieldUpdateInfo.HasItem())
                {
                    ListFieldUpdateInfo.AddRange(depListFieldUpdateInfo);
                }

                return BaseResultInstance.Ok(null);
            }
            else
            {
                return BaseResultInstance.Error("工程信处理失败");
            }
        }
        #endregion

        #region 处理审核信息

        /// <summary>
        /// Copies the audit form's statements and parameter lists pairwise and merges its update
        /// info. On failure the caller's lists are left unchanged.
        /// </summary>
        public BaseResult AddAuditInfo(AuditCommonInfoForm ucAuditInfoForm, List<string> listSql, List<List<SqlParameter>> listSqlParams, List<FieldUpdateInfo> ListFieldUpdateInfo, string fc)
        {
            List<string> depListSql;
            List<List<SqlParameter>> depListSqlParams;
            List<FieldUpdateInfo> depListFieldUpdateInfo;
            if (ucAuditInfoForm.SaveData(out depListSql, out depListSqlParams, out depListFieldUpdateInfo, fc))
            {
                for (int i = 0; i < depListSql.Count; i++)
                {
                    listSql.Add(depListSql[i]);
                    listSqlParams.Add(depListSqlParams[i]);
                }

                if (depListFieldUpdateInfo != null)
                {
                    ListFieldUpdateInfo.AddRange(depListFieldUpdateInfo);
                }

                return BaseResultInstance.Ok(null);
            }
            else
            {
                return BaseResultInstance.Error("审核信息处理失败");
            }
        }
        #endregion

        #region 处理SampleCheckInfoForm

        /// <summary>
        /// The form returns field values and WHERE parameters keyed per table. GetCheckSampleSql
        /// turns them into statements and receives the parameter dictionary by ref, so it may
        /// replace it.
        /// </summary>
        public BaseResult AddCheckSampleInfo(CHKFormBase ucCheckSampleInfo, string zrCode, string sampleID, List<string> listSql, List<List<SqlParameter>> listSqlParams, List<FieldUpdateInfo> ListFieldUpdateInfo, string fc)
        {
            Dictionary<string, StringBuilder> listTableKeyConditionCollection = null;
            Dictionary<string, StringBuilder> listTableFieldValue = null;
            List<FieldUpdateInfo> outlistFieldUpdateInfo = null;
            Dictionary<string, List<SqlParameter>> listCheckInfoWhereSqlParams = new Dictionary<string, List<SqlParameter>>();
            if (ucCheckSampleInfo.SaveData(out listTableKeyConditionCollection, out listTableFieldValue, out listCheckInfoWhereSqlParams, out outlistFieldUpdateInfo))
            {
                List<string> tempSql = bllZrProcess.GetCheckSampleSql(zrCode, listTableFieldValue, ref listCheckInfoWhereSqlParams, sampleID, fc);
                for (int i = 0; i < tempSql.Count; i++)
                {
                    listSql.Add(tempSql[i]);
                    // The i-th statement is paired with the i-th value of the parameter
                    // dictionary. The builder must therefore return statements in the same count
                    // and order as the dictionary's entries.
                    listSqlParams.Add(listCheckInfoWhereSqlParams.Values.ToList()[i]);
                }

                if (outlistFieldUpdateInfo != null)
                {
                    ListFieldUpdateInfo.AddRange(outlistFieldUpdateInfo);
                }

                return BaseResultInstance.Ok(string.Empty);
            }
            else
            {
                return BaseResultInstance.Error("样品信息处理失败");
            }
        }
        #endregion

        #region 处理 Check***ProcessInfoForm

        /// <summary>
        /// Handles the process form the same way AddCheckSampleInfo handles the sample form, then
        /// appends any extra statements produced by SaveSqlAddition.
        /// </summary>
        public BaseResult AddCheckProcessInfo(CHKProessFormBase ucCheckProcessInfo, string zrCode, string sampleID, List<string> listSql, List<List<SqlParameter>> listSqlParams, List<FieldUpdateInfo> ListFieldUpdateInfo, string fc)
        {
            Dictionary<string, StringBuilder> listCommonTableKeyConditionCollection = null;
            Dictionary<string, StringBuilder> listCommonTableFieldValue = null;
            List<FieldUpdateInfo> listCommonFieldUpdateInfo = null;
            Dictionary<string, List<SqlParameter>> listCommonInfoWhereSqlParams = new Dictionary<string, List<SqlParameter>>();
            if (ucCheckProcessInfo.SaveData(out listCommonTableKeyConditionCollection, out listCommonTableFieldValue, out listCommonInfoWhereSqlParams, out listCommonFieldUpdateInfo))
            {
                List<string> tempSql = bllZrProcess.GetCheckSampleSql(zrCode, listCommonTableFieldValue, ref listCommonInfoWhereSqlParams, sampleID, fc);
                for (int i = 0; i < tempSql.Count; i++)
                {
                    listSql.Add(tempSql[i]);
                    listSqlParams.Add(listCommonInfoWhereSqlParams.Values.ToList()[i]);
                }

                if (listCommonFieldUpdateInfo != null)
                {
                    ListFieldUpdateInfo.AddRange(listCommonFieldUpdateInfo);
                }

                List<string> listSqlAddition = new List<string>();
                List<List<SqlParameter>> listSqlParamsAddition = new List<List<SqlParameter>>();
                BaseResult sqlAdditionError = ucCheckProcessInfo.SaveSqlAddition(out listSqlAddition, out listSqlParamsAddition);
                // This error is returned after the process statements were already appended, so a
                // caller that sees it still finds those statements in its lists.
                if (sqlAdditionError.Error.IsNotBlank()) return sqlAdditionError;

                if (listSqlAddition != null)
                {
                    // The extra statements and their parameter lists are appended as whole ranges,
                    // so SaveSqlAddition must return them in equal counts to keep the lists
                    // aligned.
                    listSql.AddRange(listSqlAddition);
                    listSqlParams.AddRange(listSqlParamsAddition);
                }

                return BaseResultInstance.Ok(string.Empty);
            }
            else
            {
                return BaseResultInstance.Error("试验信息处理失败");
            }
        }
        #endregion

        #region 添加校验记录

        /// <summary>
        /// Adds one statement built by GetCheckFlowInfoSql, with its parameter list at the same
        /// index. allFlow is first split into an array by AllAgeDayToArray. The method always
        /// returns true.
        /// </summary>
        public bool AddCheckFlowInfo(string zrCode, string allFlow, string currentFlow, string currentStep,
                  string sampleID, List<string> listSql, List<List<SqlParameter>> listSqlParams, string fc)
        {
            List<SqlParameter> listSqlParameterChkFlowInfo = new List<SqlParameter>();
            string sqlChkFlowInfo = bllZrProcess.GetCheckFlowInfoSql(zrCode, BRARITOR.Sample.Extend.Extend.AllAgeDayToArray(allFlow), currentFlow, currentStep, ref listSqlParameterChkFlowInfo, sampleID, fc);
            listSql.Add(sqlChkFlowInfo);
            listSqlParams.Add(listSqlParameterChkFlowInfo);

            return true;
        }
        #endregion

        /// <summary> 转义写入SQL字符串中的值 </summary>
        private static string toSqlText(string value) => value?.Replace("'", "''");

        #region  变量

        /// <summary>
        /// One BllZrProcess per instance, shared by the check-sample, check-process and check-flow
        /// methods.
        /// </summary>
        private BllZrProcess bllZrProcess = new BllZrProcess();
        #endregion

    }
}

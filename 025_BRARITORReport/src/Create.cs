/*
 * Builds report files in the background and records each attempt in the database. BySampleID and
 * ByTrustID share one flow: queue a start log entry, register a background task under a
 * tick-stamped code, resolve the check classify, let ReportFactory pick the report implementation,
 * and turn its result or any exception into a BaseResult. Both methods mutate a single
 * LogCreatSampleFile and hand it to thread-pool callbacks that write log rows, error rows and
 * trust report rows through hand-built SQL. ByTrustID also starts the data confirm step when a
 * matching approve cache entry exists. IsNeedCreateTrustReport answers whether every live sample
 * of a trust has reached or passed a given step.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading;
using BRARITOR.Model;
using BRARITOR.Sample.Extend;
using System.Data;
using BRARITOR.Base.SystemInfo;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model.Enums;
using BRARITOR.SystemExtendFunction;

namespace BRARITOR.Report
{
    public static class Create
    {
        /// <summary>
        /// 根据样品编号生成报告
        /// </summary>
        public static BaseResult BySampleID(string zrCode, string sampleID, string ageDay, string fc, string reportType = "报告",string reportId=null, CreateReportFromEnum createReportFrom=0)
        {
            // The log object starts with Success false and a start message, so the row queued here
            // marks the attempt. The catch and finally blocks overwrite Text and Success on this
            // same instance before it is queued again.
            var logSampleInfo = new LogCreatSampleFile(fc, zrCode, sampleID, IDClassifyEnum.SampleID) { AgeDay = ageDay,ReportID=reportId, UserName = ZrApplicationMap.ApplicationData.CurrentUserName, MachineInfo = ZrApplicationMap.ApplicationData.MachineInfo, Classify = reportType, ReportType=reportType,Success = false, Source = "BRARITOR.Report.Create", Text = "开始按样品编号生成" + reportType ,SampleID=sampleID,CreateReportFrom= createReportFrom };
            ThreadPool.QueueUserWorkItem(new WaitCallback(appendLog), logSampleInfo);

            // Appending DateTime.Now.Ticks makes the code unique per call, so two runs for the
            // same sample register separate background tasks. It also lets their file log lines be
            // told apart.
            string bsRandom = string.Format("BySampleID_{0}_{1}", sampleID, DateTime.Now.Ticks);
            string strCode = "BRARITOR.Report.Create" + bsRandom;
            ZrApplicationMap.BackgroundTaskInfo.Start(strCode);
            try
            {
                ZrLog4Net.File.WriteLine(bsRandom + " zrCode:" + zrCode + ",day:" + ageDay + ",fc:" + fc + ",reportType:" + reportType + ".");
                // The sample ID is first mapped to its trust ID, and the trust ID then decides the
                // check classify, which in turn selects the report implementation.
                CheckClassifyEnum checkClassify = Sample.Extend.Extend.TrustID2CheckClassify(Sample.Extend.Extend.SampleID2TrustID(sampleID, zrCode, fc, true), zrCode, fc);
                ZrReport.IReport report = BRARITOR.Report.ReportFactory.CreataInstance(checkClassify, reportType, fc);
                BaseResult result = report.CreateReportBySampleID(zrCode, sampleID, ageDay, fc, reportType);
                // Success is judged only by a blank Error on the result. Any non-blank text counts
                // as failure and is copied into the log message.
                if (result.Error.IsBlank())
                {
                    logSampleInfo.Success = true;
                    logSampleInfo.Text = $"{reportType}生成成功.";
                }
                else
                {
                    logSampleInfo.Text = reportType + "生成失败：" + result.Error;
                }
                return result;
            }
            catch (OutOfMemoryException ex)
            {
                logSampleInfo.Text = reportType + "生成失败：内存溢出.";
                string notice = string.Format("生成{0}发生了内存溢出", reportType);
                ZrNotice.Helper.Add(fc, true, notice);
                ZrLog4Net.File.WriteLine(string.Format("按样品编号生成{4}发生了内存溢出,zrCode='{0}',sampleID='{1}',ageday='{2}',fc='{3}',reportType='{4}',", zrCode, sampleID, ageDay, fc, reportType));
                ZrLog4Net.File.WriteLine(ex.ToString());
                if (ex.InnerException != null) ZrLog4Net.File.WriteLine(ex.InnerException.ToString());
                GC.Collect();
                ThreadPool.QueueUserWorkItem(new WaitCallback(appendLogIOException), logSampleInfo);
                return BaseResultInstance.Error("内存溢出");
            }
            catch (IOException ioEx)
            {
                logSampleInfo.Text = reportType + ioEx.Message;
                ThreadPool.QueueUserWorkItem(new WaitCallback(appendLogIOException), logSampleInfo);

                ZrLog4Net.File.WriteException(ioEx);
                return BaseResultInstance.Error(ioEx.Message);
            }
            catch (Exception e)
            {
                logSampleInfo.Text = reportType + "生成失败：" + e.ToString();
                ZrLog4Net.File.WriteLine(e.Message + e.StackTrace);
                if (e.InnerException != null) ZrLog4Net.File.WriteLine(e.InnerException.ToString());
                ZrNotice.Helper.Add(fc, true, "生成" + reportType +"发生了异常:" + e.Message);
                return BaseResultInstance.Error(e.Message);
            }
            finally
            {
                ZrLog4Net.File.WriteLine(bsRandom + " result:" + logSampleInfo.Text);
                ThreadPool.QueueUserWorkItem(new WaitCallback(appendLog), logSampleInfo);
                ZrApplicationMap.BackgroundTaskInfo.Stop(strCode);
            }
        }


        /// <summary>
        /// Same flow as BySampleID, but it starts from a known trust ID. The report ID is passed to
        /// the report implementation and stored with the log entry.
        /// </summary>
        public static BaseResult ByTrustID(string zrCode, string ageDay, string reportID, string sampleID, string fc, string trustID, string reportType = "报告")
        {
            var logSampleInfo = new LogCreatSampleFile(fc, zrCode, trustID, IDClassifyEnum.TrustID) { AgeDay = ageDay, UserName = ZrApplicationMap.ApplicationData.CurrentUserName, MachineInfo = ZrApplicationMap.ApplicationData.MachineInfo, Classify = reportType, ReportType=reportType, Success = false, Source = "BRARITOR.Report.Create", Text = "开始按委托编号生成" + reportType ,TrustID=trustID,SampleID=sampleID,ReportID=reportID};
            ThreadPool.QueueUserWorkItem(new WaitCallback(appendLog), logSampleInfo);

            string bsRandom = string.Format("ByTrustID_{0}_{1}", trustID, DateTime.Now.Ticks);
            string strCode = "BRARITOR.Report.Create" + bsRandom;
            ZrApplicationMap.BackgroundTaskInfo.Start(strCode);
            try
            {
                ZrLog4Net.File.WriteLine(bsRandom + ",zrCode:" + zrCode + " day:" + ageDay + ",reportID:"+reportID+",sampleID:" + sampleID + ",fc:" + fc + ",reportType:" + reportType + ".");
                CheckClassifyEnum checkClassify = Sample.Extend.Extend.TrustID2CheckClassify(trustID, zrCode, fc);
                ZrReport.IReport report = BRARITOR.Report.ReportFactory.CreataInstance(checkClassify, reportType, fc);
                BaseResult result = report.CreateReportByTrustID(zrCode,reportID, ageDay, sampleID, trustID, reportType, fc);
                // The cache key joins ReportID and AgeDay with no separator. For example, ReportID
                // "R1" with AgeDay "28" gives "ApproveR128". The entry is removed once it is
                // found, so the data confirm step is queued at most once for each key entry.
                if (result.Error.IsBlank()) { logSampleInfo.Text = reportType + "生成成功."; logSampleInfo.Success = true;

                    string key = string.Format("Approve{0}{1}", logSampleInfo.ReportID, logSampleInfo.AgeDay);
                    bool rtn = ZrCache.Helper.Exists(ZrCache.Domain.MdiServer, key);
                    ZrLog4Net.File.WriteLine("AfterCreateReport " + (rtn ? "" : "Not") + " Find Cache:" + key);
                    if (rtn)
                    {
                        logSampleInfo.CreateReportFrom = CreateReportFromEnum.ApproveWindow;
                        ZrCache.Helper.Remove(ZrCache.Domain.MdiServer, key);
                        ThreadPool.QueueUserWorkItem(new WaitCallback(dataConfrom), logSampleInfo);
                    }
                }
                else logSampleInfo.Text = reportType + "生成失败：" + result.Error;
                return result;
            }
            catch (OutOfMemoryException ex)
            {
                logSampleInfo.Text = reportType + "生成失败：内存溢出.";
                string notice = string.Format("按委托编号生成{0}发生了内存溢出", reportType);
                ZrNotice.Helper.Add(fc, true, notice);
                ZrLog4Net.File.WriteLine(string.Format("生成{6}发生了内存溢出,zrCode='{0}',ageday='{1}',reportID='{2}',sampleID='{3}',fc='{4}',trustID='{5}',reportType='{6}',", zrCode, ageDay, reportID,sampleID, fc, trustID, reportType));
                if (ex.InnerException != null) ZrLog4Net.File.WriteLine(ex.InnerException.ToString());
                GC.Collect();
                ThreadPool.QueueUserWorkItem(new WaitCallback(appendLogIOException), logSampleInfo);
                return BaseResultInstance.Error("内存溢出");
            }
            catch (IOException ioEx)
            {
                logSampleInfo.Text = reportType + ioEx.Message;
                ThreadPool.QueueUserWorkItem(new WaitCallback(appendLogIOException), logSampleInfo);

                ZrLog4Net.File.WriteException(ioEx);
                return BaseResultInstance.Error(ioEx.Message);
            }
            catch (Exception e)
            {
                logSampleInfo.Text = reportType + "生成失败：" + e.ToString();
                if (e.InnerException != null) ZrLog4Net.File.WriteLine(e.InnerException.ToString());
                ZrLog4Net.File.WriteLine(e.Message + e.StackTrace);
                return BaseResultInstance.Error(e.Message);
            }
            finally
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(appendTrustReportData), logSampleInfo);
                ThreadPool.QueueUserWorkItem(new WaitCallback(appendLog), logSampleInfo);
                ZrApplicationMap.BackgroundTaskInfo.Stop(strCode);
            }
        }


        /// <summary>
        /// Runs on a thread-pool thread. It acts only when the object is a LogCreateReportFile with
        /// a non-blank ReportID. A tick value tags the log lines written before and after each of
        /// the two confirm calls so they can be matched in the file log.
        /// </summary>
        private static void dataConfrom(object obj)
        {
            if (obj is LogCreateReportFile)
            {
                LogCreateReportFile logReport = obj as LogCreateReportFile;
                ZrLog4Net.File.WriteLine("dataConfrom " + Newtonsoft.Json.JsonConvert.SerializeObject(logReport));
                if (logReport.ReportID.IsBlank())
                {
                    ZrLog4Net.File.WriteLine("dataConfrom 参数错误，没有报告编号");
                }
                else if (logReport.CreateReportFrom != CreateReportFromEnum.ApproveWindow && logReport.CreateReportFrom == CreateReportFromEnum.HistoryLaunchPDF)
                {
                    ZrLog4Net.File.WriteLine("dataConfrom 参数错误，CreateReportFrom 不是可识别的");
                }
                else
                {
                    long interfaceToken = System.DateTime.Now.Ticks;
                    ZrLog4Net.File.WriteLine(string.Format("{0} dataConfrom4FuJian", interfaceToken));
                    FuJianDataConfrom.Confrom(logReport);

                    ZrLog4Net.File.WriteLine(string.Format("{0} JalleLorTask4TalmeTor.DataConfrom4TalmeTor", interfaceToken));
                    BaseResultAction actionResult = JalleLorTask4TalmeTor2024.DataConfrom4TalmeTor(logReport, interfaceToken);
                    ZrLog4Net.File.WriteLine(string.Format("{0} JalleLorTask4TalmeTor.DataConfrom4TalmeTor:{1}", interfaceToken, Newtonsoft.Json.JsonConvert.SerializeObject(actionResult)));
                }
            }
            else
            {
                ZrLog4Net.File.WriteLine("obj is not SampleFlowing");
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal. For example,
        /// O'Neil becomes O''Neil. A null value stays null, and string.Format renders it as empty,
        /// so the SQL receives ''.
        /// </summary>
        private static string sqlValue(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Doubles closing brackets so the value can sit inside a bracketed SQL identifier. For
        /// example, AgeDay "28" builds the column name [ReportDate28].
        /// </summary>
        private static string sqlColumnPart(object value)
        {
            return value == null ? null : value.ToString().Replace("]", "]]");
        }

        /// <summary>
        /// 保存报告的数据
        /// </summary>
        /// <param name="data"></param>
        private static void appendTrustReportData(object data)
        {
            // Runs on a thread-pool thread, and the cast assumes the state object is a
            // LogCreatSampleFile. Only entries whose ReportType equals the 報告 enum name continue.
            LogCreatSampleFile logSample = (LogCreatSampleFile)data;
            if (logSample.ReportType != SampleFileEnum.报告.ToString())
                return;
            // The row is inserted only when no live row already matches trust, code, FC, report
            // type and days, so repeated generation does not duplicate it. Both upload status
            // columns start at 2.
            string sql = string.Format("IF NOT EXISTS(SELECT 1 FROM T_RP_TrustReportData WHERE TrustID='{0}' AND ZRCode='{1}' AND FC='{2}' AND ReportType='{3}' AND Days='{4}' AND IsDel=0) INSERT INTO T_RP_TrustReportData(TrustID,ZrCode,FC,ReportType,Days,ReportId,IpAddress,SampleID,MachineInfo,UpdateTime,UploadStatus,FjUploadStatus)VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}',GETDATE(),2,2)",
             sqlValue(logSample.TrustID), sqlValue(logSample.ZRCode), sqlValue(logSample.FC), sqlValue(logSample.ReportType), sqlValue(logSample.AgeDay), sqlValue(logSample.ReportID), sqlValue(ZrApplicationMap.ApplicationData.LocalIP), sqlValue(logSample.SampleID), sqlValue(logSample.MachineInfo));
            try
            {
                Runtime.SQLObbeVik.ExecuteSql(sql);
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine("appendTrustReportData Exception:" + sql + Environment.NewLine + ex.ToString());
            }

            // The report date, approve date and check result columns carry the age day as a
            // suffix, so the age day picks which set of columns is read. Only the first matching
            // row is used.
            string sqlWT = string.Format("SELECT [ReportDate{0}],[ApproveDate{0}],[CheckResultValue{0}] FROM T_CK_CheckFlowInfo WHERE SampleID='{1}' AND ZRCode='{2}' AND FC='{3}' AND IsDel=0", sqlColumnPart(logSample.AgeDay), sqlValue(logSample.SampleID), sqlValue(logSample.ZRCode), sqlValue(logSample.FC));
            DataTable dt;
            try
            {
                dt = Runtime.SQLObbeVik.QueryTableWithArrayByte(sqlWT);
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine("appendTrustReportData Exception:" + sqlWT + Environment.NewLine + ex.ToString());
                // If the query fails, the trust report info step is skipped, because there are no
                // dates to write.
                return;
            }
            DateTime reportDate;
            DateTime approveDate;
            string checkResult=null;
            // A null date falls back to the current time. When no row is found, both dates use the
            // current time and the check result is empty.
            if (dt.HasRows())
            {
                if (dt.Rows[0][0].IsDBNull()) 
                    reportDate = DateTime.Now;
                else reportDate = (DateTime)dt.Rows[0][0];
                if (dt.Rows[0][1].IsDBNull())
                    approveDate = DateTime.Now;
                else approveDate = (DateTime)dt.Rows[0][1];
                    checkResult = dt.Rows[0][2].ObjectToString();
            }
            else 
            {
                reportDate = DateTime.Now;
                approveDate = DateTime.Now;
                checkResult = string.Empty;
            }
            // This is an upsert keyed on trust, code, FC and age day. An existing row is updated
            // and also has IsDel reset to 0, so a previously deleted record comes back. Otherwise
            // a new row is inserted.
            string sqlT=@"IF EXISTS(SELECT 1 FROM T_CK_TrustReportInfo WHERE TrustID='{0}' AND ZRCode='{1}' AND FC='{2}' AND AgeDay='{3}') UPDATE T_CK_TrustReportInfo SET IsDel=0,ReportID='{4}',ReportDate='{5}',ApproveDate='{6}',LastModifyDateTime=GETDATE(),LastModifyUser='{7}',LastModifyMachineInfo='{8}',CheckResult='{9}' WHERE TrustID='{0}' AND ZRCode='{1}' AND FC='{2}' AND AgeDay='{3}' ELSE INSERT INTO T_CK_TrustReportInfo(TrustID,ZrCode,FC,AgeDay,ReportId,ReportDate,ApproveDate,LastModifyUser,LastModifyMachineInfo,CheckResult)VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}')";            
            // Both dates go through ToZrDateTime0Hour before being quoted into the statement.
            string sqlTrustReport = string.Format(sqlT, sqlValue(logSample.TrustID), sqlValue(logSample.ZRCode), sqlValue(logSample.FC), sqlValue(logSample.AgeDay), sqlValue(logSample.ReportID), sqlValue(reportDate.ToZrDateTime0Hour()), sqlValue(approveDate.ToZrDateTime0Hour())
                , sqlValue(ZrApplicationMap.ApplicationData.CurrentUserName), sqlValue(logSample.MachineInfo), sqlValue(checkResult));
            try
            {
                Runtime.SQLObbeVik.ExecuteSql(sqlTrustReport);
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine("appendTrustReportData Exception:" + sqlTrustReport + Environment.NewLine + ex.ToString());
            }
        }

        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="data"></param>
        private static void appendLog(object data)
        {
            // Text is cut to its first 1000 characters before insert. The cut is made on the
            // shared object, so later readers of the same instance see the shortened text.
            LogCreatSampleFile logSample = (LogCreatSampleFile)data;
            if (logSample.Text.Length > 1000) logSample.Text = logSample.Text.Substring(0, 1000);
            // IDClassify is written as its byte value. Success is formatted as text, so the bool
            // appears as True or False inside the quotes.
            string sql = string.Format("INSERT INTO T_Log_CreateReportFile(FC,LogGuid,ZRCode,KeyID,IDClassify,AgeDay,Text,UserName,MachineInfo,Source,Classify,Success)VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}')",
             sqlValue(logSample.FC), sqlValue(logSample.LogGuid), sqlValue(logSample.ZRCode), sqlValue(logSample.KeyID), (byte)logSample.IDClassify, sqlValue(logSample.AgeDay), sqlValue(logSample.Text), sqlValue(logSample.UserName), sqlValue(logSample.MachineInfo), sqlValue(logSample.Source), sqlValue(logSample.Classify.ToString()), logSample.Success);
            try
            {
                Runtime.SQLObbeVik.ExecuteSql(sql);
            }
            catch (Exception ex)
            {
                // Insert failures go only to the file log. The exception is swallowed because this
                // runs on a thread-pool thread.
                ZrLog4Net.File.WriteLine(sql + Environment.NewLine + ex.ToString());
            }
        }

        private static void appendLogIOException(object data)
        {
            // Writes to a separate error log table with fewer columns than appendLog. When
            // MachineInfo is blank, the local machine name is used instead.
            LogCreatSampleFile logSample = (LogCreatSampleFile)data;
            if (logSample.Text.Length > 1000) logSample.Text = logSample.Text.Substring(0, 1000);
            string sql = string.Format("INSERT INTO T_Log_CreateReportFileIOException(FC,ZRCode,KeyID,IDClassify,AgeDay,Text,UserName,MachineInfo,Classify)VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}')",
             sqlValue(logSample.FC), sqlValue(logSample.ZRCode), sqlValue(logSample.KeyID), (byte)logSample.IDClassify, sqlValue(logSample.AgeDay), sqlValue(logSample.Text), sqlValue(logSample.UserName), sqlValue(logSample.MachineInfo.IsBlank() ? Environment.MachineName:logSample.MachineInfo), sqlValue(logSample.Classify));
            try
            {
                Runtime.SQLObbeVik.ExecuteSql(sql);
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(sql + Environment.NewLine + ex.ToString());
            }
        }

        /// <summary>
        /// The third format argument is ageDay, so the step searched in AllFlow is the age day, and
        /// nowStep is only written to the log. A sample counts when its current flow sits after
        /// that step in AllFlow, or sits at it with CurrentStep 报告. HAVING keeps the single
        /// aggregate row only when the qualifying count equals the trust's live sample count. For
        /// example, 3 of 3 gives "3", which is true, while 2 of 3 gives no row, so null and false.
        /// A trust with no live samples gives 0 = 0, which is true.
        /// </summary>
        public static bool IsNeedCreateTrustReport(string nowStep, string trustID, string ageDay, string fc)
        {
            string sql = string.Format(@"SELECT COUNT(t1.SampleID) as '样品数量' from T_CK_CheckFlowInfo t1,T_CK_CheckCommonInfo t2
            where t2.TrustID='{0}' AND t1.SampleID=t2.SampleID and t1.isdel=0 and t2.isdel=0 and t1.FC=t2.FC AND t1.FC='{2}' AND
            ((CHARINDEX(t1.CurrentFlow,t1.AllFlow)>CHARINDEX('{1}',t1.AllFlow) AND CHARINDEX('{1}',t1.AllFlow)>0)
            OR (CHARINDEX(t1.CurrentFlow,t1.AllFlow)=CHARINDEX('{1}',t1.AllFlow) 
            AND CHARINDEX('{1}',t1.AllFlow)>=0  AND t1.CurrentStep='报告'))
            having COUNT(t1.SampleID)=(select COUNT(1) from T_CK_CheckCommonInfo t3 where t3.TrustID='{0}' and t3.isdel=0 AND t3.FC='{2}')", sqlValue(trustID), sqlValue(ageDay), sqlValue(fc));
            string rtnStr = Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
            bool rtn = String.IsNullOrEmpty(rtnStr)?false:true;
            ZrLog4Net.File.WriteLine("BRARITOR.Report.Create.IsNeedCreateTrustReport TrustID:" + trustID + "," + rtn.ToString() + ",nowStep:" + nowStep + ",ageDay:" + ageDay);
            return rtn;
        }
    }
}

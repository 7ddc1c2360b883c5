/*
 * Inserts one row per sample into T_IFC_TalmeTorAutoData with status 0, the current user and
 * ApplicationData.FC1, and reports a failed insert as a message instead of an exception.
 */
using System;
using System.Data.SqlClient;
using ZR.Runtime;
using BRARITOR.Base.SystemInfo;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Sample.Extend;
using ZrApplicationMap;
using ZrLog4Net;
using BRARITOR.ReportID;

namespace ZrProcess
{
    class BllTalmeTor
    {

        #region 增加验证样品报告基本信息
        /// <summary>
        /// Returns null when the insert succeeds and the exception message when it fails. SC is
        /// written as empty text, and both timestamps take the server time.
        /// </summary>
        internal string AppendSampleInfo(string zrCode, string sampleId, string trustId, string reportId, string ageDay)
        {
            int ageDays = 0;
            // Trial days are parsed only from values ending in "d" or "D". For example, "28d" becomes
            // 28, and anything else stays 0.
            if (ageDay.EndsWith("d", StringComparison.OrdinalIgnoreCase)) ageDays = ageDay.Replace("d", "").Replace("D", "").CastTo<int>();
            string sqlInsert = "INSERT INTO T_IFC_TalmeTorAutoData(IsDel,CreateDateTime,CreateUser,FC,SC,ZrCode,trialDays,TrustID,ReportID,SampleID,CheckDate,TalmeTorStatus)VALUES("
                + $"0,GETDATE(),'{toSqlText(ApplicationData.CurrentUserName)}','{toSqlText(ApplicationData.FC1)}','',"
                + $"'{toSqlText(zrCode)}',{ageDays},'{toSqlText(trustId)}','{toSqlText(reportId)}','{toSqlText(sampleId)}', GETDATE(),0)";

            try
            {
                SQLObbeVik.ExecuteSql(sqlInsert);
                return null;
            }
            catch (Exception err)
            {
                return err.Message;
            }
        }
        #endregion

        /// <summary> 转义写入SQL字符串中的值 </summary>
        private static string toSqlText(string value) => value?.Replace("'", "''");

    }
}

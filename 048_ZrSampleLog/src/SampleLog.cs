/*
 * Records audit entries for samples. Each field edit becomes a parameterized INSERT, and each back
 * or delete action becomes one formatted INSERT string; both are appended to lists the caller owns
 * and are not executed here. The fields already changed are read back with a direct query. A
 * factory hands out one shared SampleLog behind ISampleLog, and GetSampleFieldUpdateLogForm opens
 * FormUpdateLog to show one field's history.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using ZrCHKFormBase;
using ZrUserFormBase;
using LorvoVel;
using ZrApplicationMap;
using ZR.Runtime;
using BRARITOR.Model;
namespace ZrSampleLog
{
    public interface ISampleLog
    {
        void GetUpdateLogSql(List<string> ListCheckClassSql, List<List<SqlParameter>> ListCheckClassSqlParams, List<FieldUpdateInfo> ListFieldUpdateInfo, string SampleID, string ModifyReason, string zrCode, String fc);

        List<string> GetHaveUpdateFields(string SampleID, String zrCode, String fc);

        Form GetSampleFieldUpdateLogForm(string SampleID, string FieldName, String zrCode);
    }
    public interface ISampleBackDeleteLog
    {
        void SampleBackDelete(List<string> listSql, SampleLogForBackDelete parameters, string fc);
    }
    //具体的实现类
    public class SampleLog: ZrSampleLog.ISampleLog,ISampleBackDeleteLog
    {

        /// <summary>
        /// This is an explicit implementation, so it can only be reached through an
        /// ISampleBackDeleteLog reference. It forwards to the private method.
        /// </summary>
        void ISampleBackDeleteLog.SampleBackDelete(List<string> listSql, SampleLogForBackDelete parameters,string fc)
        {
            sampleBackDelete(listSql,  parameters,fc);
        }
        private void sampleBackDelete(List<string> listSql, SampleLogForBackDelete parameters, string fc)
        {
            // Text values pass through EscapeSql, which doubles quotes, so O'Neil becomes O''Neil.
            // The flow action is cast to its integer value, and the flow numbers go into the
            // quotes unchanged. A null text value formats as an empty string.
            listSql.Add(
                string.Format("INSERT INTO T_Log_SampleBackDelete (ZrCode,SampleID,Reason,UserID,UserName,IP,Classify,CurrentFlow,CurrentStep,AfterBackFlow,AfterBackStep,FC,SampleGuid) " +
                "SELECT '{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}';",
                EscapeSql(parameters.SampleKeyInfo.ZRCode), EscapeSql(parameters.SampleKeyInfo.SampleID), EscapeSql(parameters.Reason), EscapeSql(ApplicationData.CurrentUserCode),
                EscapeSql(ApplicationData.CurrentUserName), EscapeSql(ApplicationData.LocalIP), (int)parameters.SampleFlowingAction, parameters.SampleFlowInfo.NowAgeDay, parameters.SampleFlowInfo.Step,
                 parameters.AfterBackAgeDay, parameters.AfterBackStep, EscapeSql(fc), EscapeSql(parameters.SampleKeyInfo.SampleGuid)));
        }

        public void GetUpdateLogSql(List<string> ListCheckClassSql, List<List<SqlParameter>> ListCheckClassSqlParams, List<FieldUpdateInfo> ListFieldUpdateInfo, string SampleID, string ModifyReason, string zrCode, String fc)
        {
            // Each FieldUpdateInfo adds its statement and its parameter list at the same index,
            // which keeps the two lists aligned. Three edits add three entries to each list, and
            // an empty input adds nothing.
            foreach (FieldUpdateInfo info in ListFieldUpdateInfo)
            {
                // UpdateDate comes from the database server's getdate(), not from the client
                // clock.
                string sql = @"insert into T_Log_SampleInfo(SampleID,UpdateField,UpdateFieldName,OldValue,NewValue,ModifyReason,UserID,UserName,UpdateDate,IP,ZrCode,FC)
                        values(@SampleID,@UpdateField,@UpdateFieldName,@OldValue,@NewValue,@ModifyReason,@UserID,@UserName,getdate(),@IP,@ZrCode,@FC)";
                ListCheckClassSql.Add(sql);
                // Each statement gets a fresh parameter list, because a SqlParameter cannot belong
                // to more than one command's collection.
                ListCheckClassSqlParams.Add(new List<SqlParameter>()
                {
                    new SqlParameter("@SampleID", SampleID),
                    new SqlParameter("@UpdateField", ParamValue(info.UpdateField)),
                    new SqlParameter("@UpdateFieldName", ParamValue(info.UpdateFieldName)),
                    new SqlParameter("@OldValue", ParamValue(info.OldValue)),
                    new SqlParameter("@NewValue", ParamValue(info.NewValue)),
                    new SqlParameter("@ModifyReason", ParamValue(ModifyReason)),
                    new SqlParameter("@UserID", ParamValue(ApplicationData.CurrentUserCode)),
                    new SqlParameter("@UserName", ParamValue(ApplicationData.CurrentUserName)),
                    new SqlParameter("@IP", ParamValue(ApplicationData.LocalIP)),
                    new SqlParameter("@ZrCode", ParamValue(zrCode)),
                    new SqlParameter("@FC", ParamValue(fc))
                });
            }

        }

        public List<string> GetHaveUpdateFields(string SampleID, String zrCode, String fc)
        {
            // DISTINCT returns each changed field once for this sample and FC.
            string sql = string.Format("select distinct UpdateField from T_Log_SampleInfo where SampleID='{0}' AND FC='{1}'", EscapeSql(SampleID), EscapeSql(fc));
            DataTable dt = SQLObbeVik.QueryTable(sql);

            List<string> list = new List<string>();
            // A null or empty result still returns an empty list, never null.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    list.Add(dt.Rows[i][0].ToString());
                }
            }
            return list;
        }

        public System.Windows.Forms.Form GetSampleFieldUpdateLogForm(string SampleID, string FieldName, String zrCode)
        {
            // FieldName becomes the UpdateField filter that the form queries with.
            return new FormUpdateLog(SampleID, FieldName);
        }

        private static string EscapeSql(object value)
        {
            // Doubles every single quote so that the value fits inside a quoted SQL literal. Null
            // input stays null.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        private static object ParamValue(object value)
        {
            // Replaces null with an empty string so that every parameter carries a value.
            return value ?? string.Empty;
        }
    }


    public class ZrSampleLogFactory
    {
        private static ISampleLog sampleLog=null;
        /// <summary>
        /// Creates a SampleLog on the first call and returns that same instance on every later
        /// call.
        /// </summary>
        public static ISampleLog CreateInstace()
        {
            if (sampleLog == null)
            { 
                 sampleLog = new SampleLog();
            }
            return sampleLog;
        }
    }
}

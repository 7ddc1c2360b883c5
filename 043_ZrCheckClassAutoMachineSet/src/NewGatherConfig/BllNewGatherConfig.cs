/*
 * Reads and writes auto-gather configuration rows for one FC. The lookups chain by key: the
 * ZrCodes from the user tree select active report models of a given type, and each model's
 * ModelGuid selects its configs and sheet names. GetConfig loads one config through the mapper,
 * and SaveConfig or DeleteConfig write configs back. Every query is built by string formatting,
 * with text values passed through Escape, and runs on SQLObbeVik. Writes are sent as a statement
 * list in one transaction together with an operation-log statement, and a failure is logged and
 * returned as an error result rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Model;
using BRARITOR.Base.CommonFunctions;
using ZrLog;
using ZrLog4Net;
using ZrApplicationMap;
using Newtonsoft.Json;
namespace ZrCheckClassAutoMachineSet.NewGatherConfig
{
    class BllNewGatherConfig
    {
        /// <summary>
        /// Turns a DataRow into a T_CM_AutoGatherConfig, and is used only by GetConfig.
        /// </summary>
        DTOAutoMapper<BRARITOR.Model.T_CM_AutoGatherConfig> mapper = new DTOAutoMapper<BRARITOR.Model.T_CM_AutoGatherConfig>();

        /// <summary>
        /// Doubles each single quote in the value's string form so the text stays inside the quoted
        /// SQL literal, so O'Brien becomes O''Brien; null stays null.
        /// </summary>
        private static string Escape(object value)
        {
            if (value == null)
                return null;
            return value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 获取ZrCode
        /// </summary>
        internal List<string> GetNeedShowZrCode(string fc)
        {
            string sql = string.Format(@"select DISTINCT ZRCode from T_BASE_JCTreeForUser where IsDel=0 AND FC='{0}' AND IsDel=0", Escape(fc));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            // A null or empty result gives an empty list rather than null, so callers can iterate
            // without a check.
            if (dt == null || dt.Rows.Count == 0)
            {
                return new List<string>();
            }
            return dt.AsEnumerable().Select(d => d.Field<string>("ZrCode")).ToList();

        }
        /// <summary>
        /// 根据类型获取模板列表
        /// </summary>
        internal DataTable GetReportModelByZrCode(string zrCode, string fc, string modelType)
        {
            string sql = string.Format(
                @"select ModelName ,ModelGuid ,ZrCode,ModelType ,UseWhere ,Status  ,ModelFileName 
                from T_RP_ReportModelXls where ZrCode='{0}' and IsDel=0 AND FC='{1}' and Status=1 and ModelType='{2}' AND IsDel=0",
                Escape(zrCode), Escape(fc), Escape(modelType));
            return SQLObbeVik.QueryTableWithArrayByte(sql);
        }
        /// <summary>
        /// 获取模板下配置项
        /// </summary>
        internal DataTable GetConfigsByModelGuid(string modelGuid, string fc)
        {
            // ModelGuid and Status come back under the aliases ModelGuid_2 and Status_2, so code
            // reading this table must use those names.
            string sql = string.Format(@"select RowID,ModelGuid ModelGuid_2,SheetName , Cell ,AgeDay ,GatherWhere ,Round1 ,Formula  ,Round2 ,Status Status_2,Remark  from T_CM_AutoGatherConfig where ModelGuid='{0}' AND FC='{1}' AND IsDel=0", Escape(modelGuid), Escape(fc));
            return SQLObbeVik.QueryTableWithArrayByte(sql);
        }
        internal List<string> GetSheetNames(string modelGuid, string fc)
        {
            string sql = string.Format("select SheetName from T_RP_ReportModelXlsSheet where ModelGuid='{0}' AND FC='{1}' AND IsDel=0", Escape(modelGuid), Escape(fc));
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                List<string> list = new List<string>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    list.Add(dt.Rows[i]["SheetName"].ObjectToString());
                }
                return list;
            }
            // Unlike GetNeedShowZrCode, this returns null rather than an empty list when the model
            // has no sheet rows, so callers must check for null.
            return null;
        }
        internal BRARITOR.Model.T_CM_AutoGatherConfig GetConfig(int rowid)
        {
            // rowid is an int, so it needs no Escape; there is no FC or IsDel filter, so a
            // soft-deleted row is still returned.
            string sql = string.Format("select top 1 * from T_CM_AutoGatherConfig where Rowid='{0}'", rowid);
            DataTable dt = BRARITOR.Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt.NotHasRows())
                return null;
            return mapper.FillModel(dt.Rows[0]);
        }
        internal BaseResult SaveConfig(BRARITOR.Model.T_CM_AutoGatherConfig config)
        {
            List<string> sqllist = new List<string>();
            // A RowID of 0 marks a new record to insert; any other value updates the existing row
            // with that id.
            if (config.RowID == 0)
            {
                sqllist.Add(string.Format(
                @"INSERT INTO T_CM_AutoGatherConfig(FC,ModelGuid,Cell,AgeDay,GatherWhere,Round1,Formula,Round2,Remark,SheetName,Status)
                VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}')",
                Escape(config.FC), Escape(config.ModelGuid), Escape(config.Cell), Escape(config.AgeDay), Escape(config.GatherWhere), Escape(config.Round1),
                 Escape(config.Formula), Escape(config.Round2), Escape(config.Remark), Escape(config.SheetName), config.Status.ToInt()));
            }
            else
            {
                sqllist.Add(string.Format(
                @"UPDATE T_CM_AutoGatherConfig SET Cell='{0}',AgeDay='{1}',GatherWhere='{2}',
        Round1='{3}',Formula='{4}',Round2='{5}',Remark='{6}',LastModifyDateTime=getdate(),LastModifyUser='{7}',
        LastModifyMachineInfo='{8}',Status='{9}',SheetName='{10}' WHERE RowID='{11}'",
                Escape(config.Cell),
                Escape(config.AgeDay), Escape(config.GatherWhere), Escape(config.Round1), Escape(config.Formula), Escape(config.Round2), Escape(config.Remark),
                Escape(ApplicationData.CurrentUserName), Escape(ApplicationData.MachineInfo), config.Status.ToInt(), Escape(config.SheetName), config.RowID));
                // The config is serialized to JSON and its quotes are doubled so it can sit inside
                // the log statement's SQL literal; only updates are logged here, not inserts.
                string jsonString = JsonConvert.SerializeObject(config).Replace("'", "''");
                sqllist.Add(ZrLog.ZrLogFactory.GetSaveOperationLog(LogTypeEnum.Safe,
                     string.Format("修改采集配置：{0}", jsonString), config.FC));
            }

            // The write and its log row run as one transaction, so they commit together; an
            // exception is written to the log file and its message is returned in an error result.
            try
            {
                SQLObbeVik.ExecuteSqlTran(sqllist);
                return BaseResultInstance.Ok();
            }
            catch (System.Exception ex)
            {
                File.WriteException(ex);
                return BaseResultInstance.Error(ex.Message);
            }
        }
        /// <summary>
        /// 删除配置
        /// </summary>
        internal BaseResult DeleteConfig(int id, string fc)
        {
            List<string> sqllist = new List<string>();
            // A soft delete: setting IsDel=1 hides the row from the queries above that filter on
            // IsDel=0, but GetConfig still finds it by RowID.
            sqllist.Add(string.Format("UPDATE T_CM_AutoGatherConfig SET IsDel=1 WHERE RowID='{0}'", id));
            sqllist.Add(ZrLog.ZrLogFactory.GetSaveOperationLog(LogTypeEnum.Safe,
                string.Format("删除采集配置：{0}", id), fc));
            try
            {
                SQLObbeVik.ExecuteSqlTran(sqllist);
                return BaseResultInstance.Ok();
            }
            catch (System.Exception ex)
            {
                File.WriteException(ex);
                return BaseResultInstance.Error(ex.Message);
            }
        }
    }
}

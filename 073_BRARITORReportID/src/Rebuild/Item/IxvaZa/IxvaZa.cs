/*
 * Reads check-class settings and sample and flow records for a report-number rebuild, and builds
 * the SQL statements that store a new report number without running them. GetNewReportIDConfig
 * combines two per-class flags from the database with a format pattern from configuration. The two
 * GetSample_ helpers return the sample IDs of a trust and the stage days of one sample.
 * SaveNewReportID returns its statements as a list so the caller can execute them together. Every
 * value placed into SQL text passes through EscapeSql first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARITOR.Model;
using ZrApplicationMap;
using ZrSystemSet;
using System.Data;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;

namespace BRARITOR.ReportID.Rebuild.Item.IxvaZa
{
    /// <summary>
    /// 分类
    /// </summary>
    internal enum Classify
    {
        /// <summary>
        /// 同委托多样品
        /// </summary>
        同委托多样品 = 0,
        /// <summary>
        /// 单样品多天数
        /// </summary>
        单样品多天数 = 1
    }

    /// <summary>
    /// Holds whether report numbers are extended per trust and per day, plus the lowercase pattern
    /// used to build the new number.
    /// </summary>
    internal struct NewReportIDConfig
    {
        public bool IsAddReportIdByTrust;
        public bool IsAddReportIdByDay;
        public string Format;
    }

    internal class Bll
    {
        #region 方法

        #region 功能

        internal NewReportIDConfig GetNewReportIDConfig(string zrcode, string fc)
        {
            NewReportIDConfig result = new NewReportIDConfig();

            string sql = string.Format(@"SELECT IsAddReportIdByTrust,IsAddReportIdByDay 
            FROM T_CK_CheckClass WHERE IsDel=0 AND ZrCode='{0}' AND FC='{1}'", EscapeSql(zrcode), EscapeSql(fc));
            var dt = SQLObbeVik.QueryTable(sql);
            // Flags are read only when exactly one class row matches; zero or several rows leave
            // both at their default of false.
            if (dt != null && dt.Rows.Count == 1)
            {
                result.IsAddReportIdByTrust = dt.Rows[0]["IsAddReportIdByTrust"].ObjectToBool();
                result.IsAddReportIdByDay = dt.Rows[0]["IsAddReportIdByDay"].ObjectToBool();
            }

            string format = GetValue.Get(ConfigKey.报告编号修改格式, null, null, fc);
            // Without a configured pattern the default lowercases to "@reportid@(@index@)"; the
            // pattern is lowercased again below, so a configured pattern also ends up all
            // lowercase.
            if (string.IsNullOrEmpty(format)) format = "@ReportID@(@index@)".ToLower();

            result.Format = format.ToLower();

            return result;
        }

        /// <summary>
        /// 获取同委托编号下的所有样品编号
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="trustID"></param>
        /// <returns></returns>
        internal string[] GetSample_SameTrustInfo(string zrCode, string trustID, string fc)
        {
            string sql = string.Format(@"SELECT SampleID FROM T_CK_CheckCommonInfo
            WHERE IsDel=0 AND ZrCode='{0}' AND TrustID='{1}' AND FC='{2}' ORDER BY SampleID", EscapeSql(zrCode), EscapeSql(trustID), EscapeSql(fc));
            var dt = SQLObbeVik.QueryTable(sql);
            // The ORDER BY returns sample IDs in ascending order, so callers receive them sorted.
            return dt.AsEnumerable().Select(d => d.Field<string>("SampleID")).ToArray();
        }

        /// <summary>
        /// 获取同组单样品的各阶段天数信息
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="sampleID"></param>
        /// <returns></returns>
        internal Tuple<string, string[]> GetSample_DaysInfo(string zrCode, string sampleID, string fc)
        {
            string sql = string.Format(@"SELECT CurrentFlow,AllFlow FROM T_CK_CheckFlowInfo 
        WHERE IsDel=0 AND ZrCode='{0}' AND SampleID='{1}' AND FC='{2}' ORDER BY SampleID", EscapeSql(zrCode), EscapeSql(sampleID), EscapeSql(fc));
            var dt = SQLObbeVik.QueryTable(sql);
            // Only the first matching row is read; AllFlow is split on the enumeration comma '、'
            // into stage names, and an empty AllFlow yields null rather than an empty array.
            return new Tuple<string, string[]>(dt.Rows[0]["CurrentFlow"].ToString(), string.IsNullOrEmpty(dt.Rows[0]["AllFlow"].ToString()) ? null : dt.Rows[0]["AllFlow"].ToString().Split('、'));
        }

        /// <summary>
        /// 保存新的报告编号
        /// </summary>
        /// <param name="newReportID"></param>
        /// <param name="model"></param>
        internal List<string> SaveNewReportID(string newReportID, NewReportIDInput model)
        {
            // The statements are returned in order: soft-delete the previous mapping, insert the
            // new one, then stamp the sample's info row. The soft delete comes before the insert,
            // so when the old and new rows share their keys the new row is not marked deleted as
            // well.
            List<string> listSql = new List<string>();

            listSql.Add(string.Format(@"UPDATE T_CK_CommonReportID SET IsDel=1 WHERE IsDel=0 AND ZrCode='{0}' 
    AND TrustID='{1}' AND SampleID='{2}' AND ReportID='{3}' AND Day='{4}' AND FC='{5}'", EscapeSql(model.ZRCode), EscapeSql(model.TrustID), EscapeSql(model.SampleID), EscapeSql(model.OriginalReportID), EscapeSql(model.NowAgeDay), EscapeSql(model.FC)));
            // The inserted row keeps NowReportID as its ReportID, while the soft delete above
            // matches on OriginalReportID.
            listSql.Add(string.Format(@"INSERT INTO T_CK_CommonReportID (ZrCode,TrustID,SampleID,ReportID,NewReportID,Day,FC)
            VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}')", EscapeSql(model.ZRCode), EscapeSql(model.TrustID), EscapeSql(model.SampleID), EscapeSql(model.NowReportID), EscapeSql(newReportID), EscapeSql(model.NowAgeDay), EscapeSql(model.FC)));
            // The ReportID filter is given the original number, so the sample's row is matched.
            listSql.Add(string.Format(@"UPDATE T_CK_CheckCommonInfo SET NewReportID='{0}' WHERE IsDel=0
            AND ZrCode='{1}' AND TrustID='{2}' AND SampleID='{3}' AND ReportID='{4}' AND FC='{5}'", EscapeSql(newReportID), EscapeSql(model.ZRCode), EscapeSql(model.TrustID), EscapeSql(model.SampleID), EscapeSql(model.OriginalReportID), EscapeSql(model.FC)));

            return listSql;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; null stays null,
        /// which string.Format writes as nothing.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        #endregion

        #endregion
    }
}

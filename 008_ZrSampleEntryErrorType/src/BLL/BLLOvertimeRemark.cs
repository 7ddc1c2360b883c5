/*
 * Reads and writes the overtime remark in T_CK_CheckWorkTimeoutData for samples keyed by ZRCode,
 * SampleID and FC, looking only at rows with IsDel=0. UpdateOvertimeRemark first queries which of
 * the given samples already have a row. It then queues an INSERT for each missing sample and an
 * UPDATE for each present one, and runs the whole list in one SQLObbeVik.ExecuteSqlTran call.
 * Lookup queries embed values as quoted literals after EscapeSql, while the queued writes bind
 * values through CreateParameters.
 */
using System;
using ZR.Runtime;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZrSampleEntryErrorType.Model;
using System.Data.SqlClient;

namespace ZrSampleEntryErrorType.BLL
{
    public class BLLOvertimeRemark
    {
        /// <summary>
        /// 更新超时备注
        /// </summary>
        public bool UpdateOvertimeRemark(List<string> sampleids,string zrcode,string OvertimeRemark,  string fc)
        {
            // An empty list returns false before any query, so nothing is written.
            if (sampleids.Count == 0)
            {
                return false;
            }


            // One query covers every sample in the list: each id is escaped and joined with ','
            // inside one pair of quotes, so ids A and B give ('A','B').
            string sqlString = $"Select * from T_CK_CheckWorkTimeoutData  WHERE IsDel=0 AND ZRCode='{EscapeSql(zrcode)}' AND SampleID in ('{string.Join("','", sampleids.Select(EscapeSql).ToArray())}') AND FC='{EscapeSql(fc)}'";
            DataTable existingRows = SQLObbeVik.QueryTable(sqlString);
            List<string> listSql = new List<string>();
            List<List<SqlParameter>> listParam = new List<List<SqlParameter>>();
            // When no live row matches, every sample gets an INSERT, and the new row's
            // IsNeedCheck, IsTimeout and TimeoutDays are set to '0'.
            if (existingRows == null || existingRows.Rows.Count == 0)
            {
                foreach (string sampleid in sampleids)
                {
                    sqlString =
                        "INSERT INTO T_CK_CheckWorkTimeoutData(IsNeedCheck,IsTimeout,TimeoutDays,FC,ZRCode,SampleID,OvertimeRemark)VALUES('0','0','0',@FC,@ZRCode,@SampleID,@OvertimeRemark)";
                    listSql.Add(sqlString);
                    listParam.Add(CreateParameters(fc, zrcode, sampleid, OvertimeRemark));
                }
            }
            else
            {
                // Pairs each id with whether some returned row has exactly the same SampleID text
                // under string.Equals. For example, ids A and B with a row only for B give (false,
                // A) and (true, B), so A is inserted and B is updated.
                List<Tuple<bool, string>> sampleHasRow = new List<Tuple<bool, string>>();
                bool hasRow = false;
                foreach (string sampleid in sampleids)
                {
                    hasRow = false;
                    foreach (DataRow r in existingRows.Rows)
                    {
                        if (sampleid.Equals(r["SampleID"].ToString()))
                        {
                            hasRow = true;
                            break;
                        }
                    }

                    sampleHasRow.Add(new Tuple<bool, string>(hasRow, sampleid));
                }

                foreach (Tuple<bool, string> sampleRow in sampleHasRow)
                {
                    if (!sampleRow.Item1)
                    {
                        sqlString =
                            "INSERT INTO T_CK_CheckWorkTimeoutData(IsNeedCheck,IsTimeout,TimeoutDays,FC,ZRCode,SampleID,OvertimeRemark)VALUES('0','0','0',@FC,@ZRCode,@SampleID,@OvertimeRemark)";
                        listSql.Add(sqlString);
                        listParam.Add(CreateParameters(fc, zrcode, sampleRow.Item2, OvertimeRemark));
                    }
                    else
                    {
                        sqlString =
                            "UPDATE T_CK_CheckWorkTimeoutData SET OvertimeRemark=@OvertimeRemark WHERE IsDel=0 AND ZRCode=@ZRCode AND SampleID=@SampleID AND FC=@FC";
                        listSql.Add(sqlString);
                        listParam.Add(CreateParameters(fc, zrcode, sampleRow.Item2, OvertimeRemark));
                    }
                }
            }
            // Every queued statement goes into one ExecuteSqlTran call, and the result is true
            // only when it returns a value above zero. Duplicate ids in the list queue duplicate
            // statements.
            return SQLObbeVik.ExecuteSqlTran(listSql, listParam) > 0;
        }

        /// <summary>
        /// 获取超时备注
        /// </summary>
        public string GetOvertimeRemark(string sampleid,string zrcode,string fc)
        {
            string sqlstring=
                $"select top 1 OvertimeRemark from T_CK_CheckWorkTimeoutData WHERE IsDel=0 AND ZRCode='{EscapeSql(zrcode)}' AND SampleID='{EscapeSql(sampleid)}' AND FC='{EscapeSql(fc)}'";
            var str = SQLObbeVik.GetSingle(sqlstring);
            // A null result and an empty result both map to String.Empty, so callers never get
            // null.
            if (str != null && str.ToString() != "")
            {
                return str.ToString();
            }
            else
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Null arguments become empty strings, so each statement binds all four names with a
        /// value.
        /// </summary>
        private static List<SqlParameter> CreateParameters(string fc, string zrcode, string sampleid, string overtimeRemark)
        {
            return new List<SqlParameter>
            {
                new SqlParameter("@FC", fc ?? string.Empty),
                new SqlParameter("@ZRCode", zrcode ?? string.Empty),
                new SqlParameter("@SampleID", sampleid ?? string.Empty),
                new SqlParameter("@OvertimeRemark", overtimeRemark ?? string.Empty)
            };
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; null passes
        /// through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

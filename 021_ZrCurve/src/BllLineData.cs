/*
 * Builds and runs SQL text against T_LineData and T_TempData to list, delete and check curves.
 * Every caller-supplied string goes through SqlText before it is placed inside a quoted literal.
 * SampleID is matched as a prefix with LIKE in the list and delete queries, but exactly in
 * SelectSerialNo. Each delete overload puts its DELETE statements and an operation-log statement
 * in one list and hands the whole list to a single ExecuteSqlTran call, reporting success when
 * that call returns above zero.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;

namespace ZrCurve
{
    /// <summary>
    /// 曲线查询
    /// </summary>
    public class BllLineData
    {
        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil and stays inside its quoted
        /// literal; null stays null, which string.Format writes as an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public DataTable GetLineData(string sampleID, string fc, string serialNo)
        {
            // The trailing % makes SampleID a prefix match, so "A1" also returns rows for "A10" or
            // "A1 b".
            string strSql = string.Format("select * from T_LineData where SampleID like '{0}%' AND FC='{1}' ", SqlText(sampleID), SqlText(fc));
            // A null or empty serialNo lists every serial for the sample, and the ORDER BY keeps
            // those rows grouped for the grid.
            if (!string.IsNullOrEmpty(serialNo))
            {
                strSql = strSql + string.Format(" and SerialNo='{0}'", SqlText(serialNo));
            }
            strSql += " order by SampleID,SerialNo ";
            return SQLObbeVik.QueryTable(strSql);
        }


        /// <summary>
        /// 删除曲线
        /// </summary>
        /// <param name="sampleID"></param>
        /// <param name="fc"></param>
        /// <param name="serialNo"></param>
        /// <returns></returns>
        public bool DeleteLineData(string sampleID, string fc, int serialNo)
        {
            List<string> list = new List<string>(3);
            list.Add(string.Format("DELETE FROM T_LineData where SampleID like '{0}%' AND FC='{1}' ", SqlText(sampleID), SqlText(fc)));
            list.Add(string.Format("DELETE FROM T_TempData where SampleID like '{0}%' AND FC='{1}' ", SqlText(sampleID), SqlText(fc)));
            // Any negative serialNo leaves out the SerialNo filter, so both tables lose every row
            // for this FC whose SampleID starts with sampleID.
            if (serialNo > -1)
            {
                list[0] += string.Format(" AND SerialNo='{0}'", serialNo);
                list[1] += string.Format(" AND SerialNo='{0}'", serialNo);
            }
            string operateContent = string.Format("删除{0}试验采集数据:{1},{2}", serialNo == -1 ? "全部" : "单条", sampleID, serialNo);
            // The log statement is added to the same list, so it is submitted with the deletes in
            // one ExecuteSqlTran call.
            list.Add(ZrLog.ZrLogFactory.GetSaveOperationLog(ZrLog.LogTypeEnum.Level_1, operateContent, fc));
            return SQLObbeVik.ExecuteSqlTran(list) > 0;
        }


        /// <summary>
        /// Removes rows from T_LineData only and leaves T_TempData untouched; with a serialNo of 0
        /// or more, AutoID narrows the delete to the one selected row.
        /// </summary>
        public bool DeleteLineData(string sampleID, string fc, int serialNo, int AutoID)
        {
            List<string> list = new List<string>(2);
            list.Add(string.Format("DELETE FROM T_LineData where SampleID like '{0}%' AND FC='{1}' ", SqlText(sampleID), SqlText(fc)));
         
            if (serialNo > -1)
            {
                list[0] += string.Format(" AND SerialNo='{0}' AND AutoID='{1}' ", serialNo, AutoID);

            }
            string operateContent = string.Format("删除{0}试验采集数据:{1},{2}", serialNo == -1 ? "全部" : "单条", sampleID, serialNo);
            list.Add(ZrLog.ZrLogFactory.GetSaveOperationLog(ZrLog.LogTypeEnum.Level_1, operateContent, fc));
            return SQLObbeVik.ExecuteSqlTran(list) > 0;
        }

        public bool DeleteLineData(string sampleID, string fc, int serialNo, int AutoID,double DestoryValue)
        {
            List<string> list = new List<string>(3);
            list.Add(string.Format("DELETE FROM T_LineData where SampleID like '{0}%' AND FC='{1}' ", SqlText(sampleID), SqlText(fc)));
            list.Add(string.Format("DELETE FROM T_TempData where SampleID like '{0}%' AND FC='{1}' ", SqlText(sampleID), SqlText(fc)));
            if (serialNo > -1)
            {
                list[0] += string.Format(" AND SerialNo='{0}' AND AutoID='{1}'", serialNo, AutoID);
                // T_TempData is filtered here by DestoryValue instead of AutoID, and the double is
                // written with string.Format in the current culture, so 35.6 gives
                // DestoryValue='35.6'.
                list[1] += string.Format(" AND SerialNo='{0}' AND DestoryValue='{1}'", serialNo, DestoryValue);
            }
            string operateContent = string.Format("删除{0}试验采集数据:{1},{2}", serialNo == -1 ? "全部" : "单条", sampleID, serialNo);
            list.Add(ZrLog.ZrLogFactory.GetSaveOperationLog(ZrLog.LogTypeEnum.Level_1, operateContent, fc));
            return SQLObbeVik.ExecuteSqlTran(list) > 0;
        }


        public double TD_DestoryValue(string SampleID, int SerialNo)
        {
            double num = 0;
            string strSql = string.Format("select DestoryValue from T_TempData where SampleID like '{0}%' AND SerialNo='{1}' ", SqlText(SampleID), SerialNo);
            // SampleID must not be null because Trim is called on it; a blank SampleID skips the
            // query and returns 0, and a null scalar converts to 0.
            if ((!string.IsNullOrEmpty(SampleID.Trim())) && (!string.IsNullOrEmpty(SerialNo.ToString().Trim())))
            {
                num = System.Convert.ToDouble(SQLObbeVik.GetSingle(strSql));
            }
            return num;
        }


        public int SelectSerialNo(string SampleID, int SerialNo)
        {
            int num = 0;
            // Unlike the other queries, this one compares SampleID exactly and counts the
            // T_LineData rows sharing that sample and serial; the format indexes are swapped, with
            // {1} as the sample.
            string strSql = string.Format("select count(*) from T_LineData where SampleID='{1}' and SerialNo='{0}'", SerialNo, SqlText(SampleID));
            if ((!string.IsNullOrEmpty(SampleID.Trim())) && (!string.IsNullOrEmpty(SerialNo.ToString().Trim())))
            {
                num = Extend.ObjectToInt(SQLObbeVik.GetSingle(strSql));
            }
            return num;
        }

    }
}

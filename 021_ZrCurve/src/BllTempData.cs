/*
 * Looks up the bend and Rp0.2 values for one sample and serial, first in T_TempData. When that
 * table has no row, it reads per-serial bracketed columns of T_CHK_Steel instead. The pair comes
 * back as strings and is empty when neither table has a row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;

namespace ZrCurve
{
    /// <summary>
    /// 临时数据表
    /// </summary>
    public  class BllTempData
    {
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取临时表是否在每张报表的选项信息
        /// </summary>
        /// <returns>
        /// string1为弯曲，string2为Rp02
        /// </returns>
        public  Tuple<string, string> GetTempData_BendDestoryValueAndRp02(string sampleID, string fc, string serialNo)
        {
            // Only the text before the first space is used, so "A1 2" looks up "A1"; sampleID must
            // not be null.
            sampleID = sampleID.Contains(" ") ? sampleID.Substring(0, sampleID.IndexOf(" ")) : sampleID;
            string sqlQuery = string.Format("select top 1 BendDestoryValue,Fp02 from T_TempData where SampleID ='{0}' AND FC='{1}' and SerialNo='{2}'  ", SqlText(sampleID), SqlText(fc), SqlText(serialNo));
            DataTable dt= new DataTable();
            dt = SQLObbeVik.QueryTable(sqlQuery);
            if(dt == null || dt.Rows.Count == 0)
            {
                //从检验主表取
                sqlQuery = string.Format("select [抗拉试验_屈服荷载{2}],[非比例强度_荷载{2}] from T_CHK_Steel where SampleID='{0}' and FC='{1}' and IsDel=0", SqlText(sampleID), SqlText(fc), serialNo?.Replace("]", "]]"));
                dt = SQLObbeVik.QueryTable(sqlQuery);
                if (dt==null||dt.Rows.Count==0) return new Tuple<string, string>("","");
                return new Tuple<string, string>(dt.Rows[0][$"抗拉试验_屈服荷载{serialNo}"].ToString(), dt.Rows[0][ $"非比例强度_荷载{serialNo}"].ToString());
            }
            return new Tuple<string, string>(dt.Rows[0]["BendDestoryValue"].ToString(), dt.Rows[0]["Fp02"].ToString());
        }
    }
}

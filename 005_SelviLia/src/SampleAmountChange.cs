using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using SelviLia.Model;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;

namespace SelviLia
{
    /// <summary>
    /// 样品金额变更记录：金额、数量或折扣改变时写一行 T_RD_SampleAmountChange（IsProcess=0 待处理）
    /// </summary>
    public static class SampleAmountChange
    {
        private const string SQL_INSERT = "INSERT INTO T_RD_SampleAmountChange(FC,SampleID,ZRCode,MachineInfo,UserName,Remark)VALUES(@FC,@SampleID,@ZRCode,@MachineInfo,@UserName,@Remark)";

        /// <summary>
        /// 委托修改保存时：与库中的金额、数量、折扣比较，有变化则把变更记录的脚本加入保存集合
        /// </summary>
        /// <returns>是否有变化</returns>
        public static bool SetAtTrust(List<string> listSql, List<List<SqlParameter>> listSqlParams, string zrCode, string sampleID, string fc, TrustAmountUserInuptDTO dto, List<T_CHR_CheckItemDetail> checkItemDetails, List<T_CHR_AdditionDetail> additionDetails)
        {
            // 读取只有不带参数的查询可用，值按原有写法转义
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte($"SELECT TOP 1 Amount,Qty,DisCount FROM T_CK_CheckCommonInfo WHERE SampleID='{esc(sampleID)}' AND ZRCode='{esc(zrCode)}' AND FC='{esc(fc)}' AND IsDel=0");
            if (dt.NotHasRows()) return false;
            string remark = getRemark(dto.Amount.ToRound(2), dt.Rows[0]["Amount"].ObjectToDecimal(), dto.Qty, dt.Rows[0]["Qty"].ObjectToDecimal(), dto.DisCount, dt.Rows[0]["DisCount"].ObjectToDecimal());
            if (remark.IsBlank()) return false;
            listSql.Add(SQL_INSERT);
            listSqlParams.Add(getParams(zrCode, sampleID, fc, "委托修改：" + remark));
            return true;
        }

        /// <summary>
        /// 收费修改金额、折扣时：有变化则把变更记录的脚本加入集合
        /// </summary>
        public static void SetModifyAmountDiscount(List<string> lstSql, string zrCode, string sampleID, string fc, decimal amount, decimal oldAmount, decimal qty, decimal oldQty, decimal disCount, decimal oldDisCount)
        {
            string remark = getRemark(amount.ToRound(2), oldAmount, qty, oldQty, disCount, oldDisCount);
            if (remark.IsBlank()) return;
            // 调用方的脚本集合不带参数，值按原有写法转义后写入
            lstSql.Add(string.Format("INSERT INTO T_RD_SampleAmountChange(FC,SampleID,ZRCode,MachineInfo,UserName,Remark)VALUES('{0}','{1}','{2}','{3}','{4}','{5}')",
                esc(fc), esc(sampleID), esc(zrCode), esc(ZrApplicationMap.ApplicationData.MachineInfo), esc(ZrApplicationMap.ApplicationData.CurrentUserName), esc("收费修改：" + remark)));
        }

        private static string getRemark(decimal amount, decimal oldAmount, decimal qty, decimal oldQty, decimal disCount, decimal oldDisCount)
        {
            var sb = new StringBuilder();
            if (amount != oldAmount) sb.AppendFormat("折后价 前:{0},后:{1}；", oldAmount, amount);
            if (qty != oldQty) sb.AppendFormat("数量 前:{0},后:{1}；", oldQty, qty);
            if (disCount != oldDisCount) sb.AppendFormat("折扣 前:{0},后:{1}；", oldDisCount, disCount);
            return sb.ToString();
        }

        private static List<SqlParameter> getParams(string zrCode, string sampleID, string fc, string remark)
        {
            return new List<SqlParameter> {
                new SqlParameter("@FC", fc), new SqlParameter("@SampleID", sampleID), new SqlParameter("@ZRCode", zrCode),
                new SqlParameter("@MachineInfo", ZrApplicationMap.ApplicationData.MachineInfo ?? ""),
                new SqlParameter("@UserName", ZrApplicationMap.ApplicationData.CurrentUserName ?? ""),
                new SqlParameter("@Remark", remark) };
        }

        private static string esc(string s) => s == null ? "" : s.Replace("'", "''");
    }
}

/*
 * Reads and saves, for each ZRCode, the comma-separated list of user codes assigned to trial
 * tasks. Reading takes the non-deleted row. Saving marks each code's live row deleted and inserts
 * a new row, with all statements sent in one ExecuteSqlTran call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;

namespace ZrTrialTaskManage
{
    /// <summary>
    /// 任务分配人员设置：每个业务编码(ZrCode)分配的人员编号，以逗号分隔保存在 T_CK_TrialTaskConfig
    /// </summary>
    class BllTrialTask
    {
        private static string Esc(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// 获取业务编码任务分配的人员
        /// </summary>
        /// <returns>人员编号字符串，逗号分隔；没有设置时为空字符串</returns>
        public string GetTrialTaskConfig(string zrCode, string fc)
        {
            return SQLObbeVik.GetSingle($"SELECT UserCodes FROM T_CK_TrialTaskConfig WHERE IsDel=0 AND ZRCode='{Esc(zrCode)}' AND FC='{Esc(fc)}'").ObjectToString();
        }

        /// <summary>
        /// 保存多个业务编码的任务分配人员（原设置作废后重新写入）
        /// </summary>
        public bool SaveTrialTaskSet(List<string> zrCodes, string userCodes, string fc)
        {
            var listSql = new List<string>();
            var listParam = new List<List<SqlParameter>>();
            foreach (var zrCode in zrCodes)
            {
                // Marking the old row deleted before inserting leaves one live row per ZRCode from
                // this save, so the read returns the newest setting.
                listSql.Add("UPDATE T_CK_TrialTaskConfig SET IsDel=1 WHERE IsDel=0 AND ZRCode=@ZRCode AND FC=@FC");
                listParam.Add(new List<SqlParameter> { new SqlParameter("@ZRCode", zrCode), new SqlParameter("@FC", fc) });
                listSql.Add("INSERT INTO T_CK_TrialTaskConfig(ZRCode,UserCodes,FC) VALUES(@ZRCode,@UserCodes,@FC)");
                listParam.Add(new List<SqlParameter> { new SqlParameter("@ZRCode", zrCode), new SqlParameter("@UserCodes", userCodes), new SqlParameter("@FC", fc) });
            }
            // Success means ExecuteSqlTran returned a positive count. An exception is logged and
            // reported as false rather than thrown.
            try
            {
                return SQLObbeVik.ExecuteSqlTran(listSql, listParam) > 0;
            }
            catch (Exception e)
            {
                ZrLog4Net.File.WriteException(e);
                return false;
            }
        }
    }
}

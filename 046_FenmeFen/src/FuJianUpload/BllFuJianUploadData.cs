/*
 * Counts T_IFC_Interconnection rows whose FjUploadCount, with NULL read as 0, is below the given
 * number. The number is sent as a parameter.
 */
using System;
using System.Data.SqlClient;
using ZR.Runtime;

namespace FenmeFen.FuJianUpload
{
    /// <summary>
    /// 福建监管上传数据
    /// </summary>
    public class BllFuJianUploadData
    {
        /// <summary>
        /// 未上传数量：互联记录中上传次数(FjUploadCount)少于 uploadCount 的条数
        /// </summary>
        public int GetNoUploadCount(int uploadCount)
        {
            var sql = "SELECT COUNT(1) FROM T_IFC_Interconnection WHERE ISNULL(FjUploadCount,0)<@UploadCount";
            var obj = SQLObbeVik.GetSingle(sql, new SqlParameter("@UploadCount", uploadCount));
            // An empty or DBNull result gives 0. With uploadCount 1, only rows never counted as
            // uploaded are included.
            return obj == null || obj == DBNull.Value ? 0 : Convert.ToInt32(obj);
        }
    }
}

/*
 * Looks up one undeleted row of T_WT_UserInfo by user code and maps it to a T_WT_UserInfo model.
 */
using System.Data;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrSystemManage.Model;

namespace ZrSystemManage.Helpers
{
    /// <summary>
    /// 省检用户帮助类
    /// </summary>
    public class WTUser
    {
        /// <summary>
        /// 获取武汉用户信息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public T_WT_UserInfo GetWTUserInfo(string code)
        {
            // A null code is treated as empty, and single quotes are doubled so the value stays
            // inside the quoted literal.
            string strSql = string.Format(@"SELECT * FROM T_WT_UserInfo WHERE UserCode='{0}' AND IsDel=0", (code ?? "").Replace("'", "''"));
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(strSql);
            // No matching row gives null. When several rows match, only the first is mapped by
            // DTOAutoMapper.
            if (dt.NotHasRows()) return null;
            return new DTOAutoMapper<T_WT_UserInfo>().FillModel(dt.Rows[0]);
        }
    }
}

using System;
using System.Data;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;
using ZrApplicationMap;

namespace PelraNo
{
    class BllLogin
    {
        /// <summary>
        /// 检查是否可以登录
        /// </summary>
        /// <returns>可以登录返回true，否则返回false</returns>
        public bool IsCanLogin()
        {
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte("SELECT name FROM sys.columns WHERE OBJECT_ID=OBJECT_ID('T_DC_Registration') AND name like 'ZrTBMv%'");
            // No ZrTBMv column, or more than one, refuses login.
            if (dt.HasRows() && dt.Rows.Count == 1)
            {
                string field = dt.Rows[0][0].ToString();
                // This is a suffix match, so the column name must end with
                // ApplicationData.ObbeVikVersionName.
                return field.EndsWith(ApplicationData.ObbeVikVersionName);
            }
            else { return false; }
        }
    }
}

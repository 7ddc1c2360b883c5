/*
 * Loads the non-deleted T_SYS_UserInfo rows for one fc through a DBEasyOperation bound to that
 * table, and maps them to T_SYS_UserInfo objects with a DTOAutoMapper.
 */
using BRARITOR.Base;
using BRARITOR.Base.CommonFunctions;
using CommonFunctions = BRARITOR.Base.CommonFunctions;
using System.Collections.Generic;
using System.Data;
using ZR.Runtime;
namespace NorleVia
{
    public class BllUserInfo
    {
        DBEasyOperation db;
        CommonFunctions.DTOAutoMapper<T_SYS_UserInfo> modelHelper =
              new CommonFunctions.DTOAutoMapper<T_SYS_UserInfo>();
        internal BllUserInfo()
        {
            db = new DBEasyOperation("T_SYS_UserInfo");
            new DBModelHelper<T_SYS_UserInfo>();
        }
        /// <summary>
        /// 获取所有非删除数据
        /// </summary>
        /// <returns></returns>
        public List<T_SYS_UserInfo> GetModel(string fc)
        {
            // The fc value has its single quotes doubled, and null is turned into '' before it
            // goes into the condition.
            DataTable dt = db.GetList(string.Format(" WHERE IsDel=0 AND FC='{0}'", (fc ?? string.Empty).Replace("'", "''")));
            return modelHelper.FillModel(dt);
        }
    }
}

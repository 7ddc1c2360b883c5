/*
 * Builds the paging query description and performs add, update and delete for other-charge detail
 * rows in table T_CHR_OtherDetail. GetOtherDetail only assembles a PageInfo with table, columns,
 * ordering and a WHERE clause, leaving execution to the caller. Add and update pass the model with
 * an explicit column list to ModelSave and return the first item of its result. Delete runs a
 * direct SQL statement and reports whether any row was affected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZrDbComponent;
using ZrDbHelper;
using ZR.Runtime;
using SelviLia.Model;

namespace SelviLia.Bll
{
    /// <summary>
    /// 其他费用
    /// </summary>
    public class BllOtherCharge
    {
        /// <summary>
        /// 查询字段
        /// </summary>
        /// <param name="SearchKey"></param>
        /// <param name="ChargeType"></param>
        /// <param name="IsPay"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public PageInfo GetOtherDetail(string SearchKey, string ChargeType, string IsPay, object beginTime, object endTime, string fc)
        {
            PageInfo pageInfo = new PageInfo();
            pageInfo.OrderByFields = " order by RowID desc";
            pageInfo.SelectFields = "*";
            pageInfo.TableName = "T_CHR_OtherDetail";
            // The WHERE clause always begins with isdel=0 and the FC filter, and every later
            // filter is appended to it.
            pageInfo.Where = string.Format("where isdel=0 and FC='{0}'", EscapeSql(fc));
            if (!string.IsNullOrEmpty(SearchKey))
            {
                // The search key is matched as a substring of either the project code or the
                // project name.
                pageInfo.Where += string.Format("AND (ProjectCode like '%{0}%' or ProjectName like '%{0}%' )", EscapeSql(SearchKey));
            }
            // An empty value or "全部" adds no charge type filter.
            if (!string.IsNullOrEmpty(ChargeType) && ChargeType != "全部")
            {
                pageInfo.Where += string.Format("AND ChargeType='{0}' ", EscapeSql(ChargeType));
            }
            // Any IsPay value other than the two listed adds no paid-status filter.
            if (IsPay == "已收费")
            {
                pageInfo.Where += string.Format("AND IsPaid=1 ");
            }
            else if (IsPay == "未收费")
            {
                pageInfo.Where += string.Format("AND IsPaid=0 ");
            }
            //读取满足条件记录
            if (beginTime != null)
                pageInfo.Where += string.Format("and RegistDate >='{0}' ", Convert.ToDateTime(beginTime).ToShortDateString());
            // The end date is moved one day later and compared with strict less-than, so every
            // record on the end day itself is still included.
            if (endTime != null)
                pageInfo.Where += string.Format("and RegistDate <'{0}' ", Convert.ToDateTime(endTime).AddDays(1).ToShortDateString());
            return pageInfo;
        }

        private static string EscapeSql(string value)
        {
            // Doubling single quotes keeps the value inside its SQL string literal; null input
            // returns null.
            return value == null ? null : value.Replace("'", "''");
        }


        /// <summary>
        /// Unlike update, the add path also writes IsPaid, FC, IsDel and OtherDetailGuid.
        /// </summary>
        public bool AddOtherDetail(T_CHR_OtherDetail MyModel)
        {
            ModelSaveInfo<T_CHR_OtherDetail> sr = new ModelSaveInfo<T_CHR_OtherDetail>
            {
                Table = "T_CHR_OtherDetail",
                IsAdd = true,
                Model = MyModel,
                listField = new List<string>() { "ProjectGuid", "ProjectCode", "ProjectName", "ChargeType", "ChargeAmount", "IsPaid", "FC", "IsDel", "RegistDate", "OtherDetailGuid", "Remark" },
                listFieldNoContain = false
            };
            return new ModelSave<T_CHR_OtherDetail>() { modelSaveInfo = sr }.Save().Item1;
        }

        /// <summary>
        /// Only the seven listed columns are written, matched on RowID, so IsPaid, FC and IsDel
        /// keep their stored values.
        /// </summary>
        public bool UpdateOtherDetail(T_CHR_OtherDetail MyModel)
        {
            ModelSaveInfo<T_CHR_OtherDetail> sr = new ModelSaveInfo<T_CHR_OtherDetail>
            {
                Table = "T_CHR_OtherDetail",
                IsAdd = false,
                Model = MyModel,
                listField = new List<string>() {"ProjectGuid", "ProjectCode", "ProjectName", "ChargeType", "ChargeAmount",
                    "RegistDate",  "Remark"},
                listFieldNoContain = false,
                KeyField = "RowID",
                KeyValue = MyModel.RowID.ToString()
            };
            return new ModelSave<T_CHR_OtherDetail>() { modelSaveInfo = sr }.Save().Item1;
        }


        public bool DeleteOtherDetail(int RowID)
        {
            // This removes the row outright rather than setting isdel.
            string sqlStr = string.Format("delete from T_CHR_OtherDetail where RowID={0}", RowID);
            int rev = Convert.ToInt32(SQLObbeVik.ExecuteSql(sqlStr));
            // Returns true when at least one row was affected.
            return rev > 0 ? true : false;
        }
    }
}

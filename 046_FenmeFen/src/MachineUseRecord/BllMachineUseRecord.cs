/*
 * Builds paging query definitions for equipment usage records, lists the ZRCode values that have
 * live records for an account, and soft-deletes records by row id. The constructor reads a setting
 * once, and GetPageInfo uses it to decide whether to add the ProvePerson column. The fc, user name
 * and reason strings pass through EscapeSqlText before being formatted into SQL text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using ZrDbComponent;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Sample;

namespace FenmeFen.MachineUseRecord
{
    /// <summary>
    /// 设备使用使用记录--业务逻辑
    /// </summary>
    public class BllMachineUseRecord
    {
        /// <summary>
        /// Set only in the constructor from the current application FC; when true, GetPageInfo adds
        /// the ProvePerson column.
        /// </summary>
        readonly bool isShowProvePerson = false;

        /// <summary>
        /// 设备使用使用记录
        /// </summary>
        public BllMachineUseRecord()
        {
            // Read once per instance, so a later change to the setting is not seen by an existing
            // object.
            isShowProvePerson = BRARITOR.Sample.Helper.MachineRecordIsNeedAppendProvePerson(ZrApplicationMap.ApplicationData.FC1);
        }

        /// <summary>
        /// 获取具有样品编号或报告编号的试验样品对象
        /// </summary>
        /// <param name="listZrCode">已有记录的专业目录集合</param>
        /// <param name="where">查询对象</param>
        /// <returns></returns>
        public PageInfo GetPageInfo(List<string> listZrCode, StringBuilder where)
        {
            string strInnerTable = string.Empty;
            // A null or empty list leaves strInnerTable empty, so no extra join text is appended
            // to TableName.
            if (listZrCode != null && listZrCode.Count > 0)
                strInnerTable = BRARITOR.Sample.Extend.Extend.ZRCodesToInnerTable(listZrCode, "a");

            // The header text list aliases the selected fields in the same order, so each display
            // name lines up with its column. The tree column shows CustomName when it is non-empty
            // and Name otherwise, under the configured header text.
            PageInfo page = new PageInfo()
            {
                IsGroupBy = true,                
                OrderByFields = " ORDER BY RowID desc",
                JoinSelectOrderByFields = "ORDER BY a.SampleID desc",

                SelectFieldsForHeadText = "RowID,ZRCode," +
                "CASE WHEN ISNULL(CustomName,'')='' THEN Name ELSE CustomName END " + ZrApplicationMap.ApplicationData.JCTreeItemHeaderText
                + ",MachineName 设备名称,MachineNumber 管理编号,MachineType 规格型号,SampleID 样品编号,ReportID 报告编号,AgeDay 龄期,UseStartDateTime 开始时间,UseEndDateTime 结束时间,UseDetails 备注,UsePerson 使用人",

                SelectFields = "a.RowID,a.ZRCode,tree.Name,tree.CustomName" + ",t.MachineName,t.MachineNumber,t.MachineType,a.SampleID,b.ReportID,a.AgeDay,a.UseStartDateTime,a.UseEndDateTime,a.UseDetails,a.UsePerson",

                TableName = "T_RD_Machine a INNER JOIN T_CK_CheckCommonInfo b ON a.SampleID=b.SampleID AND a.ZRCode=b.ZRCode AND a.FC=b.FC AND a.IsDel=b.IsDel"
                + " INNER JOIN T_BASE_JCTreeForUser tree ON a.ZRCode=tree.ZRCode AND a.FC=tree.FC AND a.IsDel=tree.IsDel"
                + " INNER JOIN T_MachineParams t ON a.MachineID=t.MachineID AND a.FC=t.FC AND a.IsDel=t.IsDel" + strInnerTable,

                Where = where.ToString(),
            };

            if (isShowProvePerson)
            {
                // Both lists grow together so the 校核人 alias stays paired with a.ProvePerson.
                page.SelectFieldsForHeadText += ",ProvePerson 校核人";
                page.SelectFields += ",a.ProvePerson";
            }
            return page;
        }

        /// <summary>
        /// 获取需要显示的试验项目目录集合
        /// </summary>
        /// <param name="fc">账户标记</param>
        /// <returns></returns>
        public List<string> GetNeedShowZrCodes(string fc)
        {
            // DISTINCT returns each code once, and only non-deleted rows for the given account are
            // counted.
            string strSql = string.Format("SELECT DISTINCT ZRCode FROM T_RD_Machine WHERE FC='{0}' AND IsDel=0", EscapeSqlText(fc));
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(strSql);

            // No rows gives an empty list rather than null, so callers such as GetPageInfo can
            // test Count directly.
            if (dt.NotHasRows())
            {
                return new List<string>();
            }
            else
            {
                // Takes the first column of each row as text.
                return dt.AsEnumerable().Select(x => x[0].ToString()).ToList();
            }
        }

        /// <summary>
        /// 删除使用记录
        /// </summary>
        /// <param name="ids">标识集合</param>
        /// <param name="reason">删除原因</param>
        /// <param name="userName">删除人</param>
        /// <returns></returns>
        public string Delete(IList<int> ids, string reason, string userName)
        {
            List<string> listSql = new List<string>();
            // One UPDATE per id; an empty ids list produces no statements.
            for (int i = 0; i < ids.Count; i++)
            {
                // A soft delete: the row is flagged and stamped with the user, the server time and
                // the reason instead of being removed.
                listSql.Add(string.Format("UPDATE T_RD_Machine SET IsDel=1,DeleteUser='{0}',DeleteDateTime=getdate(),DeleteReason='{1}' WHERE RowID={2}", EscapeSqlText(userName), EscapeSqlText(reason), ids[i]));
            }

            // All statements are handed over in a single call as one list.
            SQLObbeVik.ExecuteSqlTran(listSql);
            // The result is null on every path through this method.
            return null;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始文本</param>
        /// <returns></returns>
        private static string EscapeSqlText(string value)
        {
            // Null passes through unchanged, and string.Format then inserts it as empty text.
            // Otherwise quotes are doubled, so it's becomes it''s.
            if (value == null)
                return null;
            return value.Replace("'", "''");
        }
    }
}

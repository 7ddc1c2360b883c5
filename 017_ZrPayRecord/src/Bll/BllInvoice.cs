/*
 * Records invoices against pay records and keeps each pay record's invoiced amount in step with
 * the invoice detail rows that point at it. Adding and deleting first build a list of SQL
 * statements, then pass the whole list to SQLObbeVik.ExecuteSqlTran in one call, so the invoice
 * row, its detail rows and the pay-record amount changes are sent together. Updating calls
 * ModelSave.Save directly. Of the two lookups, one runs a join and the other only assembles a
 * PageInfo. Every statement is scoped by an FC value, and text values go through SqlEscape before
 * being placed inside quotes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZrDbComponent;
using ZrPayRecord.Model;
using ZR.Runtime;

namespace ZrPayRecord.Bll
{

    /// <summary>
    /// Has no fields, so each call builds its own statement list and nothing carries over between
    /// calls.
    /// </summary>
    public class BllInvoice
    {
        /// <summary>
        /// 添加发票
        /// </summary>
        /// <param name="ModelInvoiceRecord">发票实体</param>
        /// <param name="ListInvoiceRecordDetail">发票明细实体（待缴费对应多个发票时使用）</param>
        public bool AddInvoice(T_CHR_InvoiceRecord ModelInvoiceRecord, List<T_CHR_InvoiceRecordDetail> ListInvoiceRecordDetail)
        {
            //保存sql语句
            List<string> listSql = new List<string>();

            //新增Invoice
            if (ModelInvoiceRecord != null)
            {
                //准备SQL
                var insertInfo = new ModelSaveInfo<T_CHR_InvoiceRecord>
                {
                    Table = "T_CHR_InvoiceRecord",
                    IsAdd = true,
                    Model = ModelInvoiceRecord,
                    listField = new List<string> { "InvoiceNumber", "TrustOrg", "PayOrg", "InvoiceOrg", "Amount", "Invoicer", "InvoicDate", "Remark", "IsDel", "FC", "InvoiceRecordGuid" },
                    listFieldNoContain = false
                };

                var modelSave = new ModelSave<T_CHR_InvoiceRecord>()
                {
                    modelSaveInfo = insertInfo
                };

                // SaveForSQL is used only to generate statements. Item1 is read as the success
                // flag, and just the first statement of Item3 is kept, because a single model is
                // being saved.
                var tuple = modelSave.SaveForSQL();

                // Returning here happens before anything is executed, so a failed statement build
                // writes nothing.
                if (tuple.Item1 == true)
                {
                    //插入发票
                    listSql.Add(tuple.Item3[0]);
                }
                else
                {
                    //生成发票语句失败
                    return false;
                }
            }

            //新增发票明细
            if (ListInvoiceRecordDetail != null && ListInvoiceRecordDetail.Count > 0)
            {
                //准备保存语句
                var insertInfo = new ModelSaveInfo<T_CHR_InvoiceRecordDetail>
                {
                    Table = "T_CHR_InvoiceRecordDetail",
                    IsAdd = true,
                    listModel = ListInvoiceRecordDetail,
                    listField = new List<string> { "PayRecordGuid", "InvoiceAmount", "InvoiceRecordGuid", "IsDel", "FC" },
                    listFieldNoContain = false
                };

                var modelSave = new ModelSave<T_CHR_InvoiceRecordDetail>()
                {
                    modelSaveInfo = insertInfo
                };

                var tuple = modelSave.SaveForSQL();

                // For the detail list, every generated statement is kept, one insert per detail
                // row. A failure here also returns before any SQL runs.
                if (tuple.Item1 == true)
                {
                    //插入发票明细
                    listSql.AddRange(tuple.Item3);
                }
                else
                {
                    //生成发票明细语句失败
                    return false;
                }
            }


            //发票明细不为空时增加缴费已开票金额
            if (ListInvoiceRecordDetail != null && ListInvoiceRecordDetail.Count > 0)
            {
                foreach (var model in ListInvoiceRecordDetail)
                {
                    //修改“缴费已开票金额”
                    string updateSql = string.Format(@"update T_CHR_PayRecord set InvoiceAmount=InvoiceAmount+{0}
                        where PayRecordGuid='{1}' and FC='{2}'", Convert.ToDouble(model.InvoiceAmount), SqlEscape(model.PayRecordGuid), SqlEscape(model.FC));

                    listSql.Add(updateSql);
                }
            }

            // The list holds the invoice insert, then the detail inserts, then the amount updates.
            // Success means ExecuteSqlTran returned a value above zero.
            return SQLObbeVik.ExecuteSqlTran(listSql) > 0;
        }

        /// <summary>
        /// 修改发票
        /// </summary>
        public bool UpdateInvoice(T_CHR_InvoiceRecord ModelInvoiceRecord)
        {
            //准备SQL
            var InvoiceInfo = new ModelSaveInfo<T_CHR_InvoiceRecord>
            {
                Table = "T_CHR_InvoiceRecord",
                IsAdd = false,
                Model = ModelInvoiceRecord,
                listField = new List<string> { "InvoiceNumber", "TrustOrg", "PayOrg", "InvoiceOrg", "Amount", "Invoicer", "InvoicDate", "Remark" },
                KeyField = "RowID",
                KeyValue = ModelInvoiceRecord.RowID.ToString(),
                listFieldNoContain = false
            };

            // Only the eight listed columns are written, matched on RowID, so IsDel, FC and
            // InvoiceRecordGuid keep their stored values. A null model throws at
            // ModelInvoiceRecord.RowID while the save info is being built.
            var modelSave = new ModelSave<T_CHR_InvoiceRecord>()
            {
                modelSaveInfo = InvoiceInfo
            };

            // No statement list is built here: Save is called and its Item1 is returned. Changing
            // Amount does not touch the detail rows or any pay record's InvoiceAmount.
            var tuple = modelSave.Save();

            return tuple.Item1;
        }

        /// <summary>
        /// 删除发票
        /// </summary>
        /// <param name="InvoiceRecordGuid">发票Guid</param>
        /// <param name="fc">分公司</param>
        public bool DeleteInvoice(string InvoiceRecordGuid, string fc)
        {
            //保存的sql语句
            List<string> listSql = new List<string>();

            //1.删除发票
            listSql.Add(string.Format(@"Update T_CHR_InvoiceRecord set isdel=1 where InvoiceRecordGuid='{0}' 
                and FC='{1}'", SqlEscape(InvoiceRecordGuid), SqlEscape(fc)));

            //2.发票明细中涉及的缴费记录的已开票金额要恢复

            //根据发票编号，查询发票明细
            string selectsql = string.Format(@"select * from T_CHR_InvoiceRecordDetail where isdel=0 and InvoiceRecordGuid='{0}' 
            and FC='{1}'", SqlEscape(InvoiceRecordGuid), SqlEscape(fc));

            // This select runs at once, while the three updates are only queued, so it still sees
            // the details as active (isdel=0). If step 3 ran first, the query would find nothing
            // and no pay record would get its amount back.
            DataTable dtInvoiceRecordDetail = SQLObbeVik.QueryTable(selectsql);

            if (dtInvoiceRecordDetail != null && dtInvoiceRecordDetail.Rows.Count > 0)
            {
                // Each active detail lowers its pay record's InvoiceAmount by the amount
                // AddInvoice added, but only where the pay record has isdel=0 and the same fc. For
                // example, a stored 500 with a 300 detail drops to 200. With no active details,
                // this loop is skipped.
                for (int i = 0; i < dtInvoiceRecordDetail.Rows.Count; i++)
                {
                    //获取缴费记录编号
                    string PayRecordGuid = BRARITOR.SystemExtendFunction.Extend.ObjectToString(dtInvoiceRecordDetail.Rows[i]["PayRecordGuid"]);
                    double InvoiceAmount = BRARITOR.SystemExtendFunction.Extend.ObjectToDouble(dtInvoiceRecordDetail.Rows[i]["InvoiceAmount"]);            //获取开票金额

                    //恢复本条缴费记录的已开票金额
                    listSql.Add(string.Format(@"update T_CHR_PayRecord set InvoiceAmount=InvoiceAmount-{0}
                    where PayRecordGuid='{1}' and isdel=0 and fc='{2}' ", InvoiceAmount, SqlEscape(PayRecordGuid), SqlEscape(fc)));
                }
            }

            //3.发票明细置为已删除
            listSql.Add(string.Format(@"update T_CHR_InvoiceRecordDetail set isdel=1
            where isdel=0 and InvoiceRecordGuid='{0}'", SqlEscape(InvoiceRecordGuid)));


            // Statements run in the order invoice flag, amount reversals, detail flags. As in
            // AddInvoice, success means a result above zero.
            return SQLObbeVik.ExecuteSqlTran(listSql) > 0;
        }

        /// <summary>
        /// 查询发票
        /// </summary>
        public PageInfo QueryPayInvoice(string InvoiceNumber, string TrustOrg, string PayOrg, string InvoiceOrg, string Invoicer,
            object beginTime, object endTime, string fc)
        {
            // Only the paging description is built here, and no query runs in this method. Filters
            // are appended to Where as AND clauses, starting from the active rows of the given FC
            // and sorted by Rowid descending.
            PageInfo pageInfo = new PageInfo()
            {
                OrderByFields = " order BY Rowid DESC",
                SelectFields = "*",
                TableName = "T_CHR_InvoiceRecord ",
                Where = string.Format("where isdel=0 and FC='{0}'", SqlEscape(fc))
            };

            // Each text filter is skipped when null or empty. Otherwise it matches anywhere in the
            // column, so "12" matches "A123".
            if (!string.IsNullOrEmpty(InvoiceNumber))   //发票号(模糊)
            {
                pageInfo.Where += string.Format("AND InvoiceNumber like '%{0}%' ", SqlEscape(InvoiceNumber));
            }
            if (!string.IsNullOrEmpty(TrustOrg))   //客户单位(模糊)
            {
                pageInfo.Where += string.Format("AND TrustOrg like '%{0}%' ", SqlEscape(TrustOrg));
            }
            if (!string.IsNullOrEmpty(PayOrg))   //付款单位(模糊)
            {
                pageInfo.Where += string.Format("AND PayOrg like '%{0}%' ", SqlEscape(PayOrg));
            }
            if (!string.IsNullOrEmpty(InvoiceOrg))   //发票单位(模糊)
            {
                pageInfo.Where += string.Format("AND InvoiceOrg like '%{0}%' ", SqlEscape(InvoiceOrg));
            }
            if (!string.IsNullOrEmpty(Invoicer))   //开票人(模糊)
            {
                pageInfo.Where += string.Format("AND Invoicer like '%{0}%' ", SqlEscape(Invoicer));
            }
            //开票日期
            if (beginTime != null)
            {
                // The begin day is inclusive. Only the date part is used, written with
                // ToShortDateString in the current culture, so a begin time of 14:00 still
                // includes the whole day. Convert.ToDateTime throws if the object cannot be read
                // as a date.
                pageInfo.Where += string.Format("and InvoicDate >='{0}' ", Convert.ToDateTime(beginTime).ToShortDateString());
            }
            if (endTime != null)
            {
                // One day is added to the end date so that invoices dated later on that end day
                // still match. For example, an end of the 5th becomes "< the 6th", which leaves
                // out invoices dated the 6th.
                pageInfo.Where += string.Format("and InvoicDate <'{0}' ", Convert.ToDateTime(endTime).AddDays(1).ToShortDateString());
            }

            return pageInfo;
        }

        /// <summary>
        /// 根据发票编号查询缴费记录
        /// </summary>
        public DataTable GetPayRecordByInvoice(string InvoiceRecordGuid, string fc)
        {
            // Returns the full pay-record rows reached through the invoice's active detail rows,
            // with both tables limited to the given FC and to isdel=0. A pay record named in two
            // details of the invoice comes back twice.
            string sql = string.Format(@"select t2.*  from T_CHR_InvoiceRecordDetail t1,T_CHR_PayRecord t2
                where t1.PayRecordGuid=t2.PayRecordGuid and t1.isdel=0 and t2.isdel=0 and t1.FC='{0}' and t2.FC='{0}'
                and t1.InvoiceRecordGuid='{1}'", SqlEscape(fc), SqlEscape(InvoiceRecordGuid));

            return SQLObbeVik.QueryTable(sql);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlEscape(string value)
        {
            // Each single quote is doubled so the value reads as one SQL string literal: A'B
            // becomes A''B. Null stays null, and string.Format prints it as nothing, giving ''.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

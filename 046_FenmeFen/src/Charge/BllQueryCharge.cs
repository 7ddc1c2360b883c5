/*
 * Serves as the charge data layer for check records. It builds the paged charge query and the
 * totals, reads check items and quantities, and writes price, discount, paid and statistic changes
 * to T_CK_CheckCommonInfo. Every statement is built as SQL text, and each string value goes
 * through ToSqlText so it can sit inside single quotes before SQLObbeVik runs it. Methods that
 * change prices put the UPDATE, a T_Log_SamplePrice row and the SelviLia.SampleAmountChange
 * entries into one list and run it with ExecuteSqlTran. UpdateChargeInfo_RecalCulate and the
 * set...DetailSql methods only return their list, so the caller decides when and with what else it
 * runs. All queries are limited to the given fc and to rows whose IsDel is 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ZrDbComponent;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;
using BRARITOR.Model;
using BRARITOR;

namespace FenmeFen.Charge
{
    /// <summary>
    /// Charge queries that reuse BllQueryBase paging; the classify string is passed straight to the
    /// base constructor.
    /// </summary>
    class BllQueryCharge : BllQueryBase
    {
        /// <summary>
        /// Without an argument the classify value is "其他".
        /// </summary>
        internal BllQueryCharge() : base("其他") { }

        internal BllQueryCharge(string classify) : base(classify) { }

        /// <summary>
        /// Builds the base page query, then optionally widens it with the report received date; the
        /// result is also the starting point of GetPageInfoForChargeTotal.
        /// </summary>
        public override PageInfo GetPageInfo(List<string> listZrCode, string where, UserQueryWhere userQueryWhere, bool isCustomWhere, string fc)
        {
            PageInfo pageInfo = base.GetPageInfo(listZrCode, where, userQueryWhere, isCustomWhere, fc);

            // The select field, header text and table join must be appended together, because the
            // selected column refers to the alias that only the OUTER APPLY defines.
            if (ZrApplicationMap.UserConfig.IsAppendColumn_FirstReportReceivedDate_AtChargeQuery)
            {
                pageInfo.SelectFields += ",T_CK_ReportReceived.领取时间";
                // SelectFieldsForHeadText is a separate list used for display headers, so the same
                // column is added there under its header alias.
                pageInfo.SelectFieldsForHeadText += ",领取时间 AS 领取日期";
                // OUTER APPLY keeps records that have no received row (the date is then NULL), and
                // TOP 1 with ORDER BY RowID picks the earliest non-deleted row with BackState=0
                // that matches on TrustID, FC and ZrCode.
                pageInfo.TableName += " OUTER APPLY( SELECT TOP 1 领取时间 FROM T_CK_ReportReceived WHERE T_CK_CheckCommonInfo.TrustID=T_CK_ReportReceived.TrustID AND T_CK_ReportReceived.IsDel=0 AND T_CK_CheckCommonInfo.FC=T_CK_ReportReceived.FC AND T_CK_CheckCommonInfo.ZrCode=T_CK_ReportReceived.ZrCode AND BackState=0 ORDER BY RowID) AS T_CK_ReportReceived";
            }

            return pageInfo;
        }

        /// <summary>
        /// 收费统计查询专用
        /// </summary>
        ///<param name="listZrCode">编号列表</param>
        /// <param name="where">后台规定的附加where 条件</param>
        ///<param name="userQueryWhere">用户自定义的查询条件组合</param>
        ///<param name="IsCustomWhere">未使用，始终采用自定义的Where条件组合</param>
        /// <returns></returns>
        public DataTable GetPageInfoForChargeTotal(List<string> listZrCode, string where, UserQueryWhere userQueryWhere, bool IsCustomWhere, string fc)
        {
            // isCustomWhere is always passed as true here, whatever the caller gives; calling this
            // class's GetPageInfo means the optional received-date APPLY is also part of
            // TableName.
            PageInfo pageInfo = GetPageInfo(listZrCode, where, userQueryWhere, true, fc);
            // A name starting with # is a SQL Server temp table local to the session; the
            // millisecond timestamp keeps the name distinct between calls.
            string tempTableName = $"#ObbeVik{Extend.ToZryyyyMMddHHmmssfff(DateTime.Now)}";
            StringBuilder sql = new StringBuilder();
            // Both amounts are converted to decimal(18,2) before summing. Because SUM has no GROUP
            // BY, the second SELECT always returns exactly one row, holding NULLs when no record
            // matches the where clause.
            sql.AppendFormat(@"SELECT sum(convert(decimal(18,2),T_CK_CheckCommonInfo.AmountOriginal)) as AmountOriginal,sum(convert(decimal(18,2),T_CK_CheckCommonInfo.Amount)) as Amount INTO {0} FROM", tempTableName)
                .AppendFormat(" {0}", pageInfo.TableName)
                .AppendFormat(" {0};", pageInfo.Where)
                .AppendFormat(" SELECT AmountOriginal 总价,Amount 折后价格 FROM {0}", tempTableName);
            DataTable data = SQLObbeVik.QueryTable(sql.ToString());
            return data;
        }

        /// <summary>
        /// Lists the distinct ZRCode values that have both a common-info row and a flow-info row
        /// with the same SampleID in the given fc.
        /// </summary>
        public List<string> GetNeedShowZrCodes(string fc)
        {
            string strSql = string.Format("select DISTINCT t1.ZRCode from T_CK_CheckCommonInfo t1,T_CK_CheckFlowInfo t2 WHERE t1.SampleID=t2.SampleID and t1.IsDel=0 and t2.isdel=0 AND t1.FC=t2.FC AND t1.FC='{0}'", ToSqlText(fc));
            DataTable dt = SQLObbeVik.QueryTable(strSql);
            // An empty result returns null, not an empty list, so callers must check for null.
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                List<string> lst = new List<string>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    lst.Add(dt.Rows[i]["ZrCode"].ToString());
                }
                return lst;
            }
        }
        /// <summary>
        /// Writes every charge field of one sample in a single transaction and logs the change
        /// against oldCI.
        /// </summary>
        public bool UpdateChargeInfo(ChargeInfo newCI, ChargeInfo oldCI, string fc)
        {
            // SampleID, TrustID and ZRCode form the WHERE key; if any is blank an exception is
            // thrown before any SQL is built.
            if (Extend.IsBlank(newCI.SampleID) || Extend.IsBlank(newCI.TrustID) || Extend.IsBlank(newCI.ZRCode))
                throw new Exception("数据未完整");
            List<string> lstSql = new List<string>();
            // PayDate is written only for paid records and StatisticDateTime only for counted
            // ones; otherwise the unquoted literal NULL clears the column. For example,
            // IsPaid=false gives "PayDate=NULL".
            string payDate = newCI.IsPaid ? string.Format("'{0}'", newCI.PayDate.ToString("yyyy-MM-dd HH:mm:ss")) : "NULL";
            string statisticDateTime = newCI.IsStatistic ? string.Format("'{0}'", newCI.StatisticDateTime.ToString("yyyy-MM-dd HH:mm:ss")) : "NULL";
            // Bools are formatted as 'True' or 'False', which SQL Server converts to bit. Amounts
            // are rounded to 2 decimals with ToRound before they are written.
            string sql = string.Format("UPDATE T_CK_CheckCommonInfo SET IsPaid='{0}',IsStatistic='{1}',Amount='{2}',Discount='{3}',PayDate={4},CheckPay='{5}',AdditionPay='{6}',AmountOriginal='{7}',AmountCalcClassify='{8}',AmountRemark='{9}',Qty='{10}',UnitPrice='{11}',StatisticDateTime={12} WHERE TrustID='{13}' AND SampleID='{14}' AND ZRCode='{15}' and isdel=0 AND FC='{16}'",
                newCI.IsPaid, newCI.IsStatistic, newCI.Amount.ToRound(2), newCI.DisCount.ToRound(2),
                payDate, ToSqlText(newCI.CheckPay), newCI.AdditionPay.ToRound(2), newCI.AmountOriginal.ToRound(2), ToSqlText(newCI.AmountCalcClassify),
                ToSqlText(newCI.AmountRemark), ToSqlText(newCI.Qty), ToSqlText(newCI.UnitPrice), statisticDateTime, ToSqlText(newCI.TrustID), ToSqlText(newCI.SampleID), ToSqlText(newCI.ZRCode), ToSqlText(fc));
            lstSql.Add(sql);
            // A log row is added only when GetUpdateLog reports a difference; the price UPDATE
            // runs either way.
            string log = newCI.GetUpdateLog(oldCI);
            if (Extend.IsNotBlank(log))
            {
                lstSql.Add(string.Format(@"INSERT INTO T_Log_SamplePrice(FC,ZRCode,SampleID,UserName,MachineInfo,Text)VALUES('{0}','{1}','{2}','{3}','{4}','{5}')",
                    ToSqlText(fc),
                    ToSqlText(newCI.ZRCode), ToSqlText(newCI.SampleID), ToSqlText(ZrApplicationMap.ApplicationData.CurrentUserName), ToSqlText(ZrApplicationMap.ApplicationData.MachineInfo), ToSqlText(log)
                ));
            }
            // The same list is handed over, so any statements SetModifyAmountDiscount adds run
            // inside the same transaction as the UPDATE.
            SelviLia.SampleAmountChange.SetModifyAmountDiscount(lstSql, newCI.ZRCode, newCI.SampleID, fc, newCI.Amount, oldCI.Amount, newCI.Qty, oldCI.Qty, newCI.DisCount, oldCI.DisCount);

            // The result is true only when the transaction reports a positive count.
            return SQLObbeVik.ExecuteSqlTran(lstSql) > 0;
        }

        public bool UpdatePaidState(bool isPaid_bool, string zrCode, string sampleID, string fc)
        {
            // Unlike UpdateChargeInfo, the flag is written as 1 or 0, and only IsPaid changes.
            string sql = string.Format("UPDATE T_CK_CheckCommonInfo SET IsPaid={0} WHERE IsDel=0 AND ZRCode='{1}' AND SampleID='{2}' AND FC='{3}'",
                isPaid_bool ? 1 : 0, ToSqlText(zrCode), ToSqlText(sampleID), ToSqlText(fc));
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }

        public bool UpdateStatisticState(bool isStatistic_bool, string zrCode, string sampleID, string fc)
        {
            // StatisticDateTime is set to the server time GETDATE() both when the flag is set and
            // when it is cleared.
            string sql = string.Format("UPDATE T_CK_CheckCommonInfo SET IsStatistic={0},StatisticDateTime=GETDATE() WHERE IsDel=0 AND ZRCode='{1}' AND SampleID='{2}' AND FC='{3}'",
                isStatistic_bool ? 1 : 0, ToSqlText(zrCode), ToSqlText(sampleID), ToSqlText(fc));
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }

        /// <summary>
        /// For every item, changes Discount and Amount, always writes a log row and adds the
        /// amount-change entries, all in one transaction.
        /// </summary>
        public bool UpdateDiscount(IList<ChargeInfoUpdateDiscount> list, string fc)
        {
            List<string> lstSql = new List<string>();
            foreach (var item in list)
            {
                lstSql.Add(string.Format("UPDATE T_CK_CheckCommonInfo SET DisCount={0},Amount={1} WHERE SampleID='{2}' AND TrustID='{3}' AND ZRCode='{4}' AND FC='{5}' AND IsDel=0"
                    , item.DisCount.ToRound(2), item.Amount.ToRound(2), ToSqlText(item.SampleID), ToSqlText(item.TrustID), ToSqlText(item.ZRCode), ToSqlText(fc)));
                // The log text records the old discount and amount as they are stored in the item,
                // and the new ones rounded to 2 decimals, matching what the UPDATE writes.
                lstSql.Add(string.Format(@"INSERT INTO T_Log_SamplePrice(FC,ZRCode,SampleID,UserName,MachineInfo,Text)VALUES('{0}','{1}','{2}','{3}','{4}','{5}')",
                    ToSqlText(fc),
                    ToSqlText(item.ZRCode), ToSqlText(item.SampleID), ToSqlText(ZrApplicationMap.ApplicationData.CurrentUserName), ToSqlText(ZrApplicationMap.ApplicationData.MachineInfo),
                    ToSqlText(string.Format("修改折扣，修改前折扣:{0} 修改后折扣:{1}，修改前折后价:{2}，修改后折扣价:{3} .",
                    item.OldDisCount, item.DisCount.ToRound(2), item.OldAmount, item.Amount.ToRound(2)))));
                // Quantity is not part of a discount change, so 0 is passed for both the new and
                // old Qty.
                SelviLia.SampleAmountChange.SetModifyAmountDiscount(lstSql, item.ZRCode, item.SampleID, fc, item.Amount, item.OldAmount, 0, 0, item.DisCount, item.OldDisCount);
            }
            return SQLObbeVik.ExecuteSqlTran(lstSql) > 0;
        }

        /// <summary>
        /// 获取检测项数据集
        /// </summary>
        /// <param name="ids">样品ID或委托单号</param>
        /// <param name="isGroupByTrustID">true：根据TrustID分组，false：根据SampleID分组</param>
        /// <param name="fc">方法编码</param>
        /// <returns>检测项数据集</returns>
        public DataTable GetDataTableCheckItems(string[] ids, bool isGroupByTrustID, string fc)
        {
            // Returns null when ids has no items; otherwise ids[0] is read below.
            if (ids.NotHasItem()) return null;

            StringBuilder sql = new StringBuilder();
            if (isGroupByTrustID)
            {
                // When grouping by TrustID, identical items from different samples are merged: Qty
                // is summed per keyid, name, alias and UnitPrice, and MIN(RowID) keeps the order
                // of first appearance.
                sql.Append("WITH temp AS(SELECT MIN(a.RowID) RowID,b.keyid,UnitPrice,SUM(Qty) Qty");
            }
            else
            {
                sql.Append("SELECT b.keyid,UnitPrice,Qty");
            }
            // The alias is shown when it is not empty; otherwise the item name is used.
            sql.Append(",CASE WHEN ISNULL(CheckItemAlias, '')='' THEN CheckItemName ELSE CheckItemAlias END CheckItemName")
                .Append(" FROM T_CHR_CheckItemDetail a INNER JOIN (SELECT keyid FROM(")
                .AppendFormat("SELECT '{0}' keyid", ToSqlText(ids[0]));
            for (int i = 1; i < ids.Length; i++)
            {
                sql.AppendFormat(" UNION ALL SELECT '{0}' keyid", ToSqlText(ids[i]));
            }
            sql.Append(") keyids) b ")
                .AppendFormat("ON a.{0}=b.keyid AND a.FC='{1}' AND a.IsDel=0", isGroupByTrustID ? "TrustID" : "SampleID", ToSqlText(fc));
            if (isGroupByTrustID)
                sql.Append(" GROUP BY keyid,CheckItemName,CheckItemAlias,UnitPrice) SELECT * FROM TEMP");
            // In both forms the result is ordered by RowID, which in the grouped form is the first
            // RowID of each group.
            sql.Append(" ORDER BY RowID");
            return SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
        }


        /// <summary>
        /// Maps each keyid to the Qty of its records where Qty is greater than 1; keys with no such
        /// record are left out.
        /// </summary>
        public Dictionary<string,decimal> GetSampleAmountQtyGreaterThan1(string[] ids, bool isGroupByTrustID, string fc)
        {
            if (ids.NotHasItem()) return null;

            StringBuilder sql = new StringBuilder();
            if (isGroupByTrustID)
            {
                // Grouped by TrustID, the largest Qty among the trust's samples is used.
                sql.Append("WITH temp AS(SELECT MIN(a.RowID) RowID,b.keyid,MAX(a.Qty) Qty");
            }
            else
            {
                sql.Append("SELECT b.keyid,a.Qty");
            }
            sql.Append(" FROM T_CK_CheckCommonInfo a INNER JOIN (SELECT keyid FROM(")
                .AppendFormat("SELECT '{0}' keyid", ToSqlText(ids[0]));
            for (int i = 1; i < ids.Length; i++)
            {
                sql.AppendFormat(" UNION ALL SELECT '{0}' keyid", ToSqlText(ids[i]));
            }
            sql.Append(") keyids) b ")
                .AppendFormat("ON a.{0}=b.keyid AND a.FC='{1}' AND a.IsDel=0 AND a.Qty>1", isGroupByTrustID ? "TrustID" : "SampleID", ToSqlText(fc));
            if (isGroupByTrustID)
                sql.Append(" GROUP BY keyid) SELECT * FROM TEMP");

            DataTable dataTable = SQLObbeVik.QueryTableWithArrayByte(sql.ToString());

            // Returns null, not an empty dictionary, when no record has a Qty above 1.
            if (dataTable.NotHasRows())
                return null;

            // ToDictionary needs unique keys. In the ungrouped form it throws if one keyid comes
            // back in more than one row, which also happens when the same id is passed twice.
            return dataTable.AsEnumerable().ToDictionary(x => x["keyid"].ToString(), x => x["Qty"].ObjectToDecimal());
        }

        /// <summary>
        /// 获取数据库中的收费数据
        /// </summary>
        /// <param name="ids">样品ID和编号</param>
        /// <param name="fc">方法编码</param>
        /// <returns></returns>
        public DataTable GetChargeDataFromDB(Dictionary<string, string> ids, string fc)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(@"SELECT a.ZRCode,a.SampleID,a.TrustID,a.AmountCalcClassify,a.CheckPay,a.AdditionAmount,a.AdditionPay,a.AmountOriginal,a.Discount,a.Amount FROM T_CK_CheckCommonInfo a")
                .Append(" INNER JOIN")
                .Append("(SELECT * FROM(");
            bool isFirstRow = true;
            foreach (var item in ids)
            {
                // UNION ALL is placed before every entry except the first. For example, two
                // entries give "SELECT 's1' SampleID,'z1' ZRCode UNION ALL SELECT 's2'
                // SampleID,'z2' ZRCode".
                if (!isFirstRow) sql.Append(" UNION ALL ");
                sql.AppendFormat("SELECT '{0}' SampleID,'{1}' ZRCode", ToSqlText(item.Key), ToSqlText(item.Value));
                if (isFirstRow) isFirstRow = false;
            }
            sql.Append(") b1) b ON a.SampleID=b.SampleID AND a.ZRCode=b.ZRCode")
                .AppendFormat(" WHERE a.FC='{0}' AND a.IsDel=0", ToSqlText(fc));
            return SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
        }

        /// <summary>
        /// 获取工程收费体系等信息
        /// </summary>
        /// <param name="projectGuid"></param>
        /// <param name="fc"></param>
        /// <param name="zrcode"></param>
        /// <returns></returns>
        public Tuple<string, bool, bool, string> GetProjectChargeSystem(string projectGuid, string fc, string zrcode)
        {
            string sql = string.Format(@"SELECT TOP 1 t1.Discount as 工程默认折扣,t1.ChargeSystem, t1.IsPackage,t1.IsDiscount FROM T_SYS_Project t1 WHERE t1.Isdel = 0 AND t1.ProjectGuid = '{0}'   AND t1.FC = '{1}'  ", ToSqlText(projectGuid), ToSqlText(fc), zrcode);
            DataTable result = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (result.NotHasRows()) return null;

            string projectDiscount = string.Empty;
            projectDiscount = result.Rows[0]["工程默认折扣"].ObjectToString();

            return new Tuple<string, bool, bool, string>(result.Rows[0]["ChargeSystem"].ToString(), result.Rows[0]["IsPackage"].ObjectToBool(), result.Rows[0]["IsDiscount"].ObjectToBool(), projectDiscount);
        }

        /// <summary>
        /// 更新计费信息
        /// </summary>
        /// <param name="priceRecalCulateInfo"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public List<string> UpdateChargeInfo_RecalCulate(PriceRecalCulateInfo priceRecalCulateInfo, string fc)
        {
            // The UPDATE targets the record only by RowID, so a zero RowID is rejected first.
            if (priceRecalCulateInfo.RowID == 0) throw new ArgumentNullException(nameof(priceRecalCulateInfo.RowID));
            List<string> lstSql = new List<string>();
            // SampleId, TrustID and ZrCode are not used in the UPDATE, but they are needed for the
            // log row.
            if (Extend.IsBlank(priceRecalCulateInfo.SampleId) || Extend.IsBlank(priceRecalCulateInfo.TrustID) || Extend.IsBlank(priceRecalCulateInfo.ZrCode))
                throw new Exception("数据未完整");

            // Besides the prices, ChargeType and ChargeSystem are replaced, and the last-modify
            // user, machine and server time are stamped.
            string sql = string.Format("UPDATE T_CK_CheckCommonInfo SET Amount='{0}',Discount='{1}',CheckPay='{2}',AdditionPay='{3}',AmountOriginal='{4}',UnitPrice='{5}',ChargeType='{6}',ChargeSystem='{7}',LastModifyDateTime=GETDATE(),LastModifyUser='{8}',LastModifyMachineInfo='{9}' WHERE RowID={10}",
                   priceRecalCulateInfo.RePrice_Amount.ToRound(2), priceRecalCulateInfo.RePrice_DisCount.ToRound(2)
                   , ToSqlText(priceRecalCulateInfo.RePrice_CheckPay), priceRecalCulateInfo.RePrice_AdditionPay.ToRound(2), priceRecalCulateInfo.RePrice_AmountOriginal.ToRound(2), ToSqlText(priceRecalCulateInfo.RePrice_UnitPrice), ToSqlText(priceRecalCulateInfo.RePrice_ChargeType), ToSqlText(priceRecalCulateInfo.RePrice_ChargeSystem), ToSqlText(ZrApplicationMap.ApplicationData.CurrentUserName), ToSqlText(ZrApplicationMap.ApplicationData.MachineInfo), priceRecalCulateInfo.RowID);
            lstSql.Add(sql);

            string log = GetUpdateLog_RecalCulate(priceRecalCulateInfo);
            // A log row is always produced; "未变更" is recorded when no compared field changed.
            if (Extend.IsBlank(log))
            {
                log = "未变更";
            }
            lstSql.Add(string.Format(@"INSERT INTO T_Log_SamplePrice(FC,ZRCode,SampleID,UserName,MachineInfo,Text)VALUES('{0}','{1}','{2}','{3}','{4}','{5}')",
                         ToSqlText(fc),
                         ToSqlText(priceRecalCulateInfo.ZrCode), ToSqlText(priceRecalCulateInfo.SampleId), ToSqlText(ZrApplicationMap.ApplicationData.CurrentUserName), ToSqlText(ZrApplicationMap.ApplicationData.MachineInfo), ToSqlText(log)
                     ));

            return lstSql;
        }

        /// <summary>
        /// 获取修改log 信息
        /// </summary>
        /// <param name="priceRecalCulateInfo"></param>
        /// <returns></returns>
        public string GetUpdateLog_RecalCulate(PriceRecalCulateInfo priceRecalCulateInfo)
        {
            StringBuilder log = new StringBuilder();
            if (priceRecalCulateInfo.UnitPrice != priceRecalCulateInfo.RePrice_UnitPrice) log.AppendFormat("单价 前:{0},后:{1}；", priceRecalCulateInfo.UnitPrice, priceRecalCulateInfo.RePrice_UnitPrice);
            if (priceRecalCulateInfo.CheckPay != priceRecalCulateInfo.RePrice_CheckPay) log.AppendFormat("检测费用 前:{0},后:{1}；", priceRecalCulateInfo.CheckPay, priceRecalCulateInfo.RePrice_CheckPay);
            if (priceRecalCulateInfo.AdditionPay != priceRecalCulateInfo.RePrice_AdditionPay) log.AppendFormat("附加费用 前:{0},后:{1}；", priceRecalCulateInfo.AdditionPay, priceRecalCulateInfo.RePrice_AdditionPay);
            if (priceRecalCulateInfo.AmountOriginal != priceRecalCulateInfo.RePrice_AmountOriginal) log.AppendFormat("总价 前:{0},后:{1}；", priceRecalCulateInfo.AmountOriginal, priceRecalCulateInfo.RePrice_AmountOriginal);
            if (priceRecalCulateInfo.DisCount != priceRecalCulateInfo.RePrice_DisCount) log.AppendFormat("折扣 前:{0},后:{1}；", priceRecalCulateInfo.DisCount, priceRecalCulateInfo.RePrice_DisCount);
            if (priceRecalCulateInfo.Amount != priceRecalCulateInfo.RePrice_Amount) log.AppendFormat("折后价 前:{0},后:{1}；", priceRecalCulateInfo.Amount, priceRecalCulateInfo.RePrice_Amount);
            if (log.Length > 0)
                log.Insert(0, "收费信息修改明细如下：");

            return log.ToString();
        }

        /// <summary>
        /// 设置检测项
        /// </summary>
        /// <param name="sampleID"></param>
        /// <param name="listCheckItemDetails"></param>
        /// <returns></returns>
        public List<string> setCheckItemDetailSql(string sampleID, string trustID, List<SelviLia.Model.T_CHR_CheckItemDetail> listCheckItemDetails, string fc)
        {
            if (listCheckItemDetails.NotHasItem()) return null;
            List<string> lstSql = new List<string>();
            // The soft delete uses the first item's ZRCode and the fc argument, while each INSERT
            // takes ZRCode and FC from its own item. All items are therefore expected to share the
            // same ZRCode and FC for the replacement to match.
            string sql = string.Format("Update T_CHR_CheckItemDetail set Isdel=1 where SampleID='{0}' AND ZRCode='{1}' and FC='{2}' and isdel=0 ", ToSqlText(sampleID), ToSqlText(listCheckItemDetails[0].ZRCode), ToSqlText(fc));
            lstSql.Add(sql);
            foreach (var item in listCheckItemDetails)
            {
                // Every value is written as a quoted literal, and IsDel is the char '0', which
                // formats as 0.
                lstSql.Add(string.Format("INSERT INTO T_CHR_CheckItemDetail(SampleID,TrustID,ZRCode,UnitPrice,Qty,CheckItemName,TypeName,ProjectType,ChargeAmount,ActualAmount,CheckItemGuid,IsDel,FC,CheckItemAlias)VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','{13}')",
                    ToSqlText(sampleID), ToSqlText(trustID), ToSqlText(item.ZRCode), ToSqlText(item.UnitPrice), ToSqlText(item.Qty), ToSqlText(item.CheckItemName), ToSqlText(item.TypeName), ToSqlText(item.ProjectType), ToSqlText(item.ChargeAmount), ToSqlText(item.ActualAmount), ToSqlText(item.CheckItemGuid), '0', ToSqlText(item.FC), ToSqlText(item.CheckItemAlias)));
            }
            return lstSql;
        }

        /// <summary>
        /// 设置附加项
        /// </summary>
        /// <param name="sampleID"></param>
        /// <param name="listAdditionDetails"></param>
        /// <returns></returns>
        public List<string> setAdditionDetailSql(string sampleID, string trustID, List<SelviLia.Model.T_CHR_AdditionDetail> listAdditionDetails, string fc)
        {
            if (listAdditionDetails.NotHasItem()) return null;
            List<string> lstSql = new List<string>();
            string sql = string.Format("Update T_CHR_AdditionDetail set Isdel=1 where SampleID='{0}' AND ZRCode='{1}' and FC='{2}' and isdel=0 ", ToSqlText(sampleID), ToSqlText(listAdditionDetails[0].ZRCode), ToSqlText(fc));
            lstSql.Add(sql);
            foreach (var item in listAdditionDetails)
            {
                lstSql.Add(string.Format("INSERT INTO T_CHR_AdditionDetail(SampleID,TrustID,ZRCode,TypeName,ProjectType,UnitPrice,Quantity,ChargeAmount,ActualAmount,IsDel,FC)VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}')",
                    ToSqlText(sampleID), ToSqlText(trustID), ToSqlText(item.ZRCode), ToSqlText(item.TypeName), ToSqlText(item.ProjectType), ToSqlText(item.UnitPrice), ToSqlText(item.Quantity), ToSqlText(item.ChargeAmount), ToSqlText(item.ActualAmount), '0', ToSqlText(item.FC)));
            }
            return lstSql;
        }

        /// <summary>
        /// 转为可放入SQL单引号内的文本
        /// </summary>
        private static string ToSqlText(object value)
        {
            // Doubling single quotes lets text sit inside '...', so O'Neil becomes O''Neil. A null
            // value stays null, and string.Format writes null as an empty string, which gives ''.
            return value == null ? null : value.ToString().Replace("'", "''");
        }
    }
}

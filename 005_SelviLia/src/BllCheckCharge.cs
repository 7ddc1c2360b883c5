/*
 * Reads and writes the per-type inspection charge settings for an FC: check items in
 * T_CK_CheckItem, their prices per price scheme in T_CHR_CheckItemChargeSet, and extra charge rows
 * in T_CHR_CheckItemSet. Every query is built as SQL text, with values passed through SqlQuote.
 * Readers return DataTables. Writers collect statements in a list whose order matters and hand the
 * whole list to ExecuteSqlTran in one call. The export query produces every Chinese column name
 * the import method reads, so an exported table can be fed back in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using ZR.Runtime;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrLog4Net;


namespace SelviLia
{
    /// <summary>
    /// 检测收费设置业务类
    /// </summary>
    public class BllCheckCharge
    {
        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' literal, e.g. a'b becomes
        /// a''b; null stays null, which string.Format writes as nothing, giving ''.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取检测收费设置数据(检测参数)
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public DataTable GetCheckItemByZrCode(string zrCode, string fc, string chargeSystem)
        {
            // The price comes through a left join limited to the given scheme and undeleted rows,
            // so an item with no price there still appears with a null CheckItemMoney. SubCount
            // counts the item's undeleted T_CHR_CheckItemSet rows in the same scheme, and isnull
            // turns the empty sum into 0.
            string strSql = string.Format(@"select t1.RowID,t1.CheckItemName,t1.CheckItemAlias,t1.Status,t3.CheckItemMoney,t1.Unit,t1.Remark,t1.CheckItemGuid,(select isnull(sum(1),0) from  T_CHR_CheckItemSet t2 where t1.FC=t2.FC and
                    t1.CheckItemGuid=t2.CheckItemGuid and t2.isdel=0 AND t2.ChargeSystem='{2}') as SubCount from T_CK_CheckItem t1 left JOIN T_CHR_CheckItemChargeSet t3 ON t1.FC=t3.FC AND t1.ZRCode=t3.ZRCode AND t1.CheckItemGuid=t3.CheckItemGuid AND t3.ChargeSystem='{2}' and t3.IsDel=0
                    where t1.ZrCode='{0}' and t1.IsDel=0 and t1.FC='{1}'  order by OrderNumber", SqlQuote(zrCode), SqlQuote(fc), SqlQuote(chargeSystem));
            return SQLObbeVik.QueryTableWithArrayByte(strSql);
        }
        
        /// <summary>
        /// 根据检测类型的编码查找检测项目收费信息(用于XML导出)
        /// </summary>
        /// <param name="fc"></param>
        /// <param name="zrCodes"></param>
        /// <returns></returns>
        public DataTable GetCheckItemChargeByZrCodes(IList<string> zrCodes, string fc, string chargeSystem)
        {
            StringBuilder strSql = new StringBuilder();
            // The display name is CustomName unless it is null or has zero length under LEN, in
            // which case the tree's Name is used.
            strSql.Append("SELECT CASE WHEN LEN(ISNULL(tree.CustomName,''))=0 THEN tree.Name ELSE tree.CustomName END 检测项目名称,a.ZRCode 检测项目编码,")
                .Append("a.CheckItemName 检测参数名称,a.CheckItemAlias 检测参数自定义名称,b.CheckItemMoney 单价,a.Unit 单位,a.Remark 备注")
                .AppendFormat(",'{0}' 价格体系,a.CheckItemGuid 检测参数编码", SqlQuote(chargeSystem))
                .Append(" FROM T_CK_CheckItem a")
                .Append(" LEFT JOIN T_BASE_JCTreeForUser tree ON a.ZRCode=tree.ZRCode AND a.FC=tree.FC AND a.IsDel=tree.IsDel")
                .Append(" LEFT JOIN T_CHR_CheckItemChargeSet b ON a.CheckItemGuid=b.CheckItemGuid AND a.FC=b.FC AND a.ZRCode=b.ZRCode AND a.IsDel=b.IsDel")
                .AppendFormat("  AND b.ChargeSystem='{0}'", SqlQuote(chargeSystem))
                .Append(" ")
                .Append(BRARITOR.Sample.Extend.Extend.ZRCodesToInnerTable(zrCodes, "a"))
                .AppendFormat(" WHERE a.IsDel=0 and a.FC='{0}'", SqlQuote(fc))
                .Append(" ORDER BY a.ZRCode,a.OrderNumber");
            return SQLObbeVik.QueryTableWithArrayByte(strSql.ToString());
        }

        /// <summary>
        /// 导入收费设置有效信息(用于XML导入,导入收费是以编码为主的,所以导入时是以编码为准,
        /// 导入的数据不管有不有编码,必须根据所属检测类型编码找到检测项目信息或者可以根据参数id及检测类型编码查到相同收费信息,
        /// 才可以操作,否则不做任何处理)
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="fc"></param>
        /// <param name="machine"></param>
        /// <returns></returns>
        public BaseResult ImportCheckItemChargeByZrCodes(System.Data.DataTable dt, string fc, string machine)
        {
            // Rows without a parameter code are skipped; each other row adds two statements in
            // order, first the unit and remark update, then the price upsert.
            List<string> sqlList = new List<string>();
            // Matches code, type code and FC on an undeleted item, so a row whose item is not
            // found changes nothing.
            string strSqlCkIt = "UPDATE T_CK_CheckItem SET Unit='{0}',Remark='{1}' WHERE CheckItemGuid='{2}' AND ZRCode='{3}' AND FC='{4}' AND IsDel=0";
            // Updates the undeleted price row for the same item, type code, FC and scheme if one
            // exists, otherwise inserts one; {5} stays unquoted because it is the decimal from 单价.
            string strSqlCharge = "IF EXISTS(SELECT 1 FROM T_CHR_CheckItemChargeSet WHERE CheckItemGuid='{0}' AND ZRCode='{1}' AND FC='{2}' AND ChargeSystem='{3}' AND IsDel=0) UPDATE T_CHR_CheckItemChargeSet SET UpdateDateTime=getdate(),MachineInfo='{4}',CheckItemMoney={5} WHERE CheckItemGuid='{0}' AND ZRCode='{1}' AND FC='{2}' AND ChargeSystem='{3}' AND IsDel=0 ELSE  INSERT INTO T_CHR_CheckItemChargeSet(ZRCode,FC,CheckItemGuid,CheckItemMoney,UpdateDateTime,MachineInfo,ChargeSystem)VALUES('{1}','{2}','{0}',{5},getdate(),'{4}','{3}')";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (Extend.IsBlank(Extend.ObjectToString(dt.Rows[i]["检测参数编码"])))//无编码的不是网上系统下载的,可能在其系统检测项目删除了
                {
                    continue;
                }
                //检测项目信息只更新单位和备注
                sqlList.Add(string.Format(strSqlCkIt, SqlQuote(Extend.ObjectToString(dt.Rows[i]["单位"])), SqlQuote(Extend.ObjectToString(dt.Rows[i]["备注"]))
                        , SqlQuote(Extend.ObjectToString(dt.Rows[i]["检测参数编码"])), SqlQuote(Extend.ObjectToString(dt.Rows[i]["检测项目编码"])), SqlQuote(fc)));
                //收费信息处理
                sqlList.Add(string.Format(strSqlCharge, SqlQuote(Extend.ObjectToString(dt.Rows[i]["检测参数编码"])), SqlQuote(Extend.ObjectToString(dt.Rows[i]["检测项目编码"])), SqlQuote(fc), SqlQuote(Extend.ObjectToString(dt.Rows[i]["价格体系"]))
                    , SqlQuote(machine), Extend.ObjectToDecimal(dt.Rows[i]["单价"])));
            }
            // On failure the built statements and the exception go to File.WriteLines and
            // File.WriteException, and the message is returned as an error result rather than
            // thrown.
            try
            {
                int count=BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(sqlList);
                return BaseResultInstance.Ok(string.Format("操作成功，影响数量：{0}", count));
            }
            catch (Exception ex)
            {
                File.WriteLines(sqlList);
                File.WriteException(ex);
                return BaseResultInstance.Error(ex.Message);
            }
        }

        /// <summary>
        /// 保存检测项目收费信息
        /// </summary>
        /// <param name="list"></param>
        /// <param name="zrCode"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool SaveCheckItemCharge(List<ItemCharge> list, string zrCode, string fc, string chargeSystem, string machineInfo)
        {
            // Each item adds two statements: a unit and remark update matched by CheckItemGuid and
            // FC only, without type code or IsDel, then a price upsert for the given type code and
            // scheme.
            List<string> sqlList = new List<string>();
            StringBuilder strSql = new StringBuilder();
            foreach (ItemCharge cit in list)
            {
                strSql.Clear()
                    .AppendFormat("Update T_CK_CheckItem set Unit='{1}',Remark='{2}' where CheckItemGuid='{3}' AND FC='{0}'"
                    , SqlQuote(fc), SqlQuote(cit.Unit), SqlQuote(cit.Remark), SqlQuote(cit.CheckItemGuid));
                sqlList.Add(strSql.ToString());
                strSql.Clear()
                    .Append("IF EXISTS(SELECT 1 FROM T_CHR_CheckItemChargeSet WHERE CheckItemGuid='{0}' AND ZRCode='{1}' AND FC='{2}' AND ChargeSystem='{3}' AND IsDel=0)")
                    .Append("UPDATE T_CHR_CheckItemChargeSet SET CheckItemMoney='{4}',UpdateDateTime=getdate(),MachineInfo='{5}'")
                    .Append(" WHERE CheckItemGuid='{0}' AND ZRCode='{1}' AND FC='{2}' AND IsDel=0 AND ChargeSystem='{3}'")
                    .Append(" ELSE")
                    .Append(" INSERT INTO T_CHR_CheckItemChargeSet(CheckItemGuid,ZRCode,FC,ChargeSystem,CheckItemMoney,UpdateDateTime,MachineInfo)")
                    .Append(" VALUES")
                    .Append("('{0}','{1}','{2}','{3}','{4}',getdate(),'{5}')");
                // The price is written as quoted text with four decimals, e.g. 12.5 becomes
                // '12.5000'.
                sqlList.Add(string.Format(strSql.ToString(), SqlQuote(cit.CheckItemGuid), SqlQuote(zrCode), SqlQuote(fc), SqlQuote(chargeSystem)
                    , cit.CheckItemMoney.ToString("f4"), SqlQuote(machineInfo)));
            }
            return SQLObbeVik.ExecuteSqlTran(sqlList) > 0;
        }

        /// <summary>
        /// 获取检测项目的收费设置信息和附加收费类型
        /// </summary>
        /// <param name="ZrCode"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public Tuple<DataTable, DataTable> GetCheckChargeByZrCode(string ZrCode, string fc)
        {
            // The first table takes the price from T_CK_CheckItem.CheckItemMoney, not from the
            // scheme price table, and shows CheckItemName when the alias is null or empty; only
            // enabled, undeleted items of the type appear.
            string strSql = string.Format(@"select case when (CheckItemAlias is null or CheckItemAlias='') then CheckItemName else CheckItemAlias end  CheckItemAlias
                ,CheckItemMoney from T_CK_CheckItem where Status=1 and IsDel=0 and ZrCode='{0}' AND FC='{1}'", SqlQuote(ZrCode), SqlQuote(fc));
            // This second query filters by FC and type code, not by price scheme.
            string strSql1 = string.Format(@"select t1.* from T_CHR_CheckItemSet t1,T_CK_CheckItem t2 
            where t1.isdel=0 and t2.isdel=0 and t1.FC=t2.FC and t2.FC='{0}' and t1.CheckItemGuid=t2.CheckItemGuid 
            and t1.Status=1 and t2.Status=1 and t2.ZrCode='{1}' order by t1.OrderNumber", SqlQuote(fc), SqlQuote(ZrCode));
            // Item1 holds the items and Item2 their enabled extra charge rows, read by two
            // separate queries.
            return new Tuple<DataTable, DataTable>(BRARITOR.Runtime.SQLObbeVik.QueryTable(strSql), BRARITOR.Runtime.SQLObbeVik.QueryTable(strSql1));
        }

        /// <summary>
        /// 复制收费设置(用于不同价格体系只有少量价格不一样,先复制再改)
        /// </summary>
        /// <param name="chargeSystemFrom">被复制的价格体系</param>
        /// <param name="chargeSystemTo">复制到的价格体系</param>
        /// <returns></returns>
        public bool CopyCheckItemChargeSystem(string chargeSystemFrom, string chargeSystemTo)
        {
            // Copying a scheme onto itself returns true without touching the database.
            if (chargeSystemFrom == chargeSystemTo)
            {
                return true;
            }
            // One server time stamps both CreateDateTime and UpdateDateTime of every copied row.
            DateTime now = SQLObbeVik.GetServerDateTime();
            List<string> list = new List<string>();
            // The target scheme's rows are soft-deleted before the copy is inserted; in the other
            // order the fresh copies would be flagged deleted too. FC and machine come from
            // ApplicationData, not from parameters.
            list.Add(string.Format("update T_CHR_CheckItemChargeSet set isdel=1 where FC='{0}' and isdel=0 and ChargeSystem='{1}'"
                , SqlQuote(ApplicationData.FC1), SqlQuote(chargeSystemTo)));
            list.Add(string.Format(@"  insert into T_CHR_CheckItemChargeSet(ZRCode,CreateDateTime,FC,CheckItemGuid,
              CheckItemMoney,UpdateDateTime,MachineInfo,ChargeSystem,isdel) select ZRCode,'{0}' as CreateDateTime,'{1}' as FC,
                CheckItemGuid,CheckItemMoney, '{2}' as UpdateDateTime,'{3}' as MachineInfo,'{4}' as ChargeSystem,0 as isdel
            from T_CHR_CheckItemChargeSet where FC='{1}' and ISDEL=0 and ChargeSystem='{5}'"
            , now, SqlQuote(ApplicationData.FC1), now, SqlQuote(ApplicationData.MachineInfo), SqlQuote(chargeSystemTo), SqlQuote(chargeSystemFrom)));
            list.Add(string.Format("update T_CHR_CheckItemSet set isdel=1 where FC='{0}' and isdel=0 and ChargeSystem='{1}'"
             , SqlQuote(ApplicationData.FC1), SqlQuote(chargeSystemTo)));
            // Only extra charge rows whose item has an undeleted price in the source scheme are
            // copied, so each copied row has a matching copied price.
            list.Add(string.Format(@"  insert into T_CHR_CheckItemSet(TypeName,OrderNumber,ProjectType,UnitPrice,QuantityFormula
                  ,UseWhere,Remark,Status,CheckItemGuid,FC,IsDel,ChargeSystem)
              select t1.TypeName,t1.OrderNumber,t1.ProjectType,t1.UnitPrice,t1.QuantityFormula
                  ,t1.UseWhere,t1.Remark,t1.Status,t1.CheckItemGuid, '{0}' as FC,'0' as IsDel,'{1}' as ChargeSystem
                FROM T_CHR_CheckItemSet t1 where t1.FC='{0}' and t1.ChargeSystem='{2}' and t1.IsDel=0
                and  exists ( select 1 from T_CHR_CheckItemChargeSet t2 where t1.CheckItemGuid=t2.CheckItemGuid
                and  t2.FC='{0}' and t2.ISDEL=0 and t2.ChargeSystem='{2}' )"
            , SqlQuote(ApplicationData.FC1), SqlQuote(chargeSystemTo), SqlQuote(chargeSystemFrom)));
            return BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(list) > 0;
        }

    }
}

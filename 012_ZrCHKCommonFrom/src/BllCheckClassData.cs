/*
 * Builds SQL text and matching SqlParameter lists for sample check records, and runs a few lookups
 * against check configuration tables. The write methods only append to lists that the caller
 * passes in. Each statement is added together with its own parameter list, so the statement at
 * position k in listSql pairs with parameter list k, and the caller can run them later as a batch.
 * GetSampleData works out which data tables apply to a sample or trust ID through Extend. It then
 * either joins those tables on SampleID and FC or calls a stored procedure, and returns the result
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ZrMachineManage;
using BRARITOR.Model;
using System.Data.SqlClient;
using ZR.Runtime;
using Newtonsoft.Json;
using BRARITOR.SystemExtendFunction;
using ZrLog;
using ZrApplicationMap;
using Extend = BRARITOR.Sample.Extend.Extend;

namespace ZrCHKCommonFrom
{
    /// <summary>
    /// 委托信息类
    /// </summary>
    public class BllCheckClassData
    {
        /// <summary>
        /// Created on first use by the id-based GetCheckMachineSql overload and kept for later
        /// calls.
        /// </summary>
        private BllMachine bllMachine;
        /// <summary>
        /// Returns one UPDATE per key of ListSqlFront, where the key is the table name and the
        /// value is its SET clause. A key whose SET clause is empty gets no statement, and its
        /// entry is removed from ListSqlParams through the ref.
        /// </summary>
        public List<string> GetCheckSampleSql(string ZrCode, Dictionary<string, StringBuilder> ListSqlFront,
            ref Dictionary<string, List<SqlParameter>> ListSqlParams, string SampleID
            , string fc)
        {
            List<string> listSql = new List<string>();
            // With null or no SET clauses, an empty list is returned and ListSqlParams is left as
            // it is.
            if (ListSqlFront == null || ListSqlFront.Count == 0)
            {
                return listSql;
            }
            foreach (string item in ListSqlFront.Keys)
            {
                if (!string.IsNullOrEmpty(ListSqlFront[item].ToString()))
                {
                    // For key "T_A" with clause "X=@X", this yields "update T_A set X=@X where
                    // IsDel=0 AND FC='<fc>' AND SampleID='<id>'", with any single quote in
                    // SampleID doubled.
                    listSql.Add(string.Format("update {0} set " + ListSqlFront[item].ToString() + " where IsDel=0 AND FC='" + fc + "' AND SampleID='" + SampleID?.Replace("'", "''") + "'", item));
                }
                else
                {
                    ListSqlParams.Remove(item);
                }
            }
            return listSql;
        }

        /// <summary>
        /// Loads the selected machines for the given ids and FC, then builds the statements from
        /// those rows.
        /// </summary>
        public void GetCheckMachineSql(IList<int> ids, List<string> listSql, List<List<SqlParameter>> listSqlParams, string sampleID, string ageDay, string fc)
        {
            if (bllMachine == null) bllMachine = new BllMachine();
            var listMachines = bllMachine.GetModels(ids, fc);
            GetCheckMachineSql(listMachines, listSql, listSqlParams, sampleID, ageDay, fc);
        }

        /// <summary>
        /// Replaces the stored machine snapshot for one sample and flow. A delete of the old rows
        /// is queued first, then one insert that holds every machine in numbered columns.
        /// </summary>
        public void GetCheckMachineSql(IList<T_MachineParamsSelected> listMachines, List<string> listSql, List<List<SqlParameter>> listSqlParams, string sampleID, string ageDat, string fc)
        {
            if (listMachines.NotHasItem()) return;

            // Writes the full machine list as JSON to the log file.
            ZrLog4Net.File.WriteLine(JsonConvert.SerializeObject(listMachines));
            string strDelete = "delete from T_CK_CheckMachineInfo where SampleID=@SampleID and CurrentFlow=@CurrentFlow AND FC=@FC";
            listSql.Add(strDelete);
            // For the delete parameters, null arguments become empty strings so each parameter
            // gets a value.
            listSqlParams.Add(new List<SqlParameter>()
            {
                new SqlParameter("@SampleID", sampleID ?? string.Empty),
                new SqlParameter("@CurrentFlow", ageDat ?? string.Empty),
                new SqlParameter("@FC", fc ?? string.Empty)
            });
            if (listMachines == null || listMachines.Count > 0)
            {
                // Column names are built per machine. With 2 machines the list runs
                // MachineID1..MachineDueDate1, then MachineID2..MachineDueDate2.
                string sqlInsert = string.Format(@"insert into T_CK_CheckMachineInfo(SampleID,CurrentFlow,MachineCount,FC, ");

                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@SampleID", sampleID));
                param.Add(new SqlParameter("@CurrentFlow", ageDat));
                param.Add(new SqlParameter("@MachineCount", listMachines.Count));
                // The four fixed parameters come first. Each machine then adds five more, so 2
                // machines give 14 parameters.
                param.Add(new SqlParameter("@FC", fc));
                //1-5的完整字段相加
                for (int i = 1; i <= listMachines.Count; i++)
                {
                    //构造列名
                    sqlInsert += "MachineID" + i + ",MachineName" + i + ",MachineType" + i + ",MachineManageNo" + i + ",MachineDueDate" + i + ",";
                }
                // TrimEnd drops the comma after the last numbered column before the VALUES list
                // starts.
                sqlInsert = sqlInsert.TrimEnd(',') + ") values(@SampleID,@CurrentFlow,@MachineCount,@FC,";
                for (int i = 1; i <= listMachines.Count; i++)
                {
                    //构造列占位符
                    sqlInsert += "@MachineID" + i + ",@MachineName" + i + ",@MachineType" + i + ",@MachineManageNo" + i + ",@MachineDueDate" + i + ",";
                }
                sqlInsert = sqlInsert.TrimEnd(',') + ")";

                // Placeholder number i maps to listMachines[i - 1]. MachineManageNo takes
                // MachineNumber, and MachineDueDate takes AvailabilityDate.
                for (int i = 1; i <= listMachines.Count; i++)
                {
                    //构造值
                    param.Add(new SqlParameter("@MachineID" + i, listMachines[i - 1].MachineID));
                    param.Add(new SqlParameter("@MachineName" + i, listMachines[i - 1].MachineName));
                    param.Add(new SqlParameter("@MachineType" + i, listMachines[i - 1].MachineType));
                    param.Add(new SqlParameter("@MachineManageNo" + i, listMachines[i - 1].MachineNumber));
                    param.Add(new SqlParameter("@MachineDueDate" + i, listMachines[i - 1].AvailabilityDate));

                }

                // Appended after the delete, so when run in list order the old snapshot is removed
                // before the new row goes in.
                listSql.Add(sqlInsert);
                listSqlParams.Add(param);
            }
            else
            {
                // This insert writes only the four fixed columns, with no machine columns.
                string sqlInsert = string.Format(@"insert into T_CK_CheckMachineInfo(SampleID,CurrentFlow,MachineCount,FC)
                      values(@SampleID,@CurrentFlow,@MachineCount,@FC)  ");
                List<SqlParameter> param = new List<SqlParameter>();
                param.Add(new SqlParameter("@SampleID", sampleID));
                param.Add(new SqlParameter("@CurrentFlow", ageDat));
                param.Add(new SqlParameter("@MachineCount", listMachines.Count));
                param.Add(new SqlParameter("@FC", fc));

                listSql.Add(sqlInsert);
                listSqlParams.Add(param);
            }
        }

        /// <summary>
        /// Appends three statements with their parameter lists: an operation log, the quantity and
        /// amount update, and a price change log entry.
        /// </summary>
        public void GetUpdateQtySql(string zrCode, string sampleID, int beforeQty, int qty, List<string> listSql, List<List<SqlParameter>> ListSqlParam, string fc)
        {
            // The log statement is scoped by ApplicationData.FC1, not by the fc argument.
            listSql.Add(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.系统日常操作, string.Format("ZRCode:{0},SampleID:{1},修改检测数量,修改前数量={2},修改后数量={3}", zrCode, sampleID, beforeQty, qty), ApplicationData.FC1));
            // The empty list keeps the parameter lists lined up with the statements.
            ListSqlParam.Add(new List<SqlParameter>());

            //组合计算
            string strAmount = null;
            // Sets whether the discount also applies to AdditionPay. For qty=3, UnitPrice=10,
            // AdditionPay=5 and Discount=90, the discounted-addition form gives (30+5)*90/100=31.5
            // and the other form gives 30*90/100+5=32.
            if (ApplicationData.IsAdditionPayNeedsDiscount)
            {
                strAmount = string.Format("({0}*UnitPrice+AdditionPay)*Discount/100", qty); //原价为检测数量*原单价+附加款
            }
            else
            {
                strAmount = string.Format("{0}*UnitPrice*Discount/100 +AdditionPay", qty);
            }
            //更新当前检测样品的检测数量
            listSql.Add(string.Format("UPDATE T_CK_CheckCommonInfo SET Qty='{0}',CheckPay={0}*UnitPrice,Amount={1},AmountOriginal={0}*UnitPrice+AdditionPay WHERE SampleID=@SampleID AND ZRCode=@ZRCode AND FC=@FC AND IsDel=0", qty, strAmount));
            ListSqlParam.Add(new List<SqlParameter>()
            {
                new SqlParameter("@SampleID", sampleID ?? string.Empty),
                new SqlParameter("@ZRCode", zrCode ?? string.Empty),
                new SqlParameter("@FC", fc ?? string.Empty)
            });

            //增加调价日志
            listSql.Add("INSERT INTO T_Log_SamplePrice(FC,ZRCode,SampleID,UserName,MachineInfo,Text)VALUES(@FC,@ZRCode,@SampleID,@UserName,@MachineInfo,@Text)");
            // Records the quantity change under the current user name and machine info, with null
            // values stored as empty strings.
            ListSqlParam.Add(new List<SqlParameter>()
            {
                new SqlParameter("@FC", fc ?? string.Empty),
                new SqlParameter("@ZRCode", zrCode ?? string.Empty),
                new SqlParameter("@SampleID", sampleID ?? string.Empty),
                new SqlParameter("@UserName", ApplicationData.CurrentUserName ?? string.Empty),
                new SqlParameter("@MachineInfo", ApplicationData.MachineInfo ?? string.Empty),
                new SqlParameter("@Text", string.Format("修改检测数量,修改前数量={0},修改后数量={1}", beforeQty, qty))
            });
        }

        /// <summary>
        /// 获取检测样品数据
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="sampleIDOrTrustID"></param>
        /// <param name="fc"></param>
        public DataTable GetSampleData(string zrCode, string sampleIDOrTrustID, string fc, bool isTrustID = false)
        {
            // Tables are looked up by trust ID directly. For a sample ID, the ID is first mapped
            // to its trust ID.
            List<string> tables = null;
            if (sampleIDOrTrustID.IsNotBlank())
            {
                if (isTrustID)
                {
                    tables = Extend.TrustID2TableNames(sampleIDOrTrustID, zrCode, fc);
                }
                else
                {
                    if (sampleIDOrTrustID.IsNotBlank()) tables = Extend.TrustID2TableNames(Extend.SampleID2TrustID(sampleIDOrTrustID, zrCode, fc, true), zrCode, fc);
                }
            }
            // If no tables are found from the ID, or the ID is blank, the tables configured for
            // zrCode and fc are used.
            if (tables.NotHasItem()) tables = Extend.TableNames(zrCode, fc);
            if (tables == null || tables.Count == 0)
            {
                throw new System.Exception("没有设置对应的数据表");
            }
            // The two common info tables are added after the specific tables, so tables[0] stays
            // the first specific table and the join is anchored on it.
            var tableName = string.Join(",", tables) + ",T_CK_CheckCommonInfo,T_CK_CheckFlowInfo";


            List<string> listTables = tableName.ToString().Split(',').ToList();

            string sql = null;
            // When the first table is the currency common table, a stored procedure is used
            // instead of the built join.
            if (tables[0] == "T_CK_CheckCurrencyCommonInfo")
            {
                sql = getSqlForCommon(sampleIDOrTrustID, zrCode, fc, isTrustID);
            }
            else
            {
                List<string> sampleIDs = null;
                if (isTrustID)
                    sampleIDs = Extend.TrustID2SampleIDs(sampleIDOrTrustID, zrCode, fc);
                else
                    sampleIDs = new List<string>() { sampleIDOrTrustID };
                sql = getSql(tableName, listTables, sampleIDs, fc);
            }

            // Runs the built SQL and returns the resulting table.
            var dt = SQLObbeVik.GetTableColumns(sql);


            return dt;
        }

        /// <summary>
        /// Joins all tables with a comma list, which is narrowed in the WHERE clause. Each later
        /// table is matched to tables[0] on SampleID and FC.
        /// </summary>
        private string getSql(string tableName, List<string> tables, IList<string> sampleIDs, string fc)
        {
            string anyColumnName = "SampleID"; //所有的表格都有样品编号为条件。

            string sql = "";
            StringBuilder str = new StringBuilder();

            str.Append(" where ");
            for (int i = 1; i < tables.Count; i++)
            {
                // For tables A, B, C this gives "where A.SampleID=B.SampleID AND A.FC=B.FC AND
                // A.SampleID=C.SampleID AND A.FC=C.FC AND ". The final AND is then followed by the
                // IN filter.
                str.Append(string.Format(" {0}.{2}={1}.{2} AND {0}.FC={1}.FC AND ", tables[0], tables[i], anyColumnName));
            }

            // The sample IDs are quoted one by one, with single quotes doubled, into an IN list on
            // tables[0].
            sql = "select * from " + tableName + str.ToString() + tables[0] + "." + anyColumnName + " IN('" + string.Join("','", sampleIDs.Select(s => s?.Replace("'", "''"))) + "')";

            // Every table, including tables[0], is also filtered to IsDel=0 and the given FC.
            foreach (string table in tables)
            {
                sql += string.Format(" AND {0}.IsDel=0 AND {0}.FC='{1}'", table, fc);
            }

            return sql;
        }

        /// <summary>
        /// The trust ID procedure takes zrCode as well. The sample ID procedure takes only the ID
        /// and fc.
        /// </summary>
        private string getSqlForCommon(string sampleIDOrTrustID, string zrCode, string fc, bool isTrustID)
        {
            if (isTrustID)
            {
                return string.Format("EXEC p_bratalin_getCommonCKBasicDataByTrustIDV2 '{0}','{1}','{2}'", sampleIDOrTrustID?.Replace("'", "''"), zrCode?.Replace("'", "''"), fc);
            }
            else
            {
                return string.Format("EXEC p_bratalin_getCommonCKBasicData '{0}','{1}'", sampleIDOrTrustID?.Replace("'", "''"), fc);
            }
        }

        /// <summary>
        /// 不再显示设备明细,true=不再显示设备明细
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool GetNoNewLine_MachInfo(string zrCode, string fc)
        {
            string strSql = "select NoNewLine_MachInfo from T_CK_CheckClass where zrCode='" + zrCode?.Replace("'", "''") + "' and fc='" + fc + "'";
            object blMachine = SQLObbeVik.GetSingle(strSql);
            // True only when the stored value prints as "true" in any letter case. A missing row
            // or a NULL value gives false.
            if (blMachine != null && blMachine.ToString().ToLower() == "true")
                return true;
            else
                return false;

        }
        /// <summary>
        /// 获取检测项的始终选中设备ID
        /// </summary>
        /// <param name="items"></param>
        public List<string> GetMachineIDsForAlwaysCheckItem(string[] items, string zrCode, string fc)
        {
            // Selects the always-selected machine id lists of the named check items, skipping rows
            // where that column is NULL or empty.
            string sql = $"SELECT MachineIdsAlways FROM T_CK_CheckItem WHERE ZrCode='{zrCode?.Replace("'", "''")}' AND FC='{fc}' AND IsDel=0 AND ISNULL(MachineIdsAlways, '')!='' AND CheckItemName IN ('{string.Join("','", items.Select(s => s?.Replace("'", "''")))}')";
            var tb_ids = SQLObbeVik.QueryTable(sql);
            // When no row matches, null is returned, not an empty list.
            if (tb_ids.NotHasRows()) return null;
            List<string> listID = new List<string>();
            char[] splitWithChar = new char[] { ',' };
            for (int i = 0; i < tb_ids.Rows.Count; i++)
            {
                var ss = tb_ids.Rows[i][0].ToString().Split(splitWithChar, StringSplitOptions.RemoveEmptyEntries).ToList(); //split('')会导致1,2变成13,24,因此使用','进行分割
                listID.AddRange(ss);
            }
            // Ids are merged across items with duplicates removed, keeping first-seen order. For
            // example, "1,2" and "2,3" give 1, 2, 3.
            return listID.Distinct().ToList();
        }

        /// <summary>
        /// 获取使用中的电子检测设备编号
        /// </summary>
        /// <returns></returns>
        public string[] GetUsingAccountNumbers(string fc)
        {
            // Only accounts that are not deleted and have State=1 are returned, each once and in
            // sorted order.
            string sql = "SELECT DISTINCT AccountNumber FROM T_SYS_AccountNumber" +
                         " WHERE IsDel=0 AND State=1" +
                         $" AND FC='{fc}' ORDER BY AccountNumber";
            var tb = SQLObbeVik.QueryTableWithArrayByte(sql);
            // Returns null when no account numbers match.
            if (tb.NotHasRows()) return null;
            else return tb.AsEnumerable().Select(i => i.Field<string>("AccountNumber")).ToArray();
        }
    }
}

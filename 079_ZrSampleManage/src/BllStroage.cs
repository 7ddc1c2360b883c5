/*
 * Builds and runs SQL for the sample storage table T_CK_SampleStorage: finding samples whose flow
 * step is 试验 and that have no live storage row yet, inserting them, marking them out or back,
 * paging stored rows and reading single samples for label printing. Text arguments are placed into
 * the SQL with string.Format after passing through SqlText. Every read and update is limited to
 * live rows (IsDel=0) and to the caller's FC value. Reads go through SQLObbeVik.QueryTable, and
 * writes go through ExecuteSql for a single statement or ExecuteSqlTran for a list. The Status
 * column holds Enum_SampleStroageStatus values: 已入库 after storing, 已出库 after taking out, and 返库
 * after return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using System.Data;

namespace ZrSampleManage
{
    /// <summary>
    /// 样品出入库
    /// </summary>
    public class BllStroage
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(object value)
        {
            // Doubles each single quote so the value fits inside a '...' literal, e.g. O'Neil
            // becomes O''Neil; null stays null, which string.Format then writes as an empty
            // string.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Looks up the live storage row for one ZrCode, sample and FC. Returns null when the query
        /// gives no table or no rows; otherwise only the first row is mapped.
        /// </summary>
        public T_CK_SampleStorage GetModel(string zrCode, string sampleID, string fc)
        {
            DataTable dt = SQLObbeVik.QueryTable(string.Format("SELECT * FROM T_CK_SampleStorage WHERE IsDel=0 AND ZrCode='{0}' AND SampleID='{1}' AND FC='{2}'",
                SqlText(zrCode),
                SqlText(sampleID), SqlText(fc)));
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;
            }
            return new DTOAutoMapper<T_CK_SampleStorage>().FillModel(dt.Rows[0]);
        }

        
        /// <summary>
        /// 获取可以入库的Zrcode集合
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        public List<string> GetCanInZrCode(string fc)
        {
            List<string> listReturn = new List<string>();
            // A ZrCode qualifies when at least one of its flow rows is at step 试验 and that same
            // sample has no live storage row for the FC. DISTINCT collapses a code that has
            // several such samples into one entry.
            string sql = string.Format("SELECT DISTINCT ZrCode FROM T_CK_CheckFlowInfo a WHERE IsDel=0 AND CurrentStep='试验' AND FC='{0}' AND NOT EXISTS(SELECT 1 FROM T_CK_SampleStorage WHERE IsDel=0 AND SampleID=a.SampleID AND ZrCode=a.ZrCode AND FC='{0}')", SqlText(fc));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            foreach (DataRow r in dt.Rows)
            {
                listReturn.Add(r["ZrCode"].ToString());
            }
            return listReturn;
        }

        /// <summary>
        /// 获取可以入库的数据
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="sampleID"></param>
        /// <returns></returns>
        public DataTable GetCanInData(string zrCode, string sampleID, string fc)
        {
            // The CTE gathers samples at step 试验 by joining common info, flow info and the tree
            // table on ZRCode and SampleID, and the optional filters narrow it. The outer SELECT
            // then drops sample numbers already stored under the same ZrCode.
            StringBuilder sb = new StringBuilder();
            sb.Append("WITH atemp AS ( ");
            // An empty or NULL CustomName falls back to Name.
            sb.Append("SELECT a.ZRCode,CASE WHEN ISNULL(c.CustomName,'')='' THEN c.Name ELSE c.CustomName END 样品名称,");
            sb.Append(" a.TrustID 委托编号,a.SampleID 样品编号,a.ProjectName 工程名称,a.TrustDate 委托日期");
            sb.Append(" FROM T_CK_CheckCommonInfo a, T_CK_CheckFlowInfo b, T_BASE_JCTreeForUser c");
            sb.AppendFormat(" WHERE a.IsDel=0 AND b.IsDel=0 AND c.IsDel=0 AND a.ZRCode = c.ZRCode AND a.SampleID = b.SampleID AND ( b.CurrentStep='试验') AND a.FC='{0}' AND b.FC='{0}' AND c.FC='{0}'", SqlText(fc));
            // An empty or null zrCode adds no filter. The sample filter below is a substring
            // match, so '12' matches both A12 and 1234.
            sb.Append(string.Format(" {0}", string.IsNullOrEmpty(zrCode) ? "" : string.Format(" AND a.ZRCode='{0}'", SqlText(zrCode))));
            sb.Append(string.Format(" {0}", string.IsNullOrEmpty(sampleID) ? "" : string.Format(" AND a.SampleID LIKE '%{0}%'", SqlText(sampleID))));
            // The alias 样品编号 from the CTE is what the NOT IN test compares against stored SampleID
            // values.
            sb.Append(string.Format(" ) SELECT * FROM atemp WHERE 样品编号 NOT IN (SELECT SampleID FROM T_CK_SampleStorage WHERE ZrCode=atemp.zrCode AND IsDel=0 AND FC='{0}')", SqlText(fc)));            
            return SQLObbeVik.QueryTable(sb.ToString());
        }
        /// <summary>
        /// 获取可以入库的数据
        /// </summary>
        /// <param name="listZrCode"></param>
        /// <param name="sampleID"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public DataTable GetCanInData(List<string> listZrCode, string sampleID, string fc)
        {
            // Runs the UNION ALL text built by getCanInDataSQL. The columns follow the single-code
            // overload's order, with 样品名称 first.
            return SQLObbeVik.QueryTable(getCanInDataSQL(listZrCode, sampleID, fc));
        }
        public string getCanInDataSQL(List<string> listZrCode, string sampleID, string fc)
        {
            StringBuilder sb = new StringBuilder();
            // With no codes, the single-code SQL without a ZrCode filter gets AND 1=0 appended, so
            // the query still runs and returns the column layout with zero rows.
            if (listZrCode.Count == 0)
            {
                return getCanInDataSQL(string.Empty, sampleID, fc) + " AND 1=0";
            }
            foreach (string v in listZrCode)
            {
                // Each part is built by the single-ZrCode overload below, which leaves out samples
                // that already have a storage row.
                sb.Append(getCanInDataSQL(v, sampleID, fc));
                sb.Append(" UNION ALL ");
            }
            // " UNION ALL " is 11 characters; Trim removes the trailing space and Substring then
            // cuts 10 of the remaining characters, using the length before trimming. Example: "X
            // UNION ALL " (12) trims to 11 and keeps "X". An empty list is handled before the
            // loop.
            return sb.ToString().Trim().Substring(0, sb.Length - 10);
        }
        /// <summary>
        /// Builds one plain SELECT with no CTE and no trailing clause, so several of them can be
        /// joined by UNION ALL. The optional ZrCode and substring sample filters come after the
        /// storage check.
        /// </summary>
        private string getCanInDataSQL(string zrCode, string sampleID, string fc)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT CASE WHEN ISNULL(c.CustomName,'')='' THEN c.Name ELSE c.CustomName END 样品名称,");
            sb.Append(" a.ZRCode,a.TrustID 委托编号,a.SampleID 样品编号,a.ProjectName 工程名称,a.TrustDate 委托日期");
            sb.Append(" FROM T_CK_CheckCommonInfo a, T_CK_CheckFlowInfo b, T_BASE_JCTreeForUser c");
            // Like the CTE overload above, rows that already have a live row in
            // T_CK_SampleStorage are filtered out.
            sb.AppendFormat(" WHERE a.ZRCode = c.ZRCode AND a.SampleID = b.SampleID AND b.CurrentStep='试验' AND a.IsDel=0 and b.IsDel=0 and c.IsDel=0 and a.FC='{0}' AND b.FC='{0}' AND c.FC='{0}'", SqlText(fc));
            sb.AppendFormat(" AND NOT EXISTS(SELECT 1 FROM T_CK_SampleStorage s WHERE s.IsDel=0 AND s.SampleID=a.SampleID AND s.ZrCode=a.ZRCode AND s.FC='{0}')", SqlText(fc));
            sb.Append(string.Format(" {0}", string.IsNullOrEmpty(zrCode) ? "" : string.Format(" AND a.ZRCode='{0}'", SqlText(zrCode))));
            sb.Append(string.Format(" {0}", string.IsNullOrEmpty(sampleID) ? "" : string.Format(" AND a.SampleID LIKE '%{0}%'", SqlText(sampleID))));            
            return sb.ToString();
        }
        /// <summary>
        /// 录入数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Tuple<bool, string> SaveAddInData(T_CK_SampleStorage model)
        {
            // Describes an insert of one model into T_CK_SampleStorage with no new ID requested
            // back. The names RowID, IsDel and CreateDateTime are passed together with
            // listFieldNoContain set to true.
            ZrDbComponent.ModelSaveInfo<T_CK_SampleStorage> miSave = new ZrDbComponent.ModelSaveInfo<T_CK_SampleStorage>()
            {
                Table = "T_CK_SampleStorage",
                NoReturnIDForAddOneRow = true,
                IsAdd = true,
                Model = model,
                listField = new List<string>() { "RowID", "IsDel", "CreateDateTime" },
                listFieldNoContain = true,
            };
            ZrDbComponent.ModelSave<T_CK_SampleStorage> oSave = new ZrDbComponent.ModelSave<T_CK_SampleStorage>();
            oSave.modelSaveInfo = miSave;
            // SaveForSQL returns success, a message and the generated statements. On failure its
            // message is passed back to the caller and nothing is executed.
            Tuple<bool, string, List<string>> tSql = oSave.SaveForSQL();
            if (tSql.Item1 == false)
            {
                return new Tuple<bool, string>(tSql.Item1, tSql.Item2);
            }
            int result = SQLObbeVik.ExecuteSqlTran(tSql.Item3);
            return new Tuple<bool, string>(true, null);
        }
        /// <summary>
        /// 修改样品入库信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Tuple<bool, string> SaveUpdateInData(T_CK_SampleStorage model)
        {
            // Overwrites barcode, sender, quantity, receiver and in-time on the live row matching
            // ZrCode, sample and FC. Status and the out and back columns are left unchanged.
            string sql = string.Format("UPDATE T_CK_SampleStorage SET Barcode='{0}',SendPerson='{1}',Quantity='{2}',ReceivePerson='{3}',InDateTime='{4}' WHERE IsDel=0 AND ZrCode='{5}' AND SampleID='{6}' AND FC='{7}'",
                SqlText(model.Barcode),
                SqlText(model.SendPerson),
                SqlText(model.Quantity),
                SqlText(model.ReceivePerson),
                model.InDateTime,
                SqlText(model.ZrCode),
                SqlText(model.SampleID),
                SqlText(model.FC));
            // Success means exactly one row changed. Zero (no live row) or more than one both
            // return false with 操作失败.
            bool result = SQLObbeVik.ExecuteSql(sql) == 1;            
            return new Tuple<bool, string>(result, result ? null : "操作失败");
        }
        /// <summary>
        /// 批量入库
        /// </summary>
        /// <param name="ListModel"></param>
        /// <returns></returns>
        public bool BatchInData(List<T_CK_SampleStorage> ListModel)
        {
            // The database server's time is read once, and every model gets it as InDateTime
            // before the SQL is built, so the whole batch shares one timestamp.
            DateTime serverTime = SQLObbeVik.GetServerDateTime();
            foreach (T_CK_SampleStorage have in ListModel)
            {
                have.InDateTime = serverTime;
            }
            // Uses the same insert setup as SaveAddInData, but passes listModel instead of Model
            // so that SaveForSQL covers the whole batch.
            ZrDbComponent.ModelSaveInfo<T_CK_SampleStorage> miSave = new ZrDbComponent.ModelSaveInfo<T_CK_SampleStorage>()
            {
                Table = "T_CK_SampleStorage",
                NoReturnIDForAddOneRow = true,
                IsAdd = true,
                listModel = ListModel,
                listField = new List<string>() { "RowID", "IsDel", "CreateDateTime" },
                listFieldNoContain = true,
            };
            ZrDbComponent.ModelSave<T_CK_SampleStorage> oSave = new ZrDbComponent.ModelSave<T_CK_SampleStorage>();
            oSave.modelSaveInfo = miSave;
            Tuple<bool, string, List<string>> tSql = oSave.SaveForSQL();
            if (tSql.Item1 == false)
            {
                return false;
            }
            // Returns true when ExecuteSqlTran reports a positive count. A SaveForSQL failure
            // returns false without running anything.
            return SQLObbeVik.ExecuteSqlTran(tSql.Item3) > 0;
        }
        /// <summary>
        /// 获取已存储的Zrcode集合
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        public List<string> GetStorageZrCode(string fc)
        {
            List<string> listReturn = new List<string>();
            // Lists each ZrCode that has any live storage row for the FC, whatever its status.
            string sql = string.Format("SELECT DISTINCT ZrCode FROM T_CK_SampleStorage WHERE IsDel=0 AND FC='{0}';", SqlText(fc));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            foreach (DataRow r in dt.Rows)
            {
                listReturn.Add(r["ZrCode"].ToString());
            }
            return listReturn;
        }
        #region 出库


        /// <summary>
        /// 获取可以出库的Zrcode集合
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        public List<string> GetCanOutZrCode(string fc)
        {
            List<string> listReturn = new List<string>();
            // Stock that may go out is any row whose status is 已入库 or 返库. Placeholder {2} carries
            // fc into both halves of the UNION ALL.
            string sql = string.Format("SELECT DISTINCT ZrCode FROM T_CK_SampleStorage WHERE IsDel=0 AND Status={0} AND FC='{2}' UNION ALL SELECT DISTINCT ZrCode FROM T_CK_SampleStorage WHERE IsDel=0 AND Status={1} AND FC='{2}'",
                                       (int)Enum_SampleStroageStatus.已入库, (int)Enum_SampleStroageStatus.返库, SqlText(fc));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            foreach (DataRow r in dt.Rows)
            {
                listReturn.Add(r["ZrCode"].ToString());
            }
            return listReturn;
        }
        
        /// <summary>
        /// Marks the live row for one sample as 已出库, stamping getdate() from the database and the
        /// given person. Returns true when ExecuteSqlTran reports a positive count.
        /// </summary>
        public bool SetOutStroage(string zrcode, string sampleID, string outPerson, string fc)
        {
            List<string> listSql = new List<string>();
            //更新库存状态
            listSql.Add(string.Format("UPDATE T_CK_SampleStorage SET Status={0},OutDateTime=getdate(),OutPerson='{1}' WHERE IsDel=0 AND SampleID='{2}' AND zrcode='{3}' AND FC='{4}'",
                (int)Enum_SampleStroageStatus.已出库,
                SqlText(outPerson),
                SqlText(sampleID),
                SqlText(zrcode), SqlText(fc)));                   

            int result = SQLObbeVik.ExecuteSqlTran(listSql);
            return result > 0;
        }
        /// <summary>
        /// 批量出库
        /// </summary>
        /// <param name="ListModel"></param>
        /// <returns></returns>
        public bool BatchOutStroage(List<T_CK_SampleStorage> ListModel)
        {
            // One server time is read first so every row in the batch gets the same OutDateTime.
            // OutPerson is the current user name from application data, not a model field.
            DateTime serverTime = SQLObbeVik.GetServerDateTime();
            List<string> listSql = new List<string>();
            //更新库存状态
            foreach (T_CK_SampleStorage item in ListModel)
            {
                string sql = string.Format("update T_CK_SampleStorage set Status={0},OutDateTime='{1}',OutPerson='{2}'\r\n            where isdel=0 AND SampleID='{3}' AND zrcode='{4}' AND FC='{5}'",
                                                                      (int)Enum_SampleStroageStatus.已出库,
                                                                      serverTime,
                                                                      SqlText(ZrApplicationMap.ApplicationData.CurrentUserName),
                                                                      SqlText(item.SampleID),
                                                                      SqlText(item.ZrCode), SqlText(ListModel[0].FC));
                listSql.Add(sql);
            }
            int result = SQLObbeVik.ExecuteSqlTran(listSql);
            return result > 0;
        }
        #endregion

        #region 查询
        /// <summary>
        /// 获取已经入库的样品信息分页数据
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="sampleID"></param>
        /// <returns></returns>
        public ZrDbComponent.PageInfo GetAllStoregPage(string zrCode, string sampleID, string barcode, bool isDoOut, string fc)
        {
            // Builds only the paging description, not the data. It sets 50 rows per page, orders
            // by sample number descending, and joins to the tree table on ZrCode.
            ZrDbComponent.PageInfo pageInfo = new ZrDbComponent.PageInfo();
            pageInfo.OnePageCount = 50;
            pageInfo.OrderByFields = " ORDER BY SampleID desc";
            pageInfo.JoinSelectOrderByFields = " ORDER BY a.SampleID desc";
            pageInfo.SelectFields = "a.SampleID,a.Quantity,a.Barcode,a.SendPerson,a.InDateTime,a.ZrCode,a.Status,a.OutPerson,a.OutDateTime";
            // The in-date and out-date header columns are included only when SampleManageShowTime
            // is set. ZrCode is listed without a header text.
            pageInfo.SelectFieldsForHeadText = string.Format("SampleID 样品编号,Quantity 数量,Barcode 条码,Status 状态,SendPerson 送样人{0},OutPerson 出库人{1},ZrCode",
                ZrApplicationMap.ApplicationData.SampleManageShowTime ? ",InDateTime 入库日期" : "",
                ZrApplicationMap.ApplicationData.SampleManageShowTime ? ", OutDateTime 出库日期" : "");
            pageInfo.TableName = "T_CK_SampleStorage a, T_BASE_JCTreeForUser b";
            // Placeholder {4} carries fc, while {0} to {3} are the optional filters, each empty
            // when unused. With isDoOut set, only rows at 已入库 or 返库 are listed, the same statuses
            // GetCanOutZrCode accepts.
            pageInfo.Where = string.Format(" WHERE a.IsDel=0 AND a.FC='{4}' AND b.FC='{4}' AND b.IsDel=0 AND a.ZrCode=b.ZrCode{0}{1}{2}{3}",
                string.IsNullOrEmpty(zrCode) ? "" : string.Format(" AND a.ZRCode='{0}'", SqlText(zrCode)),
                string.IsNullOrEmpty(sampleID) ? "" :
                string.Format(" AND a.SampleID LIKE '%{0}%'", SqlText(sampleID)),
                string.IsNullOrEmpty(barcode) ? "" : string.Format(" AND a.Barcode LIKE '%{0}%'", SqlText(barcode)),
                isDoOut ? string.Format(" AND (a.Status={0} OR a.Status={1})", (int)Enum_SampleStroageStatus.已入库, (int)Enum_SampleStroageStatus.返库) : "", SqlText(fc)
                );
            return pageInfo;
        }

        #endregion

        #region 返库 

        /// <summary>
        /// Sets the row to 返库 with the back person and time, and adds the statement from
        /// ZrCheckFlowUpdateFactory for step 试验. Both statements go through one ExecuteSqlTran
        /// call.
        /// </summary>
        public bool SetBackStroage(string zrcode, string sampleID,string backPerson, string fc)
        {
            List<string> listSql = new List<string>();
            // This UPDATE touches only live rows, and the time comes from the client clock
            // rather than the server.
            listSql.Add(string.Format("UPDATE T_CK_SampleStorage SET Status={0},BackDateTime='{1}',BackPerson='{2}' WHERE IsDel=0 AND SampleID='{3}' AND zrcode='{4}' AND FC='{5}'",
                (int)Enum_SampleStroageStatus.返库,
                DateTime.Now,
                SqlText(backPerson),
                SqlText(sampleID),
                SqlText(zrcode), SqlText(fc)));
            
            listSql.Add(ZrCheckFlow.ZrCheckFlowUpdateFactory.CreateInstace().GetUpdateSql(zrcode, sampleID, "试验", fc));
            
            // Success needs the value returned for these two statements to be exactly 2; any other
            // value gives false.
            return SQLObbeVik.ExecuteSqlTran(listSql) == 2;
        }
        #endregion

        #region 从样品流程信息获取当前在哪个阶段
        /// <summary>
        /// 获取样品当前流程
        /// </summary>
        /// <param name="zrcode"></param>
        /// <param name="sampleID"></param>
        /// <returns></returns>
        public Tuple<int, string> GetSampleStep(string zrcode, string sampleID, string fc)
        {
            string sql = string.Format("SELECT AllFlow,CurrentFlow,CurrentStep FROM T_CK_CheckFlowInfo WHERE IsDel=0 AND ZrCode='{0}' AND SampleID='{1}' AND FC='{2}'",
                SqlText(zrcode), SqlText(sampleID), SqlText(fc));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            // Exactly one live flow row must exist. None or several throw, with the ZrCode and
            // sample in the message.
            if (!(dt.Rows.Count == 1))
            {
                throw new Exception(string.Format("{0},{1}流程数据异常", zrcode, sampleID));
            }
            string currentStep = dt.Rows[0]["CurrentStep"].ToString();
            string allflow = dt.Rows[0]["AllFlow"].ToString();
            string currentFlow = dt.Rows[0]["CurrentFlow"].ToString();
            int index = 0;
            if (!string.IsNullOrEmpty(allflow))
            {
                // The index is the position of CurrentFlow in AllFlow split on 、. For example,
                // AllFlow 收样、试验、报告 with CurrentFlow 试验 gives 1, a CurrentFlow not in the list
                // gives -1, and an empty AllFlow leaves 0.
                index = Array.IndexOf(allflow.Split('、'), currentFlow);
            }
            return new Tuple<int, string>(index, currentStep);
        }
        #endregion

        #region 标签打印
        /// <summary>
        /// 样品编号获取样品信息
        /// </summary>
        /// <param name="SampleID"></param>
        /// <returns></returns>
        public DataTable GetDataBySampleID(string ZrCode, string SampleID, string fc)
        {
            // Inner joins the common, flow and tree rows for the sample, and left-joins the live
            // storage row. Status is therefore DBNull when the sample has no storage row, which
            // FormBatchScan shows as 未入库.
            string sql = string.Format(@"select CASE WHEN ISNULL(t3.CustomName,'')='' THEN t3.Name ELSE t3.CustomName END 样品名称,
            t1.SampleID,t1.TrustID,t1.TrustDepartmentName,t1.TrustDate, t4.Status
            from T_CK_CheckFlowInfo t2,T_BASE_JCTreeForUser t3,T_CK_CheckCommonInfo t1
            left join T_CK_SampleStorage t4 on t1.ZrCode=t4.ZrCode and t1.SampleID=t4.SampleID
            and t4.isdel=0 and t4.fC='{2}'
            WHERE t1.isdel=0 and t2.isdel=0 and t3.isdel=0
            and t1.fc='{2}' and t2.fc='{2}' and t3.fc='{2}'
            and t1.SampleID=t2.SampleID and t1.ZrCode=t2.ZrCode
            and t1.ZrCode=t3.ZrCode and t1.ZrCode='{0}' and t1.SampleID='{1}'", SqlText(ZrCode), SqlText(SampleID), SqlText(fc));
            return SQLObbeVik.QueryTable(sql);

        }
        
        #endregion

    }
    /// <summary>
    /// 样品出库状态
    /// </summary>
    public enum Enum_SampleStroageStatus
    {
        /// <summary>
        /// Stored in Status as the integer value. FormBatchScan compares the text 0 and 1 directly,
        /// so these numbers must stay as they are.
        /// </summary>
        已入库 = 0,
        已出库 = 1,
        返库 = 2
    }
}

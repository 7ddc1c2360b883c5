/*
 * Reads and writes per-code, per-FC configuration for check classes in SQL Server tables. General
 * settings live in T_CK_CheckClass, trust-number and record-number schemes in their own setting
 * tables, shared serial-number groups in T_CK_ShareSerialConfig, and display names come from
 * T_BASE_JCTreeForUser. Every statement is built as text with string.Format or concatenation, with
 * most values passed through escapeSql, and run through the static SQLObbeVik helper. Several
 * getters insert a default row when none is found and then call themselves to re-read it.
 * Multi-statement savers collect their statements in a list and run them in one ExecuteSqlTran
 * call; when a serial counter is restarted they log the change and reset the matching
 * SerialNumStatus flag from 1 to 0 on auto-numbered samples. ApplicationData.IsTrustIDByZrCode
 * decides whether trust-number settings are held per code or in one 'All' row per FC.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using BRARITOR.Model.TalmeTor;
using ZrLog;
using BRARITOR.Base.ZrLog;
using Exception = System.Exception;

namespace ZrCheckClassSetting
{
    /// <summary>
    /// Class BllCheckClass
    /// </summary>
    internal class BllCheckClass
    {
        /// <summary>
        /// 获取检测种类是否是常规检测
        /// </summary>
        /// <param name="ZrCode">The zr code.</param>
        /// <param name="fc">The fc.</param>
        /// <returns><c>true</c> if [get check class is common] [the specified zr code]; otherwise, <c>false</c>.</returns>
        public bool GetCheckClassIsCommon(string ZrCode, string fc)
        {
            // IsCommon is read from the live tree row (IsDel=0) for this code and FC. When no row
            // matches, the null from GetSingle is reported as false, so an unknown code reads as
            // not common.
            string strSql = string.Format(@"select IsCommon from T_BASE_JCTreeForUser where IsDel=0 AND ZRCode='{0}' AND FC='{1}'", escapeSql(ZrCode), escapeSql(fc));
            var ret = SQLObbeVik.GetSingle(strSql);
            if (ret == null) return false;
            return Convert.ToBoolean(ret);
        }

        /// <summary>
        /// 查询
        /// 说明：
        /// 1、关联T_BASE_JCTreeForUser，获取ZRCode的名称
        /// 2、如果没有数据，则新增指定的检测种类，并返回默认值
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="fc">The fc.</param>
        /// <returns>DataTable.</returns>
        public DataTable GetList(string code, string fc)
        {
            // Delegates to the single-code getListByZRCode, which creates a default
            // T_CK_CheckClass row on first read. The result is null when no row exists and none
            // could be created because the code is absent from T_BASE_JCTreeForUser for this FC.
            return getListByZRCode(code, fc);
        }

        /// <summary>
        /// 获取编号方案配置列表
        /// </summary>
        /// <param name="code">检测种类</param>
        /// <param name="fc">分厂ID</param>
        /// <returns>System.Data.DataTable.</returns>
        public DataTable GetRecordIDSet(string code, string fc)
        {
            // The query joins the record-number setting with the tree row of the same code, FC and
            // IsDel, so the result carries the columns of both tables.
            DataTable dt = SQLObbeVik.QueryTable(getRecordIDSetSql(code, fc));
            // When nothing is stored yet, a row holding only ZrCode and FC is inserted and the
            // method calls itself to read it back. Every other column of that row takes whatever
            // the table supplies.
            if (dt == null || dt.Rows.Count == 0)
            {
                AddDefaultValue_RecordID(code, fc);
                return GetRecordIDSet(code, fc);
            }
            return dt;
        }

        /// <summary>
        /// 获取委托单号设置
        /// </summary>
        /// <param name="codes">检测类别</param>
        /// <param name="fc">分厂ID</param>
        /// <returns>System.Data.DataTable.</returns>
        public DataTable GetRecordIDSet(List<string> codes, string fc)
        {
            // Unlike the single-code overload, this one builds one SELECT per code and joins them
            // with UNION ALL into a single query. It never inserts defaults, so codes without a
            // setting row are simply absent. For codes A and B the text is the A query, then UNION
            // ALL, then the B query.
            List<string> listSql = new List<string>(codes.Count);
            foreach (string code in codes)
            {
                listSql.Add(getRecordIDSetSql(code, fc));
            }
            return SQLObbeVik.QueryTable(string.Join(" UNION ALL ", listSql));
        }

        /// <summary>
        /// 获取编号方案配置SQL
        /// </summary>
        /// <param name="code">检测类别</param>
        /// <param name="fc">分厂ID</param>
        /// <returns>System.String.</returns>
        private string getRecordIDSetSql(string code, string fc)
        {
            // Shared by both GetRecordIDSet overloads. The LEFT JOIN keeps the setting row even
            // when the tree has no matching row, leaving the tree columns null.
            return string.Format("SELECT * FROM T_CK_RecordIDSetting a LEFT JOIN T_Base_JCTreeForUser b on a.ZRCode=b.ZRCode AND a.FC=b.FC AND a.IsDel=b.IsDel " +
                       " WHERE a.IsDel=0 AND a.ZrCode='{0}' AND a.FC='{1}'", escapeSql(code), escapeSql(fc));
        }


        /// <summary>
        /// 获取 取Model
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="fc">The fc.</param>
        /// <returns>T_CK_CheckClass.</returns>
        public T_CK_CheckClass GetModel(string code, string fc)
        {
            // Reuses the same lookup as GetList, so reading a model can also insert a default
            // T_CK_CheckClass row. Only the first row is mapped into the model, by DTOAutoMapper.
            DataTable dt = getListByZRCode(code, fc);
            if (dt.Rows.Count == 0) return null;
            return new DTOAutoMapper<T_CK_CheckClass>().FillModel(dt.Rows[0]);
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="list">检测种类列表</param>
        /// <param name="fc">分厂ID</param>
        /// <returns>System.Data.DataTable.</returns>
        public DataTable GetList(List<string> list, string fc)
        {
            // Filters in memory rather than in SQL; the list overload of getListByZRCode does the
            // work.
            return getListByZRCode(list, fc);
        }

        /// <summary>
        /// Gets the list by zrcode.
        /// </summary>
        /// <param name="zrcode">The zrcode.</param>
        /// <param name="fc">The fc.</param>
        /// <returns>DataTable.</returns>
        private DataTable getListByZRCode(string zrcode, string fc)
        {
            // CheckClassName takes CustomName when it is non-empty; a NULL CustomName also fails
            // the <> '' test, so Name is used. The IN subquery limits a.ZRCode to the requested
            // code, provided that code exists in the tree for this FC. FC is passed as {0} and
            // used twice.
            string strSql =
                string.Format(@"SELECT CASE WHEN  b.CustomName <>'' THEN  b.CustomName ELSE b.Name END CheckClassName,b.StandradCode,
                a.* FROM T_BASE_JCTreeForUser b,T_CK_CheckClass a WHERE a.FC=b.FC AND a.ZRCode=b.ZRCode AND b.IsDel=0 AND a.IsDel=0 AND a.FC='{0}' 
                AND a.ZRCode in( SELECT ZRCode from T_BASE_JCTreeForUser WHERE FC='{0}' AND ZrCode='{1}' )", escapeSql(fc), escapeSql(zrcode));
            DataTable dt = SQLObbeVik.QueryTable(strSql);
            // When no row is found, AddDefaultValue inserts one copied from the tree. Only when
            // exactly one row was inserted does the method re-query itself; otherwise it returns
            // null rather than an empty table.
            if (dt == null || dt.Rows.Count == 0)
            {
                if (AddDefaultValue(zrcode, fc))
                {
                    return getListByZRCode(zrcode, fc);
                }
                else
                {
                    return null;
                }
            }
            return dt;
        }

        /// <summary>
        /// Gets the list by zrcode.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <param name="fc">The fc.</param>
        /// <returns>DataTable.</returns>
        private DataTable getListByZRCode(List<string> list, string fc)
        {
            // A null or empty list returns null before any query runs.
            if (list == null || list.Count == 0) return null;
            // Loads every live check class for the FC in one query; the requested codes are picked
            // out afterwards on the client.
            string strSql =
                "SELECT CASE WHEN  b.CustomName <>'' THEN  b.CustomName ELSE b.Name END CheckClassName, a.* FROM T_CK_CheckClass a,T_BASE_JCTreeForUser b WHERE a.FC=b.FC AND a.ZRCode=b.ZRCode AND b.IsDel=0 AND a.IsDel=0 AND a.FC='" + escapeSql(fc) + "'";
            DataTable dt = SQLObbeVik.QueryTable(strSql);
            // Each code becomes one RowFilter term, with single quotes doubled as DataView
            // expressions also expect. For codes A and B the filter is ZRCode='A' OR ZRCode='B'.
            List<string> listFilter = new List<string>(list.Count);
            foreach (var info in list)
            {
                listFilter.Add("ZRCode='" + escapeSql(info) + "'");
            }
            // Filtering a copy leaves the queried table's own DefaultView untouched. ToTable then
            // returns only the matching rows, in a new table.
            DataView dv = dt.Copy().DefaultView;
            dv.RowFilter = string.Join(" OR ", listFilter);
            return dv.ToTable();
        }

        /// <summary>
        /// 添加默认值
        /// </summary>
        /// <param name="zrCode">中润编号</param>
        /// <param name="fc">The fc.</param>
        /// <returns><c>true</c> if [add default value] [the specified zr code]; otherwise, <c>false</c>.</returns>
        public bool AddDefaultValue(string zrCode, string fc)
        {
            // A null or empty code throws before any SQL runs.
            if (string.IsNullOrEmpty(zrCode))
                throw new Exception("没有中润编码。");

            // The insert-select copies ZRCode and FC from the first live tree row, so nothing is
            // inserted when the code is not in the tree for this FC. The result is true only when
            // exactly one row was added, and getListByZRCode uses that to decide whether to
            // re-read.
            string strSql = string.Format(@"INSERT INTO T_CK_CheckClass(ZRCode,FC) SELECT TOP 1 ZRCode,FC FROM T_BASE_JCTreeForUser WHERE IsDel=0 AND ZRCode='{0}' AND FC='{1}'", escapeSql(zrCode), escapeSql(fc));
            return SQLObbeVik.ExecuteSql(strSql) == 1;
        }

        /// <summary>
        /// Adds the default value委托编号.
        /// </summary>
        /// <param name="zrCode">The zr code.</param>
        /// <param name="fc">The fc.</param>
        /// <returns><c>true</c> if [add default value委托编号] [the specified zr code]; otherwise, <c>false</c>.</returns>
        /// <exception cref="Exception">没有中润编码。</exception>
        public bool AddDefaultValue_TrustID(string zrCode, string fc)
        {
            if (string.IsNullOrEmpty(zrCode))
                throw new Exception("没有中润编码。");

            // Unlike AddDefaultValue, this inserts with plain VALUES, so it adds the row whether
            // or not the code exists in the tree. GetTrustIDSetting passes 'All' here when
            // settings are shared per FC.
            string strSql = string.Format(@"INSERT INTO T_CK_TrustIDSetting(ZRCode,FC) VALUES('{0}','{1}')", escapeSql(zrCode), escapeSql(fc));
            return SQLObbeVik.ExecuteSql(strSql) == 1;
        }

        /// <summary>
        /// Adds the default value编号记录委托编号.
        /// </summary>
        /// <param name="zrCode">中润编码.</param>
        /// <param name="fc">The fc.</param>
        /// <returns><c>true</c> if [add default value编号记录委托编号] [the specified zr code]; otherwise, <c>false</c>.</returns>
        /// <exception cref="Exception">没有中润编码。</exception>
        public bool AddDefaultValue_RecordID(string zrCode, string fc)
        {
            if (string.IsNullOrEmpty(zrCode))
                throw new Exception("没有中润编码。");

            // Inserts with VALUES without checking the tree. GetRecordIDSet calls this before
            // re-reading itself.
            string strSql = string.Format(@"INSERT INTO T_CK_RecordIDSetting(ZrCode,FC)VALUES('{0}','{1}')", escapeSql(zrCode), escapeSql(fc));
            return SQLObbeVik.ExecuteSql(strSql) == 1;
        }
        /// <summary>
        /// 获取委托单流水号设置，如果没有则给定默认值
        /// </summary>
        /// <param name="zrcode">检测种类</param>
        /// <param name="fc">The fc.</param>
        /// <returns>System.Data.DataTable.</returns>
        public DataTable GetTrustIDSetting(string zrcode, string fc)
        {
            // ApplicationData.IsTrustIDByZrCode picks the storage scheme: either one setting row
            // per check code, or a single row whose ZrCode is the literal 'All' for the whole FC.
            if (ApplicationData.IsTrustIDByZrCode)
            {
                // The LEFT JOIN returns the setting row even when no matching T_BASE_JCTreeForUser
                // row exists, in which case Name is null.
                string strSql = string.Format(@"select top 1 CASE WHEN ISNULL(b.CustomName,'')='' THEN b.Name ELSE b.CustomName END Name,* from T_CK_TrustIDSetting a " +
                        "LEFT JOIN T_Base_JCTreeForUser b on a.ZRCode=b.ZRCode AND a.FC=b.FC AND a.IsDel=b.IsDel " +
                        "WHERE a.IsDel=0 AND a.ZrCode='{0}' AND a.FC='{1}'", escapeSql(zrcode), escapeSql(fc));
                DataTable dt = SQLObbeVik.QueryTable(strSql);
                // When the row is missing, a default is inserted for this code and the method
                // re-reads itself.
                if (dt == null || dt.Rows.Count == 0)
                {
                    AddDefaultValue_TrustID(zrcode, fc);
                    return GetTrustIDSetting(zrcode, fc);
                }
                return dt;
            }
            else
            {//根据FC取回配置
                // In the shared scheme the row is found by FC alone. An empty Name column is added
                // so callers see the same column as in the per-code branch.
                string strSql = string.Format(@"select *,'' Name from T_CK_TrustIDSetting WHERE IsDel=0 AND ZrCode='All' AND FC='{0}'", escapeSql(fc));
                DataTable dt = SQLObbeVik.QueryTable(strSql);
                if (dt == null || dt.Rows.Count == 0)
                {
                    // The default is inserted under 'All', and the method then re-reads through
                    // the same branch as long as the flag stays unchanged.
                    AddDefaultValue_TrustID("All", fc);
                    return GetTrustIDSetting(zrcode, fc);
                }
                return dt;
            }
        }

        /// <summary>
        /// Gets the trust id setting.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <param name="fc">The fc.</param>
        /// <returns>DataTable.</returns>
        public DataTable GetTrustIDSetting(List<string> list, string fc)
        {
            // Reads settings for several codes at once and, unlike the single-code overload, never
            // inserts defaults.
            string strSql = string.Empty;
            if (ApplicationData.IsTrustIDByZrCode)
            {
                // The codes are quoted and joined into one IN list; for codes A and B the clause
                // is a.ZrCode IN('A','B').
                strSql = string.Format(@"SELECT CASE WHEN ISNULL(b.CustomName,'')='' THEN b.Name ELSE b.CustomName END Name,* FROM T_CK_TrustIDSetting a " +
                    "LEFT JOIN T_Base_JCTreeForUser b on a.ZRCode=b.ZRCode AND a.FC=b.FC AND a.IsDel=b.IsDel WHERE a.IsDel=0 AND a.ZrCode IN('{0}') AND a.FC='{1}'",
                                       string.Join("','", list.Select(x => escapeSql(x))), escapeSql(fc));
            }
            else
            {//根据FC取回配置
                // In the shared scheme the list is ignored and the single 'All' row for the FC is
                // returned.
                strSql = "SELECT *,'' Name FROM T_CK_TrustIDSetting WHERE IsDel=0 AND ZrCode='All' AND FC='" + escapeSql(fc) + "'";
            }
            return SQLObbeVik.QueryTable(strSql);
        }

        /// <summary>
        /// 保存委托单设置
        /// </summary>
        /// <param name="models">The models.</param>
        /// <returns>bool.</returns>
        public bool SaveTrustIDSetting(T_CK_TrustIDSetting[] models)
        {
            StringBuilder sb = new StringBuilder();
            List<string> listSql = new List<string>();
            // Each model adds one UPDATE, plus one reset statement when its serial is restarted.
            // All statements are applied together by ExecuteSqlTran at the end.
            foreach (T_CK_TrustIDSetting info in models)
            {
                // Booleans are written as 'True' or 'False' text, which SQL Server converts to
                // bit. The WHERE key uses the model's code only in the per-code scheme; otherwise
                // it targets the 'All' row, so with several models every update hits that same row
                // and the last one in the array wins.
                sb.Clear().AppendFormat("UPDATE T_CK_TrustIDSetting SET TrustID_Prefix='{0}',", escapeSql(info.TrustID_Prefix))
                    .AppendFormat("TrustID_HaveYear='{0}',TrustID_YearLength='{1}',", escapeSql(info.TrustID_HaveYear), escapeSql(info.TrustID_YearLength))
                    .AppendFormat("TrustID_Division1='{0}',TrustID_HaveMonth='{1}',TrustID_Division2='{2}',TrustID_HaveDay='{3}',", escapeSql(info.TrustID_Division1), escapeSql(info.TrustID_HaveMonth), escapeSql(info.TrustID_Division2), escapeSql(info.TrustID_HaveDay))
                    .AppendFormat("TrustID_Division3='{0}',TrustID_SerialLength='{1}',TrustID_Suffix='{2}',", escapeSql(info.TrustID_Division3), escapeSql(info.TrustID_SerialLength), escapeSql(info.TrustID_Suffix))
                    .AppendFormat("RestartSerialTrustID='{0}',TrustID_Start='{1}',TrustID_SerialMode='{2}'", escapeSql(info.RestartSerialTrustID), escapeSql(info.TrustID_Start), escapeSql(info.TrustID_SerialMode))
                    .AppendFormat(" WHERE IsDel=0 AND ZrCode='{0}' AND FC='{1}'", escapeSql(ApplicationData.IsTrustIDByZrCode ? info.ZrCode : "All"), escapeSql(info.FC));
                listSql.Add(sb.ToString());

                // The operation log is written while statements are still being collected, so it
                // is recorded before the transaction runs and regardless of its outcome.
                if (info.RestartSerialTrustID)
                {
                    string strMsg = string.Format("重新计数委托编号流水，中润编码：{0};重新计数初始值：{1}.", info.ZrCode, info.TrustID_Start);
                    ZrLogFactory.SaveOperationLog(LogTypeEnum.修改设置, strMsg, info.FC);
                    // A restart clears TrustIDSerialNumStatus from 1 to 0 on live, auto-numbered
                    // samples (IsManualCode=0). In the per-code scheme only this code's samples
                    // are touched; in the shared scheme it is every sample in the FC.
                    if (ApplicationData.IsTrustIDByZrCode)
                    {
                        listSql.Add(string.Format("UPDATE T_CK_CheckCommonInfo SET TrustIDSerialNumStatus=0 WHERE IsDel=0 AND ZRCode='{0}' AND IsManualCode=0 AND TrustIDSerialNumStatus=1 AND FC='{1}';",
                                                   escapeSql(info.ZrCode), escapeSql(info.FC)));
                    }
                    else
                    {
                        listSql.Add(string.Format("UPDATE T_CK_CheckCommonInfo SET TrustIDSerialNumStatus=0 WHERE IsDel=0 AND IsManualCode=0 AND TrustIDSerialNumStatus=1 AND FC='{0}';",
                                                   escapeSql(info.FC)));
                    }
                }
            }
            // Returns true when ExecuteSqlTran returns a positive number.
            return SQLObbeVik.ExecuteSqlTran(listSql) > 0;
        }

        /// <summary>
        /// Saves the record id setting.
        /// </summary>
        /// <param name="models">The models.</param>
        /// <returns><c>true</c> if XXXX, <c>false</c> otherwise.</returns>
        public bool SaveRecordIDSetting(T_CK_RecordIDSetting[] models)
        {
            StringBuilder sb = new StringBuilder();
            List<string> listSql = new List<string>();
            foreach (T_CK_RecordIDSetting info in models)
            {
                // The RecordID_Mode column is filled from the model's RecordID_Model property.
                // Record-number settings are always keyed by the model's own ZrCode; there is no
                // shared 'All' row here.
                sb.Clear().AppendFormat("UPDATE T_CK_RecordIDSetting SET RecordID_Prefix='{0}',RecordID_Mode='{1}',", escapeSql(info.RecordID_Prefix), escapeSql(info.RecordID_Model))
                    .AppendFormat("RecordID_HaveYear='{0}',RecordID_YearLength='{1}',", escapeSql(info.RecordID_HaveYear), escapeSql(info.RecordID_YearLength))
                    .AppendFormat("RecordID_Division1='{0}',RecordID_HaveMonth='{1}',RecordID_Division2='{2}',RecordID_HaveDay='{3}',", escapeSql(info.RecordID_Division1), escapeSql(info.RecordID_HaveMonth), escapeSql(info.RecordID_Division2), escapeSql(info.RecordID_HaveDay))
                    .AppendFormat("RecordID_Division3='{0}',RecordID_SerialLength='{1}',RecordID_Suffix='{2}',", escapeSql(info.RecordID_Division3), escapeSql(info.RecordID_SerialLength), escapeSql(info.RecordID_Suffix))
                    .AppendFormat("RestartSerialRecordID='{0}',RecordID_Start='{1}',RecordID_SerialMode='{2}'", escapeSql(info.RestartSerialRecordID), escapeSql(info.RecordID_Start), escapeSql(info.RecordID_SerialMode))
                    .AppendFormat(" WHERE IsDel=0 AND ZrCode='{0}' AND FC='{1}'", escapeSql(info.ZrCode), escapeSql(info.FC));
                listSql.Add(sb.ToString());

                // A restart logs the change and, in the same transaction, clears
                // RecordIDSerialNumStatus from 1 to 0 for this code's live auto-numbered samples.
                if (info.RestartSerialRecordID)
                {
                    string strMsg = string.Format("重新计数记录编号流水，中润编码：{0};重新计数初始值：{1}.", info.ZrCode, info.RecordID_Start);
                    ZrLogFactory.SaveOperationLog(LogTypeEnum.修改设置, strMsg, info.FC);

                    listSql.Add(string.Format("UPDATE T_CK_CheckCommonInfo SET RecordIDSerialNumStatus=0 WHERE IsDel=0 AND ZRCode='{0}' AND IsManualCode=0 AND RecordIDSerialNumStatus=1 AND FC='{1}';",
                                                    escapeSql(info.ZrCode), escapeSql(info.FC)));
                }
            }
            return SQLObbeVik.ExecuteSqlTran(listSql) > 0;
        }

        /// <summary>
        /// Gets the save base information set SQL.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>string.</returns>
        private string getSaveBaseInfoSetSql(T_CK_CheckClass model)
        {
            // Builds one UPDATE covering every general setting of a check class. Each AppendFormat
            // after the first begins with a comma, so a new column must be added the same way,
            // before the WHERE clause.
            StringBuilder sb = new StringBuilder();
            // Booleans arrive as 'True' or 'False' and numbers as their text, relying on SQL
            // Server's implicit conversion. Null values become empty strings through escapeSql.
            sb.AppendFormat("UPDATE T_CK_CheckClass SET CheckClassType='{0}',IsAutoResult='{1}',", escapeSql(model.CheckClassType), escapeSql(model.IsAutoResult))
                .AppendFormat("ChargeMode='{0}',IsGather='{1}',TestPersonCount='{2}'", escapeSql(model.ChargeMode), escapeSql(model.IsGather), escapeSql(model.TestPersonCount))
                .AppendFormat(",IsReportAlert='{0}',IsTrialAlert='{1}'", escapeSql(model.IsReportAlert), escapeSql(model.IsTrialAlert))
                .AppendFormat(",IsShowSeal='{0}',IsPaidReport='{1}',IsRecheck='{2}'", escapeSql(model.IsShowSeal), escapeSql(model.IsPaidReport), escapeSql(model.IsRecheck))
                .AppendFormat(",Authentication='{0}',IsShowQRCode='{1}'", escapeSql(model.Authentication), escapeSql(model.IsShowQRCode))
                .AppendFormat(",IsAddReportIdByTrust='{0}',IsAddReportIdByDay='{1}'", escapeSql(model.IsAddReportIdByTrust), escapeSql(model.IsAddReportIdByDay))
                .AppendFormat(",WhenReportIDCreate='{0}', WhenRecordIDCreate='{1}'", escapeSql(model.WhenReportIDCreate), escapeSql(model.WhenRecordIDCreate))
                .AppendFormat(",IsOpenTempReport='{0}'", escapeSql(model.IsOpenTempReport))
                .AppendFormat(",TableNames='{0}',DllFileName='{1}'", escapeSql(model.TableNames), escapeSql(model.DllFileName))
                .AppendFormat(",IsComponentPosition='{0}'", escapeSql(model.IsComponentPosition))
                .AppendFormat(",IsAssignAuditPerson='{0}',MoreAgeDayReportIDSuffix='{1}'", escapeSql(model.IsAssignAuditPerson), escapeSql(model.MoreAgeDayReportIDSuffix))
                .AppendFormat( ",IsUploadRecord='{0}'", escapeSql(model.IsUploadRecord))
                .AppendFormat( ",IsFileToFtp='{0}'", escapeSql(model.IsFileToFtp))
                .AppendFormat( ",IsUploadTrust='{0}'", escapeSql(model.IsUploadTrust))
                .AppendFormat( ",IsUseQty='{0}'", escapeSql(model.IsUseQty))
                .AppendFormat( ",IsOpenRecord='{0}'", escapeSql(model.IsOpenRecord))
                .AppendFormat( ",NoNewLine_MachInfo='{0}'", escapeSql(model.NoNewLine_MachInfo))
                .AppendFormat(",IsTogetherPassBackSameTrust='{0}'", escapeSql(model.IsTogetherPassBackSameTrust))
                .AppendFormat(",MachineIds='{0}'",escapeSql(model.MachineIds))
                .AppendFormat(",CheckClassify='{0}'", escapeSql(model.CheckClassify))
                .AppendFormat(",HaiMaidetectionTestId='{0}'", escapeSql(model.HaiMaidetectionTestId))
                .AppendFormat(",HaiMaidetectionTestParentId='{0}'", escapeSql(model.HaiMaidetectionTestParentId))
                .AppendFormat(" WHERE IsDel=0 AND ZRCode='{0}' AND FC='{1}'", escapeSql(model.ZRCode), escapeSql(model.FC));
            return sb.ToString();
        }

        /// <summary>
        /// 保存基本信息设置
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>错误信息，成功时为null.</returns>
        public string SaveBaseInfoSet(T_CK_CheckClass model, ModifyCheckClass modifyCheckClass)
        {
            // The general-settings update always runs; the history insert below is added only when
            // the classification changes.
            List<string> listSql = new List<string>();
            listSql.Add(getSaveBaseInfoSetSql(model));
            // When CheckClassify changes, each distinct TrustID among live samples of this code
            // that still hold the old classification gets a T_CK_TDHFCCMC row recording the
            // previous TableNames and DllFileName. CheckClassifyBefore is written unquoted, so it
            // must format as a number. NOT EXISTS skips TrustIDs that already have a live row, so
            // saving twice does not duplicate them.
            if (modifyCheckClass.CheckClassifyNew != modifyCheckClass.CheckClassifyBefore)
            {
                string strSql = "WITH temp AS(SELECT TrustID,ZRCode,FC FROM T_CK_CheckCommonInfo a " +
                                                                    string.Format(" WHERE a.ZRCode='{0}' AND a.FC='{1}' AND a.CheckClassify={2} AND a.IsDel=0", escapeSql(modifyCheckClass.ZRCode), escapeSql(model.FC), modifyCheckClass.CheckClassifyBefore) +
                                 " GROUP BY TrustID,ZRCode,FC) " +
                                 "INSERT INTO T_CK_TDHFCCMC(TrustID,ZRCode,FC,TableNames,DllFileName)" +
                                                                    string.Format("SELECT TrustID,'{0}','{1}','{2}','{3}' FROM temp", escapeSql(modifyCheckClass.ZRCode), escapeSql(model.FC), escapeSql(modifyCheckClass.TableNamesBefore), escapeSql(modifyCheckClass.DllFileNameBefore)) +
                                                                    string.Format(" WHERE NOT EXISTS(SELECT 1 FROM T_CK_TDHFCCMC WHERE T_CK_TDHFCCMC.TrustID=temp.TrustID AND T_CK_TDHFCCMC.ZRCode=temp.ZRCode AND T_CK_TDHFCCMC.FC=temp.FC AND IsDel=0)");
                listSql.Add(strSql);
            }
            // Only an exception counts as failure: the statements and the exception go to the file
            // log and the exception message is returned. The count from ExecuteSqlTran is ignored,
            // and success returns null.
            try
            {
                SQLObbeVik.ExecuteSqlTran(listSql);
                return null;
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(string.Join(Environment.NewLine, listSql));
                ZrLog4Net.File.WriteException(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// Saves the base information set.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="listZRCode">The list zr code.</param>
        /// <param name="listProperty">The list property.</param>
        /// <returns>System.Int32.</returns>
        public int SaveBaseInfoSet(T_CK_CheckClass model, List<string> listZRCode, List<string> listProperty)
        {
            // Writes only the chosen properties of one model to many codes. The SET clause is
            // built once, and a WHERE for each code is appended to it.
            string strSql = getSaveBaseInfoSetSqlForBatch(model, listProperty);

            List<string> listSql = new List<string>(listZRCode.Count);
            foreach (string info in listZRCode)
            {
                // Each statement starts with a space before the shared SET text. All of them run
                // in one transaction, whose return value is passed through.
                listSql.Add(string.Format(" {0} WHERE IsDel=0 AND ZRCode='{1}' AND FC='{2}'",
                                                          strSql, escapeSql(info), escapeSql(model.FC)));
            }

            return SQLObbeVik.ExecuteSqlTran(listSql);
        }



        /// <summary>
        /// Gets the save base information set SQL for batch.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="listProperty">The list property.</param>
        /// <returns>System.String.</returns>
        private string getSaveBaseInfoSetSqlForBatch(T_CK_CheckClass model, List<string> listProperty)
        {
            List<string> list = new List<string>(listProperty.Count);
            // Each name in listProperty must be both a public property of the model and a column
            // of T_CK_CheckClass, because it is used for reflection and inserted unquoted as the
            // column name. A name with no matching property makes GetProperty return null and the
            // call throws, and a null value becomes an empty literal. For IsGather true and
            // ChargeMode X the result is UPDATE T_CK_CheckClass SET
            // IsGather='True',ChargeMode='X'.
            Type type = model.GetType();
            foreach (string info in listProperty)
            {
                list.Add(string.Format("{0}='{1}'", info, escapeSql(type.GetProperty(info).GetValue(model, null))));
            }
            return string.Format("UPDATE T_CK_CheckClass SET {0}", string.Join(",", list));
        }

        /// <summary>
        /// Gets the sample count for null report identifier.
        /// </summary>
        /// <param name="zrcode">The zrcode.</param>
        /// <param name="fc">The fc.</param>
        /// <returns>System.Int32.</returns>
        public int GetSampleCountForNullReportID(string zrcode, string fc)
        {
            // Counts live auto-numbered samples of this code whose ReportID is empty. LEN ignores
            // trailing spaces, so a value of only spaces also counts, while a NULL ReportID has
            // NULL length and is not counted.
            string strSql = string.Format(@"SELECT COUNT(*) FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND IsManualCode=0 AND ZrCode='{0}' AND LEN(ReportID)=0 AND FC='{1}'", escapeSql(zrcode), escapeSql(fc));
            return SQLObbeVik.GetSingle(strSql).ObjectToInt();
        }

        /// <summary>
        /// Gets the sample count for null record identifier.
        /// </summary>
        /// <param name="zrcode">The zrcode.</param>
        /// <param name="fc">The fc.</param>
        /// <returns>System.Int32.</returns>
        public int GetSampleCountForNullRecordID(string zrcode, string fc)
        {
            // Counts auto-numbered samples that still have an empty RecordID, as
            // GetSampleCountForNullReportID does for ReportID.
            string strSql = string.Format(@"SELECT COUNT(*) FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND IsManualCode=0 AND ZrCode='{0}' AND LEN(RecordID)=0 AND FC='{1}'", escapeSql(zrcode), escapeSql(fc));
            return SQLObbeVik.GetSingle(strSql).ObjectToInt();
        }

        /// <summary>
        /// 保存样品编号设置
        /// </summary>
        /// <param name="listModel"></param>
        /// <returns></returns>
        public int SaveSampleIDSet(List<T_CK_CheckClass> listModel)
        {
            // One StringBuilder is reused for every model and cleared after each statement is
            // stored.
            List<string> listSql = new List<string>();
            StringBuilder sb = new StringBuilder();
            foreach (T_CK_CheckClass info in listModel)
            {
                sb.Append(string.Format("UPDATE T_CK_CheckClass SET SampleID_Mode='{0}',", escapeSql(info.SampleID_Mode)));
                sb.Append(string.Format("SampleID_Prefix='{0}',SampleID_HaveYear='{1}',", escapeSql(info.SampleID_Prefix), escapeSql(info.SampleID_HaveYear)));
                sb.Append(string.Format("SampleID_YearLength='{0}',SampleID_Division1='{1}',SampleID_HaveMonth='{2}',SampleID_Division2='{3}',", escapeSql(info.SampleID_YearLength), escapeSql(info.SampleID_Division1), escapeSql(info.SampleID_HaveMonth), escapeSql(info.SampleID_Division2)));
                sb.Append(string.Format("SampleID_HaveDay='{0}',SampleID_Division3='{1}',", escapeSql(info.SampleID_HaveDay), escapeSql(info.SampleID_Division3)));
                // When the model uses a shared serial, the serial mode, length, restart flag and
                // start are left out, so the values written for its shared group by
                // getSaveSampleIDSerialInfoSql stay in place. Each optional fragment ends with a
                // comma so that the suffix can close the SET list.
                if (!info.IsShareSampleID)
                {
                    sb.Append(string.Format("SampleID_SerialMode='{0}',SampleID_SerialLength='{1}',", escapeSql(info.SampleID_SerialMode), escapeSql(info.SampleID_SerialLength)));
                    sb.Append(string.Format("RestartSerialSampleID='{0}',SampleID_Start='{1}',", escapeSql(info.RestartSerialSampleID), escapeSql(info.SampleID_Start)));
                }
                sb.Append(string.Format("SampleID_Suffix='{0}'", escapeSql(info.SampleID_Suffix)));
                sb.Append(string.Format(" WHERE IsDel=0 AND ZRCode='{0}' AND FC='{1}'", escapeSql(info.ZRCode), escapeSql(info.FC)));
                listSql.Add(sb.ToString());
                sb.Clear();

                // The restart flag is checked regardless of IsShareSampleID. When it is set, the
                // change is logged and live auto-numbered samples of this code have
                // SampleIDSerialNumStatus cleared from 1 to 0.
                if (info.RestartSerialSampleID)
                {
                    string strMsg = string.Format("重新计数样品编号流水，中润编码：{0};重新计数初始值：{1}.", info.ZRCode, info.SampleID_Start);
                    ZrLogFactory.SaveOperationLog(LogTypeEnum.修改设置, strMsg, info.FC);
                    listSql.Add(string.Format("UPDATE T_CK_CheckCommonInfo SET SampleIDSerialNumStatus=0 WHERE IsDel=0 AND ZRCode='{0}' AND IsManualCode=0 AND SampleIDSerialNumStatus=1 AND FC='{1}';",
                                                    escapeSql(info.ZRCode), escapeSql(info.FC)));
                }
            }
            // All updates and resets for the whole list run as one transaction, and its return
            // value is passed through.
            return SQLObbeVik.ExecuteSqlTran(listSql);
        }

        /// <summary>
        /// Saves the report identifier set.
        /// </summary>
        /// <param name="listModel">The list model.</param>
        /// <returns>System.Int32.</returns>
        public int SaveReportIDSet(List<T_CK_CheckClass> listModel)
        {
            List<string> listSql = new List<string>();
            StringBuilder sb = new StringBuilder();
            foreach (T_CK_CheckClass info in listModel)
            {
                sb.Append(string.Format("UPDATE T_CK_CheckClass SET ReportID_Mode='{0}',", escapeSql(info.ReportID_Mode)));
                sb.Append(string.Format("ReportID_Prefix='{0}',ReportID_HaveYear='{1}',", escapeSql(info.ReportID_Prefix), escapeSql(info.ReportID_HaveYear)));
                sb.Append(string.Format("ReportID_YearLength='{0}',ReportID_Division1='{1}',ReportID_HaveMonth='{2}',ReportID_Division2='{3}',", escapeSql(info.ReportID_YearLength), escapeSql(info.ReportID_Division1), escapeSql(info.ReportID_HaveMonth), escapeSql(info.ReportID_Division2)));
                sb.Append(string.Format("ReportID_HaveDay='{0}',ReportID_Division3='{1}',", escapeSql(info.ReportID_HaveDay), escapeSql(info.ReportID_Division3)));
                // This report-number save also tests IsShareSampleID to decide whether the serial
                // fields are written; when it is set they are left as stored.
                if (!info.IsShareSampleID)
                {
                    sb.Append(string.Format("ReportID_SerialMode='{0}',ReportID_SerialLength='{1}',", escapeSql(info.ReportID_SerialMode), escapeSql(info.ReportID_SerialLength)));
                    sb.Append(string.Format("RestartSerialReportID='{0}',ReportID_Start='{1}',", escapeSql(info.RestartSerialReportID), escapeSql(info.ReportID_Start)));
                }
                sb.Append(string.Format("ReportID_Suffix='{0}'", escapeSql(info.ReportID_Suffix)));
                sb.Append(string.Format(" WHERE IsDel=0 AND ZRCode='{0}' AND FC='{1}';", escapeSql(info.ZRCode), escapeSql(info.FC)));
                listSql.Add(sb.ToString());
                sb.Clear();

                // A restart is recorded twice, in the operation log and in the file log, before
                // the reset statement is queued.
                if (info.RestartSerialReportID)
                {
                    string strMsg = string.Format("重新计数报告编号流水，中润编码：{0};重新计数初始值：{1}.", info.ZRCode, info.ReportID_Start);
                    ZrLogFactory.SaveOperationLog(LogTypeEnum.修改设置, strMsg, info.FC);
                    ZrLog4Net.File.WriteLine(strMsg);
                    listSql.Add(string.Format("UPDATE T_CK_CheckCommonInfo SET ReportIDSerialNumStatus=0 WHERE IsDel=0 AND ZRCode='{0}' AND IsManualCode=0 AND ReportIDSerialNumStatus=1 AND FC='{1}';",
                                                    escapeSql(info.ZRCode), escapeSql(info.FC)));
                }
            }
            return SQLObbeVik.ExecuteSqlTran(listSql);
        }
        /// <summary>
        /// 保存样品编号设置
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int SaveSampleIDSet(T_CK_CheckClass model)
        {
            // This single-model overload has no ZRCode condition and no IsDel filter, so it
            // rewrites the sample-number scheme of every row with this FC, deleted ones included.
            // Prefix and suffix are not written, and the number of affected rows is returned.
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("UPDATE T_CK_CheckClass SET SampleID_Mode='{0}',", escapeSql(model.SampleID_Mode)));
            sb.Append(string.Format("SampleID_HaveYear='{0}',SampleID_YearLength='{1}',SampleID_Division1='{2}',SampleID_HaveMonth='{3}',SampleID_Division2='{4}',", escapeSql(model.SampleID_HaveYear), escapeSql(model.SampleID_YearLength), escapeSql(model.SampleID_Division1), escapeSql(model.SampleID_HaveMonth), escapeSql(model.SampleID_Division2)));
            sb.Append(string.Format("SampleID_HaveDay='{0}',SampleID_Division3='{1}',SampleID_SerialMode='{2}',SampleID_SerialLength='{3}',", escapeSql(model.SampleID_HaveDay), escapeSql(model.SampleID_Division3), escapeSql(model.SampleID_SerialMode), escapeSql(model.SampleID_SerialLength)));
            sb.Append(string.Format("RestartSerialSampleID='{0}' WHERE FC='{1}'", escapeSql(model.RestartSerialSampleID), escapeSql(model.FC)));
            return SQLObbeVik.ExecuteSql(sb.ToString());
        }

        /// <summary>
        /// 保存报告编号设置
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int SaveReportIDSet(T_CK_CheckClass model)
        {
            // Like the single-model SaveSampleIDSet, this updates every live row of the FC
            // regardless of code, and leaves prefix and suffix unchanged.
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("UPDATE T_CK_CheckClass SET ReportID_Mode='{0}',", escapeSql(model.ReportID_Mode)));
            sb.Append(string.Format("ReportID_HaveYear='{0}',ReportID_YearLength='{1}',ReportID_Division1='{2}',ReportID_HaveMonth='{3}',ReportID_Division2='{4}',", escapeSql(model.ReportID_HaveYear), escapeSql(model.ReportID_YearLength), escapeSql(model.ReportID_Division1), escapeSql(model.ReportID_HaveMonth), escapeSql(model.ReportID_Division2)));
            sb.Append(string.Format("ReportID_HaveDay='{0}',ReportID_Division3='{1}',ReportID_SerialMode='{2}',ReportID_SerialLength='{3}',", escapeSql(model.ReportID_HaveDay), escapeSql(model.ReportID_Division3), escapeSql(model.ReportID_SerialMode), escapeSql(model.ReportID_SerialLength)));
            sb.Append(string.Format("RestartSerialReportID='{0}' WHERE IsDel=0 AND FC='{1}'", escapeSql(model.RestartSerialReportID), escapeSql(model.FC)));
            return SQLObbeVik.ExecuteSql(sb.ToString());
        }
        /// <summary>
        /// 保存设置
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool SaveShareSerialItems(T_CK_CheckClass model)
        {
            var old = SQLObbeVik.GetSingle("SELECT ShareSerialItems FROM T_CK_CheckClass WHERE IsDel=0 and ZRCode='" + escapeSql(model.ZRCode) + "' AND FC='" + escapeSql(model.FC) + "'");
            var oldStr = old == null ? "" : old.ToString();
            List<string> listsql = new List<string>();
            StringBuilder sb = new StringBuilder();
            // ShareSerialItems is a comma-separated list of codes, and every listed code gets the
            // whole list written to its row, so each member records the full group. For A,B two
            // updates run, each setting ShareSerialItems to A,B on one code.
            string[] iems = model.ShareSerialItems.Split(',');
            foreach (string info in iems)
            {
                sb.Append(string.Format("UPDATE T_CK_CheckClass SET ShareSerialItems='{0}'", escapeSql(model.ShareSerialItems)));
                sb.Append(string.Format(" WHERE ZRCode='{0}' AND FC='{1}'", escapeSql(info), escapeSql(model.FC)));
                listsql.Add(sb.ToString());
                sb.Clear();
            }
            // Returns true only when ExecuteSqlTran returns exactly the number of statements sent.
            return (SQLObbeVik.ExecuteSqlTran(listsql) == listsql.Count ? 1 : 0) == 1;
        }

        /// <summary>
        /// Takes a comma-separated code list, issues one SELECT per code joined by UNION ALL, and
        /// maps each code to its display name (CustomName when set, Name otherwise). Returns null
        /// when no code is found. A code repeated in the input yields repeated rows, and
        /// Dictionary.Add throws on the second one.
        /// </summary>
        public Dictionary<string, string> GetNameByCode(string zrCodes, string fc)
        {
            string[] codes = zrCodes.Split(',');
            List<string> list = new List<string>();
            foreach (string singleCode in codes)
            {
                list.Add(string.Format("SELECT zrcode,CASE WHEN ISNULL(CustomName,'')='' THEN Name ELSE CustomName END nn FROM [dbo].[T_BASE_JCTreeForUser] WHERE IsDel=0 AND ZRCode='{0}' AND FC='{1}'", escapeSql(singleCode), escapeSql(fc)));
            }
            DataTable dt = SQLObbeVik.QueryTable(string.Join(" UNION ALL ", list));
            if (dt == null || dt.Rows.Count == 0) return null;
            Dictionary<string, string> di = new Dictionary<string, string>();
            foreach (DataRow dr in dt.Rows)
            {
                di.Add(dr["zrcode"].ToString(), dr["nn"].ToString());
            }
            return di;
        }
        /// <summary>
        /// 获取检测种类信息
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetCheckClassInfo(string fc)
        {
            // Maps every live, non-empty tree code of the FC to its display name. ToDictionary
            // throws if the same code appears in two live rows.
            DataTable dt = SQLObbeVik.QueryTable("SELECT ZRCode, CASE WHEN ISNULL(CustomName,'')='' THEN Name ELSE CustomName END Name FROM [dbo].[T_BASE_JCTreeForUser] WHERE IsDel=0 AND ZRCode<>'' AND FC='" + escapeSql(fc) + "'");
            return dt.Rows.Cast<DataRow>().ToDictionary(x => x[0].ToString(), x => x[1].ToString());
        }
        /// <summary>
        /// 获取共用设置
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        public DataTable GetShareSerialConfig(string fc)
        {
            // Returns the live shared-serial groups of the FC, with the items and classify columns
            // renamed for display. RowID is the key later passed to update and delete.
            return SQLObbeVik.QueryTable("SELECT RowID,ShareSerialItems 共用配置,Classify 类别,ConfigId FROM [dbo].[T_CK_ShareSerialConfig] WHERE IsDel=0 AND FC='" + escapeSql(fc) + "'");
        }
        /// <summary>
        /// 添加共享序列号配置
        /// </summary>
        /// <returns></returns>
        public bool AddShareSerialConfig(List<string> listItem, SampleIDSerialInfo model, string classify, long configId)
        {
            // The serial settings of every member code are queued first, then the insert of the
            // group row itself, all in one ExecuteSqlTran call. configId is written unquoted as a
            // number.
            List<string> listSql = getSaveSampleIDSerialInfoSql(listItem, model, classify);
            listSql.Add(string.Format("INSERT INTO T_CK_ShareSerialConfig(ShareSerialItems,Classify,FC,ConfigId) VALUES('{0}','{1}','{2}',{3})", escapeSql(string.Join(",", listItem)), escapeSql(classify), escapeSql(model.FC), configId));
            return SQLObbeVik.ExecuteSqlTran(listSql) > 0;
        }
        /// <summary>
        /// 存在此配置
        /// </summary>
        /// <param name="configId"></param>
        /// <returns></returns>
        public bool ExistsConfigId(long configId)
        {
            // ConfigId is checked across the whole table; the clause has no IsDel or FC condition.
            return SQLObbeVik.DataExists("T_CK_ShareSerialConfig", string.Format("ConfigId={0}", configId));
        }
        /// <summary>
        /// 修改共享序列号配置
        /// </summary>
        /// <param name="listItem"></param>
        /// <param name="model"></param>
        /// <param name="classify"></param>
        /// <returns></returns>
        public bool UpdateShareSerialConfig(int rowID, List<string> listItem, SampleIDSerialInfo model, string classify, bool firstSetConfigId, long configId)
        {
            List<string> listSql = getSaveSampleIDSerialInfoSql(listItem, model, classify);
            // When firstSetConfigId is true and configId is positive, ConfigId is set and the
            // WHERE gains ISNULL(ConfigId,0)=0, so an id is only written onto a row that has none.
            // Otherwise both placeholders receive null, which string.Format renders as nothing.
            // For row 5, items A and B and id 9 the text is UPDATE T_CK_ShareSerialConfig SET
            // ShareSerialItems='A,B',ConfigId=9 WHERE RowID=5 AND ISNULL(ConfigId,0)=0.
            listSql.Add(string.Format("UPDATE T_CK_ShareSerialConfig SET ShareSerialItems='{0}'{1} WHERE RowID={2}{3}", escapeSql(string.Join(",", listItem)), (firstSetConfigId && configId > 0) ? string.Format(",ConfigId={0}", configId) : null, rowID, (firstSetConfigId && configId > 0) ? " AND ISNULL(ConfigId,0)=0" : null));
            // Any positive count gives true, and the member updates alone can produce one even if
            // the guarded row update matched nothing.
            return SQLObbeVik.ExecuteSqlTran(listSql) > 0;
        }
        /// <summary>
        /// 是否存在指定的中润编码(已经存在返回true)
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="classify"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool IsExistsShareSerialConfig(string zrCode, int rowID, string classify, string fc)
        {
            // The list is wrapped in commas so the code is matched only as a whole list item.
            // Passing rowID 0 checks every row, while any other value leaves that row out, which
            // lets an edit of a config skip its own entry.
            object ret = SQLObbeVik.GetSingle(string.Format("SELECT ShareSerialItems FROM [dbo].[T_CK_ShareSerialConfig] WHERE IsDel=0 AND Classify='{0}' AND FC='{1}' AND ','+ShareSerialItems+',' LIKE '%,{2},%'{3}", escapeSql(classify), escapeSql(fc), escapeSql(zrCode), rowID == 0 ? "" : string.Format(" AND RowID<>{0}", rowID)));
            return ret != null && ret.ToString() != "";
        }
        /// <summary>
        /// 是否是共用设置( true 已经是共用设置)
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="classify"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool IsShareSerialConfig(string zrCode, string classify, string fc)
        {
            // The list is wrapped in commas so the code is matched only as a whole list item,
            // including a config that holds a single code.
            string sql = string.Format("SELECT ShareSerialItems FROM [dbo].[T_CK_ShareSerialConfig] WHERE IsDel=0 AND Classify='{0}' AND FC='{1}' AND ','+ShareSerialItems+',' LIKE '%,{2},%'", escapeSql(classify), escapeSql(fc), escapeSql(zrCode));
            string exis = SQLObbeVik.GetSingle(sql).ObjectToString();
            return !string.IsNullOrEmpty(exis);
        }
        /// <summary>
        /// 删除配置
        /// </summary>
        /// <param name="rowID"></param>
        /// <returns></returns>
        public bool DeleteShareSerialConfig(int rowID)
        {
            // A soft delete: the row is marked IsDel=1 and stays in the table, and member codes
            // keep the serial settings they were given. Returns true only when exactly one row
            // changed.
            return SQLObbeVik.ExecuteSql(string.Format("UPDATE T_CK_ShareSerialConfig SET IsDel=1 WHERE RowID={0}", rowID)) == 1;
        }
        /// <summary>
        /// 获取保存流水号设置Sql;
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private List<string> getSaveSampleIDSerialInfoSql(List<string> listItem, SampleIDSerialInfo model, string classify)
        {
            // Each member code gets one settings update, plus a status reset when model.Reset is
            // set. classify is compared with the names of ShareSerialClassify members, and a value
            // matching none of them produces no statements. For codes A and B with Reset set, four
            // statements result.
            List<string> listSql = new List<string>();
            foreach (string info in listItem)
            {
                if (classify == ShareSerialClassify.样品编号.ToString())
                {
                    // Length and Start are inserted unquoted, so they are written as numbers,
                    // while Reset is written as 'True' or 'False' text.
                    listSql.Add(string.Format("UPDATE T_CK_CheckClass SET SampleID_SerialMode='{0}',SampleID_SerialLength={1},SampleID_Start={2},RestartSerialSampleID='{3}' WHERE IsDel=0 AND ZrCode='{4}' AND FC='{5}'",
                                                            escapeSql(model.Modal), model.Length, model.Start, escapeSql(model.Reset), escapeSql(info), escapeSql(model.FC)));
                    if (model.Reset)
                    {
                        listSql.Add(string.Format("UPDATE T_CK_CheckCommonInfo SET SampleIDSerialNumStatus=0 WHERE IsDel=0 AND ZRCode='{0}' AND IsManualCode=0 AND SampleIDSerialNumStatus=1 AND FC='{1}';", escapeSql(info), escapeSql(model.FC)));
                    }
                }
                else if (classify == ShareSerialClassify.报告编号.ToString())
                {
                    listSql.Add(string.Format("UPDATE T_CK_CheckClass SET ReportID_SerialMode='{0}',ReportID_SerialLength={1},ReportID_Start={2},RestartSerialReportID='{3}' WHERE IsDel=0 AND ZrCode='{4}' AND FC='{5}'",
                                                        escapeSql(model.Modal), model.Length, model.Start, escapeSql(model.Reset), escapeSql(info), escapeSql(model.FC)));
                    if (model.Reset)
                    {
                        listSql.Add(string.Format("UPDATE T_CK_CheckCommonInfo SET ReportIDSerialNumStatus=0 WHERE IsDel=0 AND ZRCode='{0}' AND IsManualCode=0 AND ReportIDSerialNumStatus=1 AND FC='{1}';", escapeSql(info), escapeSql(model.FC)));
                    }
                }
                else if (classify == ShareSerialClassify.委托编号.ToString())
                {
                    // Trust-number settings are updated on the per-code row found by ZrCode, not
                    // on a shared 'All' row.
                    listSql.Add(string.Format("UPDATE T_CK_TrustIDSetting SET TrustID_SerialMode='{0}',TrustID_SerialLength={1},TrustID_Start={2},RestartSerialTrustID='{3}' WHERE IsDel=0 AND ZrCode='{4}' AND FC='{5}'",
                                                        escapeSql(model.Modal), model.Length, model.Start, escapeSql(model.Reset), escapeSql(info), escapeSql(model.FC)));
                    if (model.Reset)
                    {
                        listSql.Add(string.Format("UPDATE T_CK_CheckCommonInfo SET TrustIDSerialNumStatus=0 WHERE IsDel=0 AND ZRCode='{0}' AND IsManualCode=0 AND TrustIDSerialNumStatus=1 AND FC='{1}';", escapeSql(info), escapeSql(model.FC)));
                    }
                }
            }
            return listSql;
        }

        public bool SaveCheckResultList(string zrcode, string fc, List<string> checkResultList, List<string> alertCheckResultListForPass)
        {
            // Each list is stored as one ';'-joined string, and a list without items is stored as
            // an empty string, which clears the column. Returns true only when exactly one live
            // row for the code and FC was updated.
            string result = string.Empty;
            string alertResult = string.Empty;
            if (checkResultList.HasItem())
                result = string.Join(";", checkResultList);
            if (alertCheckResultListForPass.HasItem())
                alertResult = string.Join(";", alertCheckResultListForPass);
            string sql = string.Format("UPDATE T_CK_CheckClass SET CheckResultList='{0}',AlertCheckResultListForPass='{1}' WHERE ZrCode='{2}' AND IsDel=0 AND FC='{3}'", escapeSql(result),
                escapeSql(alertResult), escapeSql(zrcode), escapeSql(fc));
            return SQLObbeVik.ExecuteSql(sql) == 1;
        }

        public Tuple<string[], string[]> GetCheckResultList(string zrcode, string fc)
        {
            // Reads only the first live row. Each column is split on semicolons back into the
            // arrays saved by SaveCheckResultList, with Item1 the result list and Item2 the alert
            // list. Returns null when no row exists.
            string sql = "SELECT TOP 1 CheckResultList,AlertCheckResultListForPass FROM T_CK_CheckClass WHERE ZrCode='" + escapeSql(zrcode) + "' AND IsDel=0 AND FC='" + escapeSql(fc) + "'";
            DataTable dt = SQLObbeVik.QueryTable(sql);
            if (dt.NotHasRows())
                return null;
            string[] checkResult = dt.Rows[0][0].ObjectToString().SplitSemicolon();
            string[] alertResult = dt.Rows[0][1].ObjectToString().SplitSemicolon();
            return new Tuple<string[], string[]>(checkResult, alertResult);
        }
        /// <summary>
        /// 保存 海脉ID
        /// </summary>
        /// <param name="zrCode">检测种类编码</param>
        /// <param name="fc">FC</param>
        /// <param name="detectionTestData">对应信息</param>
        /// <returns>成功/false</returns>
        public bool SaveHaiMaidetectionTestId(string zrCode, string fc, detectionTestData detectionTestData)
        {
            // Both ids are written as text and the update has no IsDel filter, so deleted rows of
            // the code are updated too. Any affected row gives true.
            string sql = "UPDATE T_CK_CheckClass SET HaiMaidetectionTestId='" + escapeSql(detectionTestData.id.ToString()) + "' ," +
                "HaiMaidetectionTestParentId='" + escapeSql(detectionTestData.parentId.ToString()) + "' WHERE  ZrCode='" +
                escapeSql(zrCode) + "' AND FC='" + escapeSql(fc) + "' ";
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }
        /// <summary>
        /// 获取检测种类设置
        /// </summary>
        /// <param name="zrCode">检测种类编码</param>
        /// <param name="fc">FC</param>
        /// <returns>System.Data.DataTable.</returns>
        public DataTable GetT_CK_CheckClass(string zrCode, string fc)
        {
            // A plain read: unlike GetList it never inserts a default row, so an unconfigured code
            // gives an empty table.
            string sql = "SELECT * FROM T_CK_CheckClass WHERE IsDel=0 AND zrCode='" +
                escapeSql(zrCode) + "' AND FC='" + escapeSql(fc) + "'";
            return SQLObbeVik.QueryTable(sql);
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>System.String.</returns>
        private static string escapeSql(object value)
        {
            // Convert.ToString turns null into an empty string and a bool into True or False. Each
            // single quote is then doubled for use inside a quoted SQL literal, so a'b becomes
            // a''b.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}

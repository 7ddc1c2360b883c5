/*
 * Creates a temporary or modified report as a prefixed copy of an existing sample. Save stores the
 * original key info, copy index and kind in fields, and processNewID derives the new IDs from
 * them. The process methods then build INSERT ... SELECT statements that copy the original's
 * common info, flow, task list and per-code extension table rows under the new IDs. ID-mapping
 * rows and two log entries are added, and everything runs in one transaction. The process methods
 * read fields set by Save and processNewID, so they only work inside a Save call, and an instance
 * keeps the state of its last call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BRARITOR.Model;
using ZR.Runtime;
using System.Data.SqlClient;
using ZrLog4Net;
using ZrSampleFlowCommon;
using BRARITOR.Sample;
using ZrApplicationMap;
using ZrLog;

namespace ZrProcess
{
    public class BllTempReport
    {
        #region 构造函数

        public BllTempReport() { }
        #endregion

        #region 属性字段

        private TempReportCalssify _tempReportCalssify;//制作类型

        private SampleKeyInfo _ski;
        private SampleKeyInfo _newski;//新委托编号

        private string _newSampleGuid;//新试样Guid
        private string _newTrustGuid;//新委托Guid

        //不处理字段
        private string[] _notProcessField = new[] {
            "RowID",
            "IsDel",
            "CreateDateTime",
            "BranchReportTrunkSampleID",
            "TrustID",
            "SampleID",
            "ReportID",
            "RecordID",
            "AllFlow",
            "SampleGuid",
            "IsModifyReport",
            "TrustGuid"
        };

        /// <summary>
        /// Formatted with the copy index: index 1 gives "T|", index 2 gives "T2|". The prefix goes
        /// in front of the sample, trust, record and report IDs.
        /// </summary>
        private const string branchSampleIDPrefix = "T{0}|";
        private int _index;
        #endregion

        #region 处理--临时报告&变更

        /// <summary>
        /// Returns (error, new SampleID, new TrustID). On success the first item is null; on
        /// failure only the first item is set.
        /// </summary>
        public Tuple<string, string, string> Save(SampleKeyInfo ski, int index,
            TempReportCalssify tempReportCalssify, string fc)
        {
            this._ski = ski;
            this._index = index;
            this._tempReportCalssify = tempReportCalssify;
            //处理新编号
            var idValidate = processNewID(fc);
            _newSampleGuid = Guid.NewGuid().ToString();
            _newTrustGuid = Guid.NewGuid().ToString();
            // A failed ID step returns before any SQL is built. For a kind other than temporary or
            // modify report, the existing ReportID itself comes back as this first item.
            if (!string.IsNullOrEmpty(idValidate)) return new Tuple<string, string, string>(idValidate, null, null);
            //处理SQL
            var sqlList = new List<string>();
            // The statements are built in this order and run in the same transaction, so either
            // all the copies are written or none are.
            sqlList.Add(processT_CK_CheckCommonInfo(fc));
            sqlList.Add(processT_CK_CheckFlowInfo(fc));
            sqlList.Add(processT_CK_TaskList(fc));
            sqlList.AddRange(processT_CK_IDContrast(fc));
            sqlList.AddRange(processCK_Tables(fc));
            //添加日志
            sqlList.Add(ZrLogFactory.GetSaveCheckLog(_newski.SampleID, ski.ZRCode, "出具临时报告", "新增临时报告", "试验", "等待检测", "", ApplicationData.CurrentUserCode, ApplicationData.CurrentUserName, ApplicationData.FC1));
            sqlList.Add(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.临时报告, $"出具临时报告，ZRCode:{ski.ZRCode},SampleID:{ski.SampleID},TrustID:{ski.TrustID},ReportID:{ski.ReportID},TempReportID:{_newski.ReportID}", ApplicationData.FC1));
            //执行SQL
            var row = SQLObbeVik.ExecuteSqlTran(sqlList);
            //返回数据
            if (row > 0) return new Tuple<string, string, string>(null, _newski.SampleID, _newski.TrustID);
            // On failure the full statement batch is logged so it can be rerun or inspected.
            ZrLog4Net.File.WriteLine(string.Join(Environment.NewLine, sqlList), GetType());
            return new Tuple<string, string, string>("操作失败，请联系管理员或者查看日志。", null, null);
        }
        #endregion

        #region 工具

        #region processNewID
        private string processNewID(string fc)
        {
            // Example: index 3 with SampleID "S1" gives the new SampleID "T3|S1".
            var bfix = string.Format(branchSampleIDPrefix, _index == 1 ? "" : _index.ToString());
            // ReportID is left unset here and stays null when the original has no ReportID.
            _newski = new SampleKeyInfo() { ZRCode = _ski.ZRCode, SampleID = bfix + _ski.SampleID, TrustID = bfix + _ski.TrustID, RecordID = bfix + _ski.RecordID };
            if (!string.IsNullOrEmpty(_ski.ReportID))
            {
                if (this._tempReportCalssify == TempReportCalssify.TempReport)
                {
                    // Create returns (ok, value). On success the value replaces the original's
                    // ReportID and the copy gets the prefixed form; on failure the value is the
                    // error text.
                    var reValidate = new BRARITOR.ReportID.TempReport().Create(_ski.SampleID, _ski.ReportID, fc);
                    if (reValidate.Item1)
                    {
                        _ski.ReportID = reValidate.Item2;
                        _newski.ReportID = bfix + _ski.ReportID;
                    }
                    else
                    {
                        return reValidate.Item2;
                    }
                }
                else if (this._tempReportCalssify == TempReportCalssify.ModifyReport)
                {
                    var re1 = new BRARITOR.ReportID.ModifyReport().Create(_ski.SampleID, _ski.ReportID, fc);
                    if (re1.Item1)
                    {
                        _ski.ReportID = re1.Item2;
                        _newski.ReportID = bfix + _ski.ReportID;
                    }
                    else
                    {
                        return re1.Item2;
                    }
                }
                else
                {
                    //不处理
                    return _ski.ReportID;
                }
            }
            return null;
        }
        #endregion


        #region processT_CK_CheckCommonInfo
        private string processT_CK_CheckCommonInfo(string fc)
        {
            // Column names come from sys.columns at run time, so new columns are copied without
            // code changes unless they are listed in _notProcessField.
            var tb = SQLObbeVik.QueryTable("SELECT name FROM sys.columns WHERE OBJECT_ID=OBJECT_ID('T_CK_CheckCommonInfo')");
            StringBuilder insetStr = new StringBuilder();
            StringBuilder selectStr = new StringBuilder();

            // The fixed columns must stay in the same order as the fixed values in selectStr.
            // BranchReportTrunkSampleID links the copy back to the original SampleID, and
            // IsModifyReport is 1 only for a modify report.
            insetStr.Append($"INSERT INTO T_CK_CheckCommonInfo (BranchReportTrunkSampleID,TrustID,SampleID,ReportID,RecordID,SampleGuid,IsModifyReport,TrustGuid");
            selectStr.Append($") SELECT '{_ski.SampleID}','{_newski.TrustID}','{_newski.SampleID}','{_newski.ReportID}','{_newski.RecordID}','{_newSampleGuid}','{(_tempReportCalssify == TempReportCalssify.ModifyReport ? "1" : "0")}','{_newTrustGuid}'");

            for (int i = 0; i < tb.Rows.Count; i++)
            {
                var name = tb.Rows[i]["name"].ToString();
                // Excluded columns are either written explicitly above or, like RowID and
                // CreateDateTime, not written at all.
                if (Array.IndexOf(_notProcessField, name) > -1) continue;
                insetStr.Append("," + name);
                selectStr.Append("," + name);
            }
            // Every non-deleted row for this ZRCode, original SampleID and FC is copied.
            selectStr.Append($" FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND ZRCode='{_ski.ZRCode}' AND SampleID='{_ski.SampleID}' AND FC='{fc}'");
            return insetStr.ToString() + selectStr.ToString();
        }
        #endregion

        #region processT_CK_CheckFlowInfo
        private string processT_CK_CheckFlowInfo(string fc)
        {
            var tb = SQLObbeVik.QueryTable("SELECT name FROM sys.columns WHERE OBJECT_ID=OBJECT_ID('T_CK_CheckFlowInfo')");
            StringBuilder insetStr = new StringBuilder();
            StringBuilder selectStr = new StringBuilder();

            insetStr.Append($"INSERT INTO T_CK_CheckFlowInfo (BranchReportTrunkSampleID,SampleID,AllFlow,SampleGuid");
            // The copy's AllFlow takes the source row's CurrentFlow value.
            selectStr.Append($") SELECT '{_ski.SampleID}','{_newski.SampleID}',CurrentFlow,'{_newSampleGuid}'");

            for (int i = 0; i < tb.Rows.Count; i++)
            {
                var name = tb.Rows[i]["name"].ToString();
                if (Array.IndexOf(_notProcessField, name) > -1) continue;
                insetStr.Append("," + name);
                selectStr.Append("," + name);
            }
            selectStr.Append($" FROM T_CK_CheckFlowInfo WHERE IsDel=0 AND ZRCode='{_ski.ZRCode}' AND SampleID='{_ski.SampleID}' AND FC='{fc}'");

            return insetStr.ToString() + selectStr.ToString();
        }
        #endregion

        #region processT_CK_IDContrast
        private List<string> processT_CK_IDContrast(string fc)
        {
            var sqlList = new List<string>();
            // Classify 0 to 3 marks trust, sample, report and record ID pairs. Report and record
            // pairs are written only when the original has those IDs.
            sqlList.Add(string.Format("INSERT INTO T_CK_IDContrast(ZRCode,IDOriginal,IDShow,Classify,FC) VALUES('{0}','{1}','{2}','{3}','{4}');", _ski.ZRCode, _ski.TrustID, _newski.TrustID, 0, fc));
            sqlList.Add(string.Format("INSERT INTO T_CK_IDContrast(ZRCode,IDOriginal,IDShow,Classify,FC) VALUES('{0}','{1}','{2}','{3}','{4}');", _ski.ZRCode, _ski.SampleID, _newski.SampleID, 1, fc));
            if (!string.IsNullOrEmpty(_ski.ReportID))
            {
                sqlList.Add(string.Format("INSERT INTO T_CK_IDContrast(ZRCode,IDOriginal,IDShow,Classify,FC) VALUES('{0}','{1}','{2}','{3}','{4}');", _ski.ZRCode, _ski.ReportID, _newski.ReportID, 2, fc));
            }
            if (!string.IsNullOrEmpty(_ski.RecordID))
            {
                sqlList.Add(string.Format("INSERT INTO T_CK_IDContrast(ZRCode,IDOriginal,IDShow,Classify,FC) VALUES('{0}','{1}','{2}','{3}','{4}');", _ski.ZRCode, _ski.RecordID, _newski.RecordID, 3, fc));
            }
            return sqlList;
        }
        #endregion

        #region processT_CK_TaskList
        private string processT_CK_TaskList(string fc)
        {
            var tb = SQLObbeVik.QueryTable("SELECT name FROM sys.columns WHERE OBJECT_ID=OBJECT_ID('T_CK_TaskList')");
            StringBuilder insetStr = new StringBuilder();
            StringBuilder selectStr = new StringBuilder();

            // Only SampleID and SampleGuid are rewritten for tasks; the other excluded columns,
            // such as TrustID and TrustGuid, are not written.
            insetStr.Append($"INSERT INTO T_CK_TaskList (SampleID,SampleGuid");
            selectStr.Append($") SELECT '{_newski.SampleID}','{_newSampleGuid}'");

            for (int i = 0; i < tb.Rows.Count; i++)
            {
                var name = tb.Rows[i]["name"].ToString();
                if (Array.IndexOf(_notProcessField, name) > -1) continue;
                insetStr.Append("," + name);
                selectStr.Append("," + name);
            }
            selectStr.Append($" FROM T_CK_TaskList WHERE IsDel=0 AND ZRCode='{_ski.ZRCode}' AND SampleID='{_ski.SampleID}' AND FC='{fc}'");

            return insetStr.ToString() + selectStr.ToString();
        }
        #endregion

        #region processCK_Tables

        private List<string> processCK_Tables(string fc)
        {
            // The extension tables to copy depend on the sample's ZRCode and the FC.
            var tableNames = BRARITOR.Sample.Extend.Extend.TableNames(_ski.ZRCode, fc);
            List<string> sqlListResult = new List<string>(tableNames.Count);
            foreach (var tableName in tableNames)
            {
                // Each table's own column list is read, so tables with different layouts each get
                // a matching INSERT ... SELECT.
                var tb = SQLObbeVik.QueryTable(string.Format("SELECT name FROM sys.columns WHERE OBJECT_ID=OBJECT_ID('{0}')", tableName));
                StringBuilder insetStr = new StringBuilder();
                StringBuilder selectStr = new StringBuilder();

                insetStr.Append(string.Format("INSERT INTO {0} (SampleID", tableName));
                selectStr.Append(string.Format(") SELECT '{0}'", _newski.SampleID));

                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    var name = tb.Rows[i]["name"].ToString();
                    if (Array.IndexOf(_notProcessField, name) > -1) continue;
                    insetStr.Append("," + name);
                    selectStr.Append("," + name);
                }
                // These tables are filtered by SampleID and FC only, without ZRCode.
                selectStr.Append(string.Format(" FROM {0} WHERE IsDel=0 AND SampleID='{1}' AND FC='{2}'", tableName, _ski.SampleID, fc));

                sqlListResult.Add(insetStr.ToString() + selectStr.ToString());
            }


            return sqlListResult;
        }
        #endregion

        #endregion
    }
}

/*
 * A Windows Forms screen lists the 20 newest check records for the current FC and lets an admin
 * act on the selected row. In mode 0 it moves that row's entrustment to another project code; in
 * mode 1 it opens an ID-editing dialog. When the form is first shown, the project tree is set up;
 * clicking a checkable node stores its code as a query filter and reruns btnQuery_Click.
 * btnChange_Click checks the row, gets a target project from getNewZRCode and asks for
 * confirmation, then passes the statement batch built by getSqls to SQLObbeVik.ExecuteSqlTran in
 * one call and requeries. Both button handlers read grid cells by the column aliases that
 * btnQuery_Click puts in its SELECT.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using LorvoVel;
using BRARITOR.Model;
using ZrLog;
using Exception = System.Exception;
using ZrApplicationMap;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrUserFormBase;
using ZrLog4Net;
using SampleExtend = BRARITOR.Sample.Extend.Extend;

namespace ZrSuperAdminTool.AdminTool
{
    /// <summary>
    /// 项目转移
    /// </summary>
    public partial class FormChangeZRCode : FormListBase
    {
        /// <summary>
        /// Converts the text with ToInt and hands it to the int constructor, so the same mode range
        /// applies.
        /// </summary>
        public FormChangeZRCode(string mode) : this(mode.ToInt())
        {
        }

        /// <summary>
        /// Window titles indexed by mode: index 0 for project transfer, index 1 for ID editing.
        /// </summary>
        private string[] title = new string[2] { "项目转移", "编号修改" };

        public FormChangeZRCode(int mode)
        {
            InitializeComponent();
            // Any mode other than 0 or 1 throws IndexOutOfRangeException here, before any button
            // is set up.
            this.Text = title[mode];
            // Mode 0 shows the label and the transfer button, and mode 1 shows only the modify-IDs
            // button, so each form instance offers exactly one action.
            toolStripLabel1.Visible = (mode == 0);
            btnChange.Visible = (mode == 0);
            btnModifyIDs.Visible = (mode == 1);
            // Setup of the grid and tree waits until the form is first displayed rather than
            // running in the constructor.
            this.Shown += new EventHandler(formChangeZRCode_Shown);
        }

        private void formChangeZRCode_Shown(object sender, EventArgs e)
        {
            ZrUserFormBase.Helper.DGV_BindingCellFormattingForDate(dataGridView1);
            checkClassTreeForUser1.Init();
            // The handler is attached only after Init, so tree clicks are handled once the tree is
            // loaded.
            checkClassTreeForUser1.CKTreeClickEvent += new CheckClassTreeForUser.CKTreeClickHandler(checkClassTreeForUser1_CKTreeClickEvent);
        }

        /// <summary>
        /// Project code filter for btnQuery_Click; null means no project filter.
        /// </summary>
        private string currentZRCode;
        private void checkClassTreeForUser1_CKTreeClickEvent(ClassTreeOut classTreeOut)
        {
            // Only a check-class node sets the filter and requeries; any other node clears the
            // filter without requerying, so the grid keeps its old rows until Query is clicked.
            if (classTreeOut.IsCheckClass)
            {
                this.currentZRCode = classTreeOut.ZrCode;
                btnQuery.PerformClick();
            }
            else
            {
                this.currentZRCode = null;
            }
        }

        /// <summary>
        /// SQL 字符串值转义
        /// </summary>
        private static string sqlValue(string value)
        {
            // Doubles every single quote so the value can sit inside a '...' literal, e.g. O'Neil
            // becomes O''Neil; null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// One builder shared by all queries; btnQuery_Click clears it before each use.
        /// </summary>
        private StringBuilder sql = new StringBuilder();
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The aliases here are the cell names that btnChange_Click and btnModifyIDs_Click look
            // up, so renaming one breaks those handlers. The inner joins drop records that have no
            // flow info or tree entry for the same ZRCode, FC and IsDel.
            sql.Clear().Append("SELECT TOP 20")
                .Append(" a.ZRCode 项目编码,CASE WHEN ISNULL(tree.CustomName,'')='' THEN tree.Name ELSE tree.CustomName END 项目名称")
                .Append(",a.TrustID 委托编号,a.SampleID 样品编号,a.ReportID 报告编号,a.OriginalReportID 原始报告编号,a.RecordID 记录编号,a.InspectID 送检编号,a.TaskID 任务编号,a.TrustDate 委托日期,a.ProjectName 工程名称")
                .Append(",b.AllFlow 经历龄期,b.CurrentFlow 当前龄期,b.CurrentStep 当前阶段,a.CreateDateTime 创建时间")
                .Append(" FROM T_CK_CheckCommonInfo a INNER JOIN T_CK_CheckFlowInfo b ON a.ZRCode=b.ZRCode AND a.SampleID=b.SampleID AND a.FC=b.FC AND a.IsDel=b.IsDel")
                .Append(" INNER JOIN T_Base_JCTreeForUser tree ON tree.ZRCode=a.ZRCode AND tree.FC=a.FC AND tree.IsDel=a.IsDel")
                .AppendFormat(" WHERE a.FC='{0}' AND a.IsDel=0", ApplicationData.FC1);

            // The report text box filters OriginalReportID, not ReportID.
            sql.AppendSqlWhereLike(txbSampleID, "a", "SampleID", 0)
               .AppendSqlWhereLike(txbTrustID, "a", "TrustID", 0)
               .AppendSqlWhereLike(txbReportID, "a", "OriginalReportID", 0)
               .AppendSqlWhereLike(txbProjectName, "a", "ProjectName", 0)
               .AppendSqlWhereLike(txbInspectID, "a", "InspectID", 0)
               .AppendSqlWhereLike(txbTaskID, "a", "TaskID", 0);

            // The project condition is added only when a tree node has set currentZRCode.
            if (currentZRCode.IsNotBlank()) sql.AppendFormat(" AND a.ZRCode='{0}'", sqlValue(currentZRCode));

            sql.Append(" ORDER BY a.CreateDateTime DESC");

            // The returned table is bound as is, so the grid columns carry the aliases above.
            DataTable table = SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
            dataGridView1.DataSource = table;
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            // An empty grid returns without any message.
            if (dataGridView1.Rows.Count == 0) return;

            //获取选中行
            if (dataGridView1.SelectedRows == null || dataGridView1.SelectedRows.Count == 0)
            {
                MsgShow.MsgWarm("请选择要操作的数据。", "系统消息");
                return;
            }

            // A DBNull cell turns into an empty string through ToString, which the IsBlank check
            // then rejects.
            string oldZRCode = dataGridView1.SelectedRows[0].Cells["项目编码"].Value.ToString();
            if (oldZRCode.IsBlank())
            {
                MsgShow.MsgError("数据异常，请联系管理员。", "系统消息");
                return;
            }

            string trustID = dataGridView1.SelectedRows[0].Cells["委托编号"].Value.ToString();
            if (trustID.IsBlank())
            {
                MsgShow.MsgError("委托编号暂未生成，暂不支持操作。", "系统消息");
                return;
            }

            string reportID = dataGridView1.SelectedRows[0].Cells["原始报告编号"].Value.ToString();
            string[] ages = dataGridView1.SelectedRows[0].Cells["经历龄期"].Value.ObjectToString().AllAgeDayToArray();
            string currentAge = dataGridView1.SelectedRows[0].Cells["当前龄期"].Value.ObjectToString();

            // && binds tighter than ||, so transfer is allowed when there is no age and no current
            // age, or when the current age equals the first age. E.g. ages ["7","28"] with current
            // "7" passes; with current "28" it is refused.
            bool isChange = (ages.NotHasItem() || ages[0].IsBlank()) && currentAge.IsBlank() || (ages.HasItem() && currentAge.IsNotBlank() && ages[0] == currentAge);

            if (!isChange)
            {
                MsgShow.MsgError("龄期数据异常，暂不支持操作。(只有在第一个龄期或者无龄期才可操作)", "系统消息");
                return;
            }

            //选择新项目
            Tuple<string, string> tupleResult = getNewZRCode(oldZRCode);
            // getNewZRCode has already shown its own message, so a null or blank result just
            // cancels.
            if (tupleResult == null || tupleResult.Item1.IsBlank()) return;

            string newZRCode = tupleResult.Item1;
            string NewZRCodeName = tupleResult.Item2;

            // Samples are looked up by entrustment under the old code, so every sample of the
            // entrustment moves, not just the selected row.
            string[] sampleIDs = SampleExtend.TrustID2SampleIDArray(trustID, oldZRCode, ApplicationData.FC1, true);//必须用保存后的数据，因为可能从下面行开始式的，会没有前面行的样品编号

            if (sampleIDs.NotHasItem())
            {
                MsgShow.MsgError("样品编号未完整，暂不支持操作。", "系统消息");
                return;
            }

            string currentStep = dataGridView1.SelectedRows[0].Cells["当前阶段"].Value.ToString();
            string oldName = dataGridView1.SelectedRows[0].Cells["项目名称"].Value.ToString();
            FormChangeZRCodeConfirm from = new FormChangeZRCodeConfirm(trustID, sampleIDs, reportID, currentStep, $"{oldName}({oldZRCode})", $"{NewZRCodeName}({newZRCode})");
            if (from.ShowDialog() != DialogResult.OK) return;

            // The loading indicator is created before the try, and every exit path below calls
            // HideLoading.
            Loading lod = new Loading(this.Handle);
            //开始操作
            List<string> sqls = null;
            try
            {
                sqls = getSqls(oldZRCode, newZRCode, trustID, sampleIDs, reportID, currentStep);

                if (sqls.NotHasItem())
                {
                    lod.HideLoading();
                    MsgShow.MsgWarm("未知错误，没有获取到操作脚本。", "系统消息");
                    return;
                }

                // All statements go to ExecuteSqlTran together, and the return value is reported
                // as the affected row count.
                int effectRows = SQLObbeVik.ExecuteSqlTran(sqls);

                // Requeries before hiding the loader so the grid reflects the new project codes.
                btnQuery.PerformClick();

                lod.HideLoading();
                MsgShow.MsgInfo($"操作完成，影响数据：{effectRows}行。", "系统消息");
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteException(ex);
                // The generated statements are written to the log next to the exception, so the
                // attempted batch can be inspected.
                if (sqls.HasItem()) ZrLog4Net.File.WriteLines(sqls);
                lod.HideLoading();
                MsgShow.MsgError(ex.Message, "系统消息");
            }
        }

        /// <summary>
        /// Opens the project picker and keeps the first selected entry. It rejects the old code and
        /// any project whose table list is empty, returning null on each failure after showing a
        /// message, or silently if the picker is cancelled.
        /// </summary>
        private Tuple<string, string> getNewZRCode(string oldZRCode)
        {
            Dictionary<string, string> result = null;
            FormTreeForUser from = new FormTreeForUser(false);
            // The lambda fills result only if the picker raises GetSelectEvent before closing;
            // otherwise result stays null.
            from.GetSelectEvent += new FormTreeForUser.GetSelectHandler((Dictionary<string, string> dict) => { result = dict; });
            if (from.ShowDialog() != DialogResult.OK) return null;
            if (result.NotHasItem())
            {
                MsgShow.MsgWarm("没有获取到所选数据。", "系统消息");
                return null;
            }

            string zrCode = null, zrCodeName = null;
            // Only the first pair in enumeration order is used; any further selections are
            // ignored.
            foreach (var item in result)
            {
                zrCode = item.Key;
                zrCodeName = item.Value;
                break;
            }

            if (oldZRCode == zrCode)
            {
                MsgShow.MsgWarm("新项目与旧项目不能一样。", "系统消息");
                return null;
            }

            // These lists serve here only to check that both projects have table configuration;
            // getSqls loads them again.
            List<string> oldZRCodeTableNames = SampleExtend.TableNames(oldZRCode, ApplicationData.FC1);
            List<string> newZRCodeTableNames = SampleExtend.TableNames(zrCode, ApplicationData.FC1);
            if (oldZRCodeTableNames.NotHasItem() || newZRCodeTableNames.NotHasItem())
            {
                MsgShow.MsgWarm("项目表配置未完整。", "系统消息");
                return null;
            }

            return new Tuple<string, string>(zrCode, zrCodeName);
        }

        /// <summary>
        /// 获取有相关字段的表名
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private string[] getTables(string fieldName)
        {
            // Returns the names, sorted, of user tables (type 'U') that have a column with the
            // given name.
            string sql = $"SELECT name FROM sys.objects WHERE OBJECT_ID IN (SELECT OBJECT_ID FROM sys.columns  WHERE name='{sqlValue(fieldName)}' AND type='U') ORDER BY name";
            DataTable table = SQLObbeVik.QueryTable(sql);
            return table.AsEnumerable().Select(d => d.Field<string>("name")).ToArray();
        }

        /// <summary>
        /// Builds statements in a fixed order: a classification update, ZRCode updates matched by
        /// TrustID, then SampleID, then ReportID, then inserts and soft-deletes when the project
        /// table sets differ, and last an operation log entry. dict makes each table receive only
        /// one ZRCode update, using the first key that applies in that order.
        /// </summary>
        private List<string> getSqls(string oldZRCode, string newZRCode, string trustID, string[] sampleIDs, string reportID, string step)
        {
            List<string> result = new List<string>();
            Dictionary<string, bool> dict = new Dictionary<string, bool>();

            //判断是主分类是否变化
            CheckClassifyEnum oldmode = SampleExtend.CheckClassify(oldZRCode, ApplicationData.FC1, true);
            CheckClassifyEnum newmode = SampleExtend.CheckClassify(newZRCode, ApplicationData.FC1, true);
            // The stored CheckClassify is rewritten as the enum's int value only when the two
            // projects' classifications differ.
            if (oldmode != newmode)
            {
                result.Add($"UPDATE T_CK_CheckCommonInfo SET CheckClassify={(int)newmode} WHERE TrustID='{sqlValue(trustID)}' AND ZRCode='{sqlValue(oldZRCode)}' AND FC='{ApplicationData.FC1}' AND IsDel=0");
            }

            // Only tables that also have a zrcode column are updated in the loops below.
            string[] zrCodeTables = getTables("zrcode");
            string[] trustIDTables = getTables("TrustID");
            string[] sampleIDTables = getTables("SampleID");
            string[] reportIDTables = getTables("ReportID");
            string[] isDelTables = getTables("IsDel");

            foreach (string tableName in trustIDTables)
            {
                if (zrCodeTables.Contains(tableName) && !dict.ContainsKey(tableName))
                {
                    // The IsDel=0 condition is added only when the table has an IsDel column.
                    result.Add($"UPDATE {tableName} SET ZRCode='{sqlValue(newZRCode)}' WHERE TrustID='{sqlValue(trustID)}' AND ZRCode='{sqlValue(oldZRCode)}' AND FC='{ApplicationData.FC1}'{(isDelTables.Contains(tableName) ? " AND IsDel=0" : "")}");
                    dict.Add(tableName, true);
                }
            }

            foreach (string tableName in sampleIDTables)
            {
                if (zrCodeTables.Contains(tableName) && !dict.ContainsKey(tableName))
                {
                    // Sample IDs are escaped and joined, e.g. ["S1","S2"] gives SampleID
                    // IN('S1','S2').
                    result.Add($"UPDATE {tableName} SET ZRCode='{sqlValue(newZRCode)}' WHERE SampleID IN('{string.Join("','", sampleIDs.Select(sqlValue))}') AND ZRCode='{sqlValue(oldZRCode)}' AND FC='{ApplicationData.FC1}'{(isDelTables.Contains(tableName) ? " AND IsDel=0" : "")}");
                    dict.Add(tableName, true);
                }
            }

            // Without a report ID, tables reachable only through ReportID keep the old code.
            if (reportID.IsNotBlank())
            {
                foreach (string tableName in reportIDTables)
                {
                    if (zrCodeTables.Contains(tableName) && !dict.ContainsKey(tableName))
                    {
                        result.Add($"UPDATE {tableName} SET ZRCode='{sqlValue(newZRCode)}' WHERE ReportID='{sqlValue(reportID)}' AND ZRCode='{sqlValue(oldZRCode)}' AND FC='{ApplicationData.FC1}'{(isDelTables.Contains(tableName) ? " AND IsDel=0" : "")}");
                        dict.Add(tableName, true);
                    }
                }
            }

            List<string> oldZRCodeTableNames = SampleExtend.TableNames(oldZRCode, ApplicationData.FC1);
            List<string> newZRCodeTableNames = SampleExtend.TableNames(newZRCode, ApplicationData.FC1);
            string oldStr = string.Join(",", oldZRCodeTableNames);
            string newStr = string.Join(",", newZRCodeTableNames);
            // The lists are compared as joined text, so the same tables in a different order also
            // count as different. Shared tables are skipped below anyway: old [A,B] and new [B,C]
            // insert a row into C for each sample, soft-delete A, and leave B alone.
            if (oldStr != newStr)
            {
                //新项目表插入样品数据，旧项目表数据标记删除（新旧项目共有的表保留原数据）
                foreach (string sampleID in sampleIDs)
                {
                    for (int i = 0; i < newZRCodeTableNames.Count; i++)
                    {
                        if (oldZRCodeTableNames.Contains(newZRCodeTableNames[i])) continue;
                        // Only this table receives ZRCode on insert; the other new-project tables
                        // get FC, SampleID, IsDel and the creation time.
                        if (newZRCodeTableNames[i] == "T_CK_CheckCurrencyCommonInfo")
                        {
                            result.Add($"INSERT INTO {newZRCodeTableNames[i]}(FC,SampleID,IsDel,CreateDateTime,ZRCode)VALUES('{ApplicationData.FC1}','{sqlValue(sampleID)}',0,getdate(),'{sqlValue(newZRCode)}')");
                        }
                        else
                        {
                            result.Add($"INSERT INTO {newZRCodeTableNames[i]}(FC,SampleID,IsDel,CreateDateTime)VALUES('{ApplicationData.FC1}','{sqlValue(sampleID)}',0,getdate())");
                        }
                    }

                    for (int i = 0; i < oldZRCodeTableNames.Count; i++)
                    {
                        if (newZRCodeTableNames.Contains(oldZRCodeTableNames[i])) continue;
                        result.Add($"UPDATE {oldZRCodeTableNames[i]} SET IsDel=1 WHERE SampleID='{sqlValue(sampleID)}' AND FC='{ApplicationData.FC1}' AND IsDel=0");
                    }
                }
            }

            //添加日志
            string remark = $"转移项目,委托编号：{trustID}，样品编号：{string.Join(",", sampleIDs)}，报告编号：{reportID},原项目：{oldZRCode}，新项目：{newZRCode}，当前阶段：{step}.";
            // The log statement goes last in the same batch, so it runs with the data changes.
            result.Add(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.维护日志, remark, ApplicationData.FC1));
            return result;
        }

        /// <summary>
        /// 修改编号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModifyIDs_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;

            //获取选中行
            if (dataGridView1.SelectedRows == null || dataGridView1.SelectedRows.Count == 0)
            {
                MsgShow.MsgWarm("请选择要操作的数据。", "系统消息");
                return;
            }

            // Checks the row the same way as the transfer does, then passes its IDs to the editing
            // dialog.
            string zrCode = dataGridView1.SelectedRows[0].Cells["项目编码"].Value.ToString();
            if (zrCode.IsBlank())
            {
                MsgShow.MsgError("数据异常，请联系管理员。", "系统消息");
                return;
            }

            string trustID = dataGridView1.SelectedRows[0].Cells["委托编号"].Value.ToString();
            if (trustID.IsBlank())
            {
                MsgShow.MsgError("委托编号暂未生成，暂不支持操作。", "系统消息");
                return;
            }

            // Both the current ReportID and the OriginalReportID are passed, because the dialog
            // takes them as separate values.
            string currentReportID = dataGridView1.SelectedRows[0].Cells["报告编号"].Value.ToString();
            string oldReportID = dataGridView1.SelectedRows[0].Cells["原始报告编号"].Value.ToString();
            string sampleID = dataGridView1.SelectedRows[0].Cells["样品编号"].Value.ToString();
            string recordID = dataGridView1.SelectedRows[0].Cells["记录编号"].Value.ToString();
            string inspectID = dataGridView1.SelectedRows[0].Cells["送检编号"].Value.ToString();
            string taskID = dataGridView1.SelectedRows[0].Cells["任务编号"].Value.ToString();

            ModifyIDs.FormModifySampleIDs from = new ModifyIDs.FormModifySampleIDs(zrCode, trustID, sampleID, currentReportID, oldReportID, recordID, inspectID, taskID);
            // The grid is refreshed only when the dialog returns OK.
            if (from.ShowDialog() == DialogResult.OK)
            {
                btnQuery.PerformClick();
            }
        }
    }
}

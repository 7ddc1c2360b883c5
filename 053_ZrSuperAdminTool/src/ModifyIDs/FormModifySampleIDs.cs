/*
 * Renames one identifier value across database tables for a single ZrCode within the
 * ApplicationData.FC1 scope. The identifier can be a trust, sample, report, original report,
 * record, inspect or task ID. The constructor fills the read-only current values and enables each
 * row's confirm button only when its current value is non-blank. Each confirm handler validates
 * its boxes with isCando, then calls update, which finds the affected tables, builds one UPDATE
 * per table and runs them as a batch through ExecuteSqlTran. Trust and sample renames then resync
 * trust common info through TrustCommonInfo.Sync, while the original report ID is changed by a
 * single direct UPDATE.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using BRARITOR.Sample;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrLog;
using ZrLog4Net;
using ZrUserFormBase;
using SampleExtend = BRARITOR.Sample.Extend.Extend;
using TrustCommonInfo = BRARITOR.Sample.TrustCommonInfo;

namespace ZrSuperAdminTool.ModifyIDs
{
    public class FormModifySampleIDs : FormEditBase
    {
        /// <summary>
        /// Set once in the constructor and never changed. It filters every UPDATE on tables that
        /// have a ZrCode column, and it is passed to the trust lookups and Sync calls.
        /// </summary>
        private readonly string _zrCode;

        public FormModifySampleIDs(string zrCode, string trustID, string sampleID, string reportID, string originalReportID, string recordID, string inspectID, string taskID)
        {
            InitializeComponent();

            _zrCode = zrCode;

            txbTrustID.Text = trustID;
            txbSampleID.Text = sampleID;
            txbReportID.Text = reportID;
            txbOriginalReportID.Text = originalReportID;
            txbRecordID.Text = recordID;

            txbInspectID.Text = inspectID;
            txbTaskID.Text = taskID;

            // A blank current value leaves that row's button disabled, so the row can never be
            // submitted with an empty old value.
            btnTrustID.Enabled = trustID.IsNotBlank();
            btnSampleID.Enabled = sampleID.IsNotBlank();
            btnReportID.Enabled = reportID.IsNotBlank();
            btnOriginalReportID.Enabled = originalReportID.IsNotBlank();
            btnRecordID.Enabled = recordID.IsNotBlank();

            btnInspectID.Enabled = inspectID.IsNotBlank();
            btnTaskID.Enabled = taskID.IsNotBlank();

            // The handler runs when the form is first displayed, after InitializeComponent has
            // created every box it touches.
            Shown += new System.EventHandler(formModifySampleIDs_Shown);
        }

        private void formModifySampleIDs_Shown(object sender, System.EventArgs e)
        {
            // The read-only header box shows the path that ZRCodeTpPath builds from the code and
            // FC1, not the raw code.
            txbZrCode.Text = SampleExtend.ZRCodeTpPath(_zrCode, ApplicationData.FC1);

            txbTrustIDNew.Focus();

            // Only the six rows that have a serial box are limited to integers; the original
            // report row has no serial box.
            txbTrustIDNewSerial.SetAcceptInt();
            txbSampleIDNewSerial.SetAcceptInt();
            txbReportIDNewSerial.SetAcceptInt();
            txbRecordIDNewSerial.SetAcceptInt();

            txbInspectIDNewSerial.SetAcceptInt();
            txbTaskIDNewSerial.SetAcceptInt();
        }

        /// <summary>
        /// Trims each box and writes the trimmed text back into it, then stops at the first empty
        /// or file-name-invalid value with a warning. The list order decides which box is reported
        /// first. An empty list returns true.
        /// </summary>
        private bool isCando(List<TextBox> list)
        {
            foreach (TextBox item in list)
            {
                item.Text = item.Text.Trim();
                if (string.IsNullOrEmpty(item.Text))
                {
                    MsgShow.MsgWarm("数据未完整。", "系统消息");
                    return false;
                }
                else if (!item.Text.IsValidFileName())
                {
                    MsgShow.MsgWarm($"编号：{item.Text} 不合法.", "系统消息");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a SQL string literal, e.g. O'K becomes
        /// O''K. A null input returns null, which interpolates as nothing.
        /// </summary>
        private static string sqlText(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Returns 0 when the user declines the prompt or no table matches, -1 when execution
        /// throws, and otherwise the count from ExecuteSqlTran. btnTrustID_Click and
        /// btnSampleID_Click only resync when the result is above 0.
        /// </summary>
        private int update(string fieldName, string oldValue, string newValue, string serial)
        {
            if (!MsgShow.MsgOK("确认修改操作吗？", "系统消息")) return 0;

            #region 【SQL查询】获取包含改字段的表列表

            // Selects user tables (type 'U') that have both the fieldName column and an FC column.
            // fieldName is inserted unescaped and only receives the fixed literals passed by the
            // click handlers.
            string sql = $"SELECT name FROM sys.objects WHERE type='U' AND OBJECT_ID in (SELECT object_id FROM sys.columns WHERE name='{fieldName}') AND OBJECT_ID in (SELECT object_id FROM sys.columns WHERE name='FC') ";
            DataTable dtAll = SQLObbeVik.QueryTable(sql);
            if (dtAll == null || dtAll.Rows.Count == 0)
            {
                MsgShow.MsgError("没有相关数据", "系统消息");
                return 0;
            }

            List<string> listAll = dtAll.AsEnumerable().Select(d => d.Field<string>("name")).ToList();

            #endregion

            #region 【SQL】获取存在ZrCode 列的表

            // Tables listed here get an extra ZrCode filter; tables not listed are matched across
            // every ZrCode in FC1.
            List<string> listZrCode = new List<string>();
            sql = $@"SELECT name FROM sys.objects WHERE OBJECT_ID in (SELECT object_id FROM sys.columns WHERE name='ZrCode') AND type='U'";
            DataTable dtZrCode = SQLObbeVik.QueryTable(sql);
            if (dtZrCode.Rows.Count > 0)
            {
                listZrCode = dtZrCode.AsEnumerable().Select(d => d.Field<string>("name")).ToList();
            }

            #endregion

            List<string> listSQL = new List<string>();
            foreach (string table in listAll)
            {
                // The trust common info table is never updated directly; after a trust or sample
                // rename the click handlers rebuild it through TrustCommonInfo.Sync.
                if (table == "T_CK_TrustCommonInfo") continue;
                else if (table == "T_CK_CheckCommonInfo")
                {
                    // Stays null unless the field is TrustID and the new trust already exists. A
                    // null value interpolates as empty, so the SET clause then has no TrustGuid
                    // part.
                    string sTrustGuid = null;
                    if (fieldName == "TrustID")
                    {
                        if (SampleExtend.TrustIDExist(newValue, ApplicationData.FC1))
                        {
                            string trustGuid = SampleExtend.GetTrustGuid(newValue, _zrCode, ApplicationData.FC1);
                            sTrustGuid = $",TrustGuid='{trustGuid}'";
                        }
                    }
                    // This table also stores a serial column named after the field. For example,
                    // "ReportID" sets ReportIDSerialNum to the serial. Rows are filtered on
                    // IsDel=0, ZrCode and FC.
                    listSQL.Add($"UPDATE {table} SET {fieldName}='{sqlText(newValue)}',{fieldName}SerialNum='{sqlText(serial)}'{sTrustGuid} WHERE IsDel=0 AND {fieldName}='{sqlText(oldValue)}' AND ZrCode='{sqlText(_zrCode)}' AND FC='{ApplicationData.FC1}'");

                }
                else
                {
                    // Adds the IsDel=0 filter only when the table has that column. For example, a
                    // table with TrustID and FC but no IsDel or ZrCode gets "UPDATE t SET
                    // TrustID='B' WHERE TrustID='A' AND FC='…'".
                    bool isDel = Tables.CheckTableHasField_Isdel(table);
                    listSQL.Add($"UPDATE {table} SET {fieldName}='{sqlText(newValue)}' WHERE {fieldName}='{sqlText(oldValue)}'{(isDel ? " AND IsDel=0" : "")}{(listZrCode.Contains(table) ? $" AND ZrCode='{sqlText(_zrCode)}'" : "")} AND FC='{ApplicationData.FC1}'");
                }
            }

            int result = 0;
            try
            {
                // All statements built above are passed together in one ExecuteSqlTran call, and
                // the log records the count it returns.
                result = SQLObbeVik.ExecuteSqlTran(listSQL);
                ZrLogFactory.SaveOperationLog(LogTypeEnum.其他, $"修改{fieldName}，原值={oldValue}，新值={newValue}，新流水号={serial}，ZrCode={_zrCode},影响数量={result}.", ApplicationData.FC1);
                MsgShow.MsgInfo($"影响数量:{result}", "系统消息");

                return result;
            }
            catch (System.Exception exp)
            {
                // Writes the exception message, every generated statement and the stack trace to
                // the file log, then reports -1 to the caller.
                ZrLog4Net.File.WriteLine($"修改编号发生异常:{exp.Message} {string.Join(System.Environment.NewLine, listSQL)} {exp.StackTrace}");
                MsgShow.MsgError($"发生异常：{exp.Message}", "系统消息");
                return -1;
            }
        }

        private void btnTrustID_Click(object sender, System.EventArgs e)
        {
            if (!isCando(new List<TextBox>() { txbTrustID, txbTrustIDNew, txbTrustIDNewSerial })) return;

            // Read before update runs, so it reflects whether the new ID existed before the
            // rename.
            var newIdExists = SampleExtend.TrustIDExist(txbTrustIDNew.Text.Trim(), ApplicationData.FC1);

            int result = update("TrustID", txbTrustID.Text.Trim(), txbTrustIDNew.Text.Trim(), txbTrustIDNewSerial.Text.Trim());
            // A cancelled prompt or empty table list returns 0 here. A -1 from a failure passes
            // this check but is stopped by the result > 0 test below.
            if (result == 0) return;
            // Nothing is resynced when the new ID equals the old one, even if rows were updated.
            if (result > 0 && txbTrustID.Text.Trim() != txbTrustIDNew.Text.Trim())
            {
                // When the new ID already existed, ByDelete runs for the old ID and then ByUpdate
                // for the new ID. Otherwise ByUpdateCode receives the new trust's guid together
                // with the old and new codes.
                if (newIdExists)
                {
                    TrustCommonInfo.Sync.ByDelete(_zrCode, txbTrustID.Text.Trim(), "", ApplicationData.FC1);
                    TrustCommonInfo.Sync.ByUpdate(_zrCode, txbTrustIDNew.Text.Trim(), "", ApplicationData.FC1);
                }
                else
                {
                    string trustGuid = SampleExtend.GetTrustGuid(txbTrustIDNew.Text.Trim(), _zrCode, ApplicationData.FC1);
                    TrustCommonInfo.Sync.ByUpdateCode(_zrCode, trustGuid, ApplicationData.FC1, txbTrustID.Text.Trim(), txbTrustIDNew.Text.Trim());
                }
            }
        }

        private void btnSampleID_Click(object sender, System.EventArgs e)
        {
            // Runs before isCando, so an existing new sample ID is refused before the boxes are
            // trimmed or validated.
            if (SampleExtend.SampleIDExists(txbSampleIDNew.Text.Trim(), ApplicationData.FC1))
            {
                MsgShow.MsgWarm($"新样品编号：{txbSampleIDNew.Text} 已存在，请重新输入.", "系统消息");
                return;
            }
            if (!isCando(new List<TextBox>() { txbSampleID, txbSampleIDNew, txbSampleIDNewSerial })) return;
            int result = update("SampleID", txbSampleID.Text.Trim(), txbSampleIDNew.Text.Trim(), txbSampleIDNewSerial.Text.Trim());
            if (result > 0)
            {
                // The new sample's trust ID is passed as both the old and the new code, so
                // ByUpdateCode refreshes that trust's entry without renaming it.
                string trustIDNew = SampleExtend.SampleID2TrustID(txbSampleIDNew.Text.Trim(), _zrCode, ApplicationData.FC1, true);
                string trustGuid = SampleExtend.GetTrustGuidBySampleID(txbSampleIDNew.Text.Trim(), _zrCode, ApplicationData.FC1);
                TrustCommonInfo.Sync.ByUpdateCode(_zrCode, trustGuid, ApplicationData.FC1, trustIDNew, trustIDNew);
            }
        }

        private void btnReportID_Click(object sender, System.EventArgs e)
        {
            if (!isCando(new List<TextBox>() { txbReportID, txbReportIDNew, txbReportIDNewSerial })) return;
            // The result is not used here, because update already shows the affected count or the
            // error.
            update("ReportID", txbReportID.Text.Trim(), txbReportIDNew.Text.Trim(), txbReportIDNewSerial.Text.Trim());
        }

        private void btnOriginalReportID_Click(object sender, System.EventArgs e)
        {
            // Checks only the old and new boxes because this row has no serial.
            if (!isCando(new List<TextBox>() { txbOriginalReportIDNew, txbOriginalReportID })) return;
            // Unlike update, this path has no confirmation prompt, operation log or exception
            // handling, and it touches only T_CK_CheckCommonInfo.
            string sql = $"UPDATE T_CK_CheckCommonInfo SET OriginalReportID='{sqlText(txbOriginalReportIDNew.Text.Trim())}' WHERE IsDel=0 AND OriginalReportID='{sqlText(txbOriginalReportID.Text.Trim())}' AND ZrCode='{sqlText(_zrCode)}' AND FC='{ApplicationData.FC1}'";
            int result = SQLObbeVik.ExecuteSql(sql);
            MsgShow.MsgInfo($"影响数量:{result}", "系统消息");
        }

        private void btnRecordID_Click(object sender, System.EventArgs e)
        {
            if (!isCando(new List<TextBox>() { txbRecordID, txbRecordIDNew, txbRecordIDNewSerial })) return;
            update("RecordID", txbRecordID.Text.Trim(), txbRecordIDNew.Text.Trim(), txbRecordIDNewSerial.Text.Trim());
        }

        private void btnInspectID_Click(object sender, System.EventArgs e)
        {
            if (!isCando(new List<TextBox>() { txbInspectID, txbInspectIDNew, txbInspectIDNewSerial })) return;
            update("InspectID", txbInspectID.Text.Trim(), txbInspectIDNew.Text.Trim(), txbInspectIDNewSerial.Text.Trim());
        }

        private void btnTaskID_Click(object sender, System.EventArgs e)
        {
            if (!isCando(new List<TextBox>() { txbTaskID, txbTaskIDNew, txbTaskIDNewSerial })) return;
            update("TaskID", txbTaskID.Text.Trim(), txbTaskIDNew.Text.Trim(), txbTaskIDNewSerial.Text.Trim());
        }

        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container when it exists and disposing is true, then lets the
        /// base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds eight top-docked panels, each 66 pixels high: a header row followed by seven ID
        /// rows, each with old, new and (except the original report row) serial boxes plus a
        /// confirm button. The panels are added from panel8 to panel2, so panel2 is docked first
        /// and sits at Y 0, with the others stacking down to panel8 at Y 462.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.txbZrCode = new TextBox();
            this.panel8 = new Panel();
            this.txbTaskID = new TextBox();
            this.txbTaskIDNewSerial = new TextBox();
            this.label22 = new Label();
            this.txbTaskIDNew = new TextBox();
            this.label23 = new Label();
            this.btnTaskID = new Button();
            this.panel7 = new Panel();
            this.txbInspectID = new TextBox();
            this.txbInspectIDNewSerial = new TextBox();
            this.label14 = new Label();
            this.txbInspectIDNew = new TextBox();
            this.label20 = new Label();
            this.btnInspectID = new Button();
            this.panel6 = new Panel();
            this.txbRecordID = new TextBox();
            this.txbRecordIDNewSerial = new TextBox();
            this.label12 = new Label();
            this.txbRecordIDNew = new TextBox();
            this.label13 = new Label();
            this.btnRecordID = new Button();
            this.panel1 = new Panel();
            this.txbOriginalReportID = new TextBox();
            this.btnOriginalReportID = new Button();
            this.txbOriginalReportIDNew = new TextBox();
            this.label15 = new Label();
            this.panel5 = new Panel();
            this.txbReportID = new TextBox();
            this.btnReportID = new Button();
            this.txbReportIDNewSerial = new TextBox();
            this.label11 = new Label();
            this.txbReportIDNew = new TextBox();
            this.label8 = new Label();
            this.panel4 = new Panel();
            this.txbSampleID = new TextBox();
            this.txbSampleIDNewSerial = new TextBox();
            this.label10 = new Label();
            this.txbSampleIDNew = new TextBox();
            this.label6 = new Label();
            this.btnSampleID = new Button();
            this.panel3 = new Panel();
            this.txbTrustID = new TextBox();
            this.txbTrustIDNewSerial = new TextBox();
            this.label9 = new Label();
            this.txbTrustIDNew = new TextBox();
            this.label5 = new Label();
            this.btnTrustID = new Button();
            this.lblBottom1 = new Label();
            this.label7 = new Label();
            this.lblBottom2 = new Label();
            this.lblBottom3 = new Label();
            this.lblBottom4 = new Label();
            this.lblBottom5 = new Label();
            this.lblBottom6 = new Label();
            this.lblBottom7 = new Label();
            this.label24 = new Label();
            this.label25 = new Label();
            this.label26 = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label28 = new Label();
            this.label29 = new Label();
            this.panel2.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.lblBottom1);
            this.panel2.Controls.Add(this.txbZrCode);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(971, 66);
            this.panel2.TabIndex = 52;
            // 
            // txbZrCode
            // 
            this.txbZrCode.BackColor = SystemColors.Info;
            this.txbZrCode.Location = new Point(131, 20);
            this.txbZrCode.Name = "txbZrCode";
            this.txbZrCode.ReadOnly = true;
            this.txbZrCode.Size = new Size(821, 26);
            this.txbZrCode.TabIndex = 7;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label29);
            this.panel8.Controls.Add(this.txbTaskID);
            this.panel8.Controls.Add(this.txbTaskIDNewSerial);
            this.panel8.Controls.Add(this.label22);
            this.panel8.Controls.Add(this.txbTaskIDNew);
            this.panel8.Controls.Add(this.label23);
            this.panel8.Controls.Add(this.btnTaskID);
            this.panel8.Dock = DockStyle.Top;
            this.panel8.Location = new Point(0, 462);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(971, 66);
            this.panel8.TabIndex = 59;
            // 
            // txbTaskID
            // 
            this.txbTaskID.BackColor = SystemColors.Info;
            this.txbTaskID.Location = new Point(131, 20);
            this.txbTaskID.Name = "txbTaskID";
            this.txbTaskID.ReadOnly = true;
            this.txbTaskID.Size = new Size(189, 26);
            this.txbTaskID.TabIndex = 18;
            // 
            // txbTaskIDNewSerial
            // 
            this.txbTaskIDNewSerial.Location = new Point(720, 20);
            this.txbTaskIDNewSerial.Name = "txbTaskIDNewSerial";
            this.txbTaskIDNewSerial.Size = new Size(124, 26);
            this.txbTaskIDNewSerial.TabIndex = 13;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = Color.Transparent;
            this.label22.ForeColor = Color.Green;
            this.label22.Location = new Point(661, 25);
            this.label22.Name = "label22";
            this.label22.Size = new Size(56, 16);
            this.label22.TabIndex = 12;
            this.label22.Text = "流水号";
            this.label22.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txbTaskIDNew
            // 
            this.txbTaskIDNew.Location = new Point(458, 20);
            this.txbTaskIDNew.Name = "txbTaskIDNew";
            this.txbTaskIDNew.Size = new Size(189, 26);
            this.txbTaskIDNew.TabIndex = 11;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = Color.Transparent;
            this.label23.ForeColor = Color.Green;
            this.label23.Location = new Point(367, 25);
            this.label23.Name = "label23";
            this.label23.Size = new Size(88, 16);
            this.label23.TabIndex = 11;
            this.label23.Text = "新任务编号";
            this.label23.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnTaskID
            // 
            this.btnTaskID.FlatStyle = FlatStyle.Flat;
            this.btnTaskID.Location = new Point(867, 18);
            this.btnTaskID.Name = "btnTaskID";
            this.btnTaskID.Size = new Size(85, 30);
            this.btnTaskID.TabIndex = 8;
            this.btnTaskID.Text = "确认修改";
            this.btnTaskID.UseVisualStyleBackColor = true;
            this.btnTaskID.Click += new System.EventHandler(this.btnTaskID_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label28);
            this.panel7.Controls.Add(this.lblBottom7);
            this.panel7.Controls.Add(this.txbInspectID);
            this.panel7.Controls.Add(this.txbInspectIDNewSerial);
            this.panel7.Controls.Add(this.label14);
            this.panel7.Controls.Add(this.txbInspectIDNew);
            this.panel7.Controls.Add(this.label20);
            this.panel7.Controls.Add(this.btnInspectID);
            this.panel7.Dock = DockStyle.Top;
            this.panel7.Location = new Point(0, 396);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(971, 66);
            this.panel7.TabIndex = 58;
            // 
            // txbInspectID
            // 
            this.txbInspectID.BackColor = SystemColors.Info;
            this.txbInspectID.Location = new Point(131, 20);
            this.txbInspectID.Name = "txbInspectID";
            this.txbInspectID.ReadOnly = true;
            this.txbInspectID.Size = new Size(189, 26);
            this.txbInspectID.TabIndex = 18;
            // 
            // txbInspectIDNewSerial
            // 
            this.txbInspectIDNewSerial.Location = new Point(720, 20);
            this.txbInspectIDNewSerial.Name = "txbInspectIDNewSerial";
            this.txbInspectIDNewSerial.Size = new Size(124, 26);
            this.txbInspectIDNewSerial.TabIndex = 13;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = Color.Transparent;
            this.label14.ForeColor = Color.Blue;
            this.label14.Location = new Point(661, 25);
            this.label14.Name = "label14";
            this.label14.Size = new Size(56, 16);
            this.label14.TabIndex = 12;
            this.label14.Text = "流水号";
            this.label14.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txbInspectIDNew
            // 
            this.txbInspectIDNew.Location = new Point(458, 20);
            this.txbInspectIDNew.Name = "txbInspectIDNew";
            this.txbInspectIDNew.Size = new Size(189, 26);
            this.txbInspectIDNew.TabIndex = 11;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = Color.Transparent;
            this.label20.ForeColor = Color.Blue;
            this.label20.Location = new Point(367, 25);
            this.label20.Name = "label20";
            this.label20.Size = new Size(88, 16);
            this.label20.TabIndex = 11;
            this.label20.Text = "新送检编号";
            this.label20.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnInspectID
            // 
            this.btnInspectID.FlatStyle = FlatStyle.Flat;
            this.btnInspectID.Location = new Point(867, 18);
            this.btnInspectID.Name = "btnInspectID";
            this.btnInspectID.Size = new Size(85, 30);
            this.btnInspectID.TabIndex = 8;
            this.btnInspectID.Text = "确认修改";
            this.btnInspectID.UseVisualStyleBackColor = true;
            this.btnInspectID.Click += new System.EventHandler(this.btnInspectID_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label2);
            this.panel6.Controls.Add(this.lblBottom6);
            this.panel6.Controls.Add(this.txbRecordID);
            this.panel6.Controls.Add(this.txbRecordIDNewSerial);
            this.panel6.Controls.Add(this.label12);
            this.panel6.Controls.Add(this.txbRecordIDNew);
            this.panel6.Controls.Add(this.label13);
            this.panel6.Controls.Add(this.btnRecordID);
            this.panel6.Dock = DockStyle.Top;
            this.panel6.Location = new Point(0, 330);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(971, 66);
            this.panel6.TabIndex = 57;
            // 
            // txbRecordID
            // 
            this.txbRecordID.BackColor = SystemColors.Info;
            this.txbRecordID.Location = new Point(131, 20);
            this.txbRecordID.Name = "txbRecordID";
            this.txbRecordID.ReadOnly = true;
            this.txbRecordID.Size = new Size(189, 26);
            this.txbRecordID.TabIndex = 19;
            // 
            // txbRecordIDNewSerial
            // 
            this.txbRecordIDNewSerial.Location = new Point(720, 20);
            this.txbRecordIDNewSerial.Name = "txbRecordIDNewSerial";
            this.txbRecordIDNewSerial.Size = new Size(124, 26);
            this.txbRecordIDNewSerial.TabIndex = 13;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = Color.Transparent;
            this.label12.ForeColor = Color.Green;
            this.label12.Location = new Point(661, 25);
            this.label12.Name = "label12";
            this.label12.Size = new Size(56, 16);
            this.label12.TabIndex = 12;
            this.label12.Text = "流水号";
            this.label12.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txbRecordIDNew
            // 
            this.txbRecordIDNew.Location = new Point(458, 20);
            this.txbRecordIDNew.Name = "txbRecordIDNew";
            this.txbRecordIDNew.Size = new Size(189, 26);
            this.txbRecordIDNew.TabIndex = 11;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.Transparent;
            this.label13.ForeColor = Color.Green;
            this.label13.Location = new Point(367, 25);
            this.label13.Name = "label13";
            this.label13.Size = new Size(88, 16);
            this.label13.TabIndex = 11;
            this.label13.Text = "新记录编号";
            this.label13.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnRecordID
            // 
            this.btnRecordID.FlatStyle = FlatStyle.Flat;
            this.btnRecordID.Location = new Point(867, 18);
            this.btnRecordID.Name = "btnRecordID";
            this.btnRecordID.Size = new Size(85, 30);
            this.btnRecordID.TabIndex = 8;
            this.btnRecordID.Text = "确认修改";
            this.btnRecordID.UseVisualStyleBackColor = true;
            this.btnRecordID.Click += new System.EventHandler(this.btnRecordID_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblBottom5);
            this.panel1.Controls.Add(this.txbOriginalReportID);
            this.panel1.Controls.Add(this.btnOriginalReportID);
            this.panel1.Controls.Add(this.txbOriginalReportIDNew);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 264);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(971, 66);
            this.panel1.TabIndex = 56;
            // 
            // txbOriginalReportID
            // 
            this.txbOriginalReportID.BackColor = SystemColors.Info;
            this.txbOriginalReportID.Location = new Point(131, 20);
            this.txbOriginalReportID.Name = "txbOriginalReportID";
            this.txbOriginalReportID.ReadOnly = true;
            this.txbOriginalReportID.Size = new Size(189, 26);
            this.txbOriginalReportID.TabIndex = 21;
            // 
            // btnOriginalReportID
            // 
            this.btnOriginalReportID.FlatStyle = FlatStyle.Flat;
            this.btnOriginalReportID.Location = new Point(867, 18);
            this.btnOriginalReportID.Name = "btnOriginalReportID";
            this.btnOriginalReportID.Size = new Size(85, 30);
            this.btnOriginalReportID.TabIndex = 8;
            this.btnOriginalReportID.Text = "确认修改";
            this.btnOriginalReportID.UseVisualStyleBackColor = true;
            this.btnOriginalReportID.Click += new System.EventHandler(this.btnOriginalReportID_Click);
            // 
            // txbOriginalReportIDNew
            // 
            this.txbOriginalReportIDNew.Location = new Point(458, 20);
            this.txbOriginalReportIDNew.Name = "txbOriginalReportIDNew";
            this.txbOriginalReportIDNew.Size = new Size(189, 26);
            this.txbOriginalReportIDNew.TabIndex = 15;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = Color.Transparent;
            this.label15.ForeColor = Color.Blue;
            this.label15.Location = new Point(335, 25);
            this.label15.Name = "label15";
            this.label15.Size = new Size(120, 16);
            this.label15.TabIndex = 14;
            this.label15.Text = "新原始报告编号";
            this.label15.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label26);
            this.panel5.Controls.Add(this.lblBottom4);
            this.panel5.Controls.Add(this.txbReportID);
            this.panel5.Controls.Add(this.btnReportID);
            this.panel5.Controls.Add(this.txbReportIDNewSerial);
            this.panel5.Controls.Add(this.label11);
            this.panel5.Controls.Add(this.txbReportIDNew);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Dock = DockStyle.Top;
            this.panel5.Location = new Point(0, 198);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(971, 66);
            this.panel5.TabIndex = 55;
            // 
            // txbReportID
            // 
            this.txbReportID.BackColor = SystemColors.Info;
            this.txbReportID.Location = new Point(131, 20);
            this.txbReportID.Name = "txbReportID";
            this.txbReportID.ReadOnly = true;
            this.txbReportID.Size = new Size(189, 26);
            this.txbReportID.TabIndex = 21;
            // 
            // btnReportID
            // 
            this.btnReportID.FlatStyle = FlatStyle.Flat;
            this.btnReportID.Location = new Point(867, 18);
            this.btnReportID.Name = "btnReportID";
            this.btnReportID.Size = new Size(85, 30);
            this.btnReportID.TabIndex = 16;
            this.btnReportID.Text = "确认修改";
            this.btnReportID.UseVisualStyleBackColor = true;
            this.btnReportID.Click += new System.EventHandler(this.btnReportID_Click);
            // 
            // txbReportIDNewSerial
            // 
            this.txbReportIDNewSerial.Location = new Point(720, 20);
            this.txbReportIDNewSerial.Name = "txbReportIDNewSerial";
            this.txbReportIDNewSerial.Size = new Size(124, 26);
            this.txbReportIDNewSerial.TabIndex = 13;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.Transparent;
            this.label11.ForeColor = Color.Green;
            this.label11.Location = new Point(661, 25);
            this.label11.Name = "label11";
            this.label11.Size = new Size(56, 16);
            this.label11.TabIndex = 12;
            this.label11.Text = "流水号";
            this.label11.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txbReportIDNew
            // 
            this.txbReportIDNew.Location = new Point(458, 20);
            this.txbReportIDNew.Name = "txbReportIDNew";
            this.txbReportIDNew.Size = new Size(189, 26);
            this.txbReportIDNew.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.ForeColor = Color.Green;
            this.label8.Location = new Point(367, 25);
            this.label8.Name = "label8";
            this.label8.Size = new Size(88, 16);
            this.label8.TabIndex = 11;
            this.label8.Text = "新报告编号";
            this.label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label25);
            this.panel4.Controls.Add(this.lblBottom3);
            this.panel4.Controls.Add(this.txbSampleID);
            this.panel4.Controls.Add(this.txbSampleIDNewSerial);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.txbSampleIDNew);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.btnSampleID);
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Location = new Point(0, 132);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(971, 66);
            this.panel4.TabIndex = 54;
            // 
            // txbSampleID
            // 
            this.txbSampleID.BackColor = SystemColors.Info;
            this.txbSampleID.Location = new Point(131, 20);
            this.txbSampleID.Name = "txbSampleID";
            this.txbSampleID.ReadOnly = true;
            this.txbSampleID.Size = new Size(189, 26);
            this.txbSampleID.TabIndex = 17;
            // 
            // txbSampleIDNewSerial
            // 
            this.txbSampleIDNewSerial.Location = new Point(720, 20);
            this.txbSampleIDNewSerial.Name = "txbSampleIDNewSerial";
            this.txbSampleIDNewSerial.Size = new Size(124, 26);
            this.txbSampleIDNewSerial.TabIndex = 12;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = Color.Transparent;
            this.label10.ForeColor = Color.Blue;
            this.label10.Location = new Point(661, 25);
            this.label10.Name = "label10";
            this.label10.Size = new Size(56, 16);
            this.label10.TabIndex = 11;
            this.label10.Text = "流水号";
            this.label10.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txbSampleIDNew
            // 
            this.txbSampleIDNew.Location = new Point(458, 20);
            this.txbSampleIDNew.Name = "txbSampleIDNew";
            this.txbSampleIDNew.Size = new Size(189, 26);
            this.txbSampleIDNew.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.ForeColor = Color.Blue;
            this.label6.Location = new Point(367, 25);
            this.label6.Name = "label6";
            this.label6.Size = new Size(88, 16);
            this.label6.TabIndex = 10;
            this.label6.Text = "新样品编号";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnSampleID
            // 
            this.btnSampleID.FlatStyle = FlatStyle.Flat;
            this.btnSampleID.Location = new Point(867, 18);
            this.btnSampleID.Name = "btnSampleID";
            this.btnSampleID.Size = new Size(85, 30);
            this.btnSampleID.TabIndex = 8;
            this.btnSampleID.Text = "确认修改";
            this.btnSampleID.UseVisualStyleBackColor = true;
            this.btnSampleID.Click += new System.EventHandler(this.btnSampleID_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label24);
            this.panel3.Controls.Add(this.lblBottom2);
            this.panel3.Controls.Add(this.txbTrustID);
            this.panel3.Controls.Add(this.txbTrustIDNewSerial);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.txbTrustIDNew);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.btnTrustID);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 66);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(971, 66);
            this.panel3.TabIndex = 53;
            // 
            // txbTrustID
            // 
            this.txbTrustID.BackColor = SystemColors.Info;
            this.txbTrustID.Location = new Point(131, 20);
            this.txbTrustID.Name = "txbTrustID";
            this.txbTrustID.ReadOnly = true;
            this.txbTrustID.Size = new Size(189, 26);
            this.txbTrustID.TabIndex = 15;
            // 
            // txbTrustIDNewSerial
            // 
            this.txbTrustIDNewSerial.Location = new Point(720, 20);
            this.txbTrustIDNewSerial.Name = "txbTrustIDNewSerial";
            this.txbTrustIDNewSerial.Size = new Size(124, 26);
            this.txbTrustIDNewSerial.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = Color.Transparent;
            this.label9.ForeColor = Color.Green;
            this.label9.Location = new Point(661, 25);
            this.label9.Name = "label9";
            this.label9.Size = new Size(56, 16);
            this.label9.TabIndex = 9;
            this.label9.Text = "流水号";
            this.label9.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txbTrustIDNew
            // 
            this.txbTrustIDNew.Location = new Point(458, 20);
            this.txbTrustIDNew.Name = "txbTrustIDNew";
            this.txbTrustIDNew.Size = new Size(189, 26);
            this.txbTrustIDNew.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.ForeColor = Color.Green;
            this.label5.Location = new Point(367, 25);
            this.label5.Name = "label5";
            this.label5.Size = new Size(88, 16);
            this.label5.TabIndex = 7;
            this.label5.Text = "新委托编号";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnTrustID
            // 
            this.btnTrustID.FlatStyle = FlatStyle.Flat;
            this.btnTrustID.Location = new Point(867, 18);
            this.btnTrustID.Name = "btnTrustID";
            this.btnTrustID.Size = new Size(85, 30);
            this.btnTrustID.TabIndex = 4;
            this.btnTrustID.Text = "确认修改";
            this.btnTrustID.UseVisualStyleBackColor = true;
            this.btnTrustID.Click += new System.EventHandler(this.btnTrustID_Click);
            // 
            // lblBottom1
            // 
            this.lblBottom1.BackColor = Color.FromArgb(224, 224, 224);
            this.lblBottom1.Dock = DockStyle.Bottom;
            this.lblBottom1.ForeColor = Color.Red;
            this.lblBottom1.Location = new Point(0, 65);
            this.lblBottom1.Name = "lblBottom1";
            this.lblBottom1.Size = new Size(971, 1);
            this.lblBottom1.TabIndex = 8;
            this.lblBottom1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.BackColor = SystemColors.Info;
            this.label7.Dock = DockStyle.Left;
            this.label7.ForeColor = Color.Red;
            this.label7.Location = new Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(113, 65);
            this.label7.TabIndex = 9;
            this.label7.Text = "项目";
            this.label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblBottom2
            // 
            this.lblBottom2.BackColor = Color.FromArgb(224, 224, 224);
            this.lblBottom2.Dock = DockStyle.Bottom;
            this.lblBottom2.ForeColor = Color.Red;
            this.lblBottom2.Location = new Point(0, 65);
            this.lblBottom2.Name = "lblBottom2";
            this.lblBottom2.Size = new Size(971, 1);
            this.lblBottom2.TabIndex = 16;
            this.lblBottom2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblBottom3
            // 
            this.lblBottom3.BackColor = Color.FromArgb(224, 224, 224);
            this.lblBottom3.Dock = DockStyle.Bottom;
            this.lblBottom3.ForeColor = Color.Red;
            this.lblBottom3.Location = new Point(0, 65);
            this.lblBottom3.Name = "lblBottom3";
            this.lblBottom3.Size = new Size(971, 1);
            this.lblBottom3.TabIndex = 18;
            this.lblBottom3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblBottom4
            // 
            this.lblBottom4.BackColor = Color.FromArgb(224, 224, 224);
            this.lblBottom4.Dock = DockStyle.Bottom;
            this.lblBottom4.ForeColor = Color.Red;
            this.lblBottom4.Location = new Point(0, 65);
            this.lblBottom4.Name = "lblBottom4";
            this.lblBottom4.Size = new Size(971, 1);
            this.lblBottom4.TabIndex = 22;
            this.lblBottom4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblBottom5
            // 
            this.lblBottom5.BackColor = Color.FromArgb(224, 224, 224);
            this.lblBottom5.Dock = DockStyle.Bottom;
            this.lblBottom5.ForeColor = Color.Red;
            this.lblBottom5.Location = new Point(0, 65);
            this.lblBottom5.Name = "lblBottom5";
            this.lblBottom5.Size = new Size(971, 1);
            this.lblBottom5.TabIndex = 22;
            this.lblBottom5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblBottom6
            // 
            this.lblBottom6.BackColor = Color.FromArgb(224, 224, 224);
            this.lblBottom6.Dock = DockStyle.Bottom;
            this.lblBottom6.ForeColor = Color.Red;
            this.lblBottom6.Location = new Point(0, 65);
            this.lblBottom6.Name = "lblBottom6";
            this.lblBottom6.Size = new Size(971, 1);
            this.lblBottom6.TabIndex = 20;
            this.lblBottom6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblBottom7
            // 
            this.lblBottom7.BackColor = Color.FromArgb(224, 224, 224);
            this.lblBottom7.Dock = DockStyle.Bottom;
            this.lblBottom7.ForeColor = Color.Red;
            this.lblBottom7.Location = new Point(0, 65);
            this.lblBottom7.Name = "lblBottom7";
            this.lblBottom7.Size = new Size(971, 1);
            this.lblBottom7.TabIndex = 19;
            this.lblBottom7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label24
            // 
            this.label24.BackColor = Color.White;
            this.label24.Dock = DockStyle.Left;
            this.label24.ForeColor = Color.Green;
            this.label24.Location = new Point(0, 0);
            this.label24.Name = "label24";
            this.label24.Size = new Size(113, 65);
            this.label24.TabIndex = 17;
            this.label24.Text = "委托编号";
            this.label24.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label25
            // 
            this.label25.BackColor = Color.White;
            this.label25.Dock = DockStyle.Left;
            this.label25.ForeColor = Color.Blue;
            this.label25.Location = new Point(0, 0);
            this.label25.Name = "label25";
            this.label25.Size = new Size(113, 65);
            this.label25.TabIndex = 19;
            this.label25.Text = "样品编号";
            this.label25.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            this.label26.BackColor = Color.White;
            this.label26.Dock = DockStyle.Left;
            this.label26.ForeColor = Color.Green;
            this.label26.Location = new Point(0, 0);
            this.label26.Name = "label26";
            this.label26.Size = new Size(113, 65);
            this.label26.TabIndex = 23;
            this.label26.Text = "报告编号";
            this.label26.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = Color.White;
            this.label1.Dock = DockStyle.Left;
            this.label1.ForeColor = Color.Blue;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(113, 65);
            this.label1.TabIndex = 23;
            this.label1.Text = "原始报告编号";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = Color.White;
            this.label2.Dock = DockStyle.Left;
            this.label2.ForeColor = Color.Green;
            this.label2.Location = new Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(113, 65);
            this.label2.TabIndex = 21;
            this.label2.Text = "记录编号";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label28
            // 
            this.label28.BackColor = Color.White;
            this.label28.Dock = DockStyle.Left;
            this.label28.ForeColor = Color.Blue;
            this.label28.Location = new Point(0, 0);
            this.label28.Name = "label28";
            this.label28.Size = new Size(113, 65);
            this.label28.TabIndex = 20;
            this.label28.Text = "送检编号";
            this.label28.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            this.label29.BackColor = Color.White;
            this.label29.Dock = DockStyle.Left;
            this.label29.ForeColor = Color.Green;
            this.label29.Location = new Point(0, 0);
            this.label29.Name = "label29";
            this.label29.Size = new Size(113, 66);
            this.label29.TabIndex = 19;
            this.label29.Text = "任务编号";
            this.label29.TextAlign = ContentAlignment.MiddleRight;
            // 
            // FormModifySampleIDs
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(971, 557);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Location = new Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModifySampleIDs";
            this.Text = "修改编号";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Control fields assigned in InitializeComponent. The lblBottom labels are one-pixel
        /// bottom-docked separator lines under each panel.
        /// </summary>
        private Panel panel2;
        private TextBox txbZrCode;
        private Panel panel8;
        private TextBox txbTaskID;
        private TextBox txbTaskIDNewSerial;
        private Label label22;
        private TextBox txbTaskIDNew;
        private Label label23;
        private Button btnTaskID;
        private Panel panel7;
        private TextBox txbInspectID;
        private TextBox txbInspectIDNewSerial;
        private Label label14;
        private TextBox txbInspectIDNew;
        private Label label20;
        private Button btnInspectID;
        private Panel panel6;
        private TextBox txbRecordID;
        private TextBox txbRecordIDNewSerial;
        private Label label12;
        private TextBox txbRecordIDNew;
        private Label label13;
        private Button btnRecordID;
        private Panel panel1;
        private TextBox txbOriginalReportID;
        private Button btnOriginalReportID;
        private TextBox txbOriginalReportIDNew;
        private Label label15;
        private Panel panel5;
        private TextBox txbReportID;
        private Button btnReportID;
        private TextBox txbReportIDNewSerial;
        private Label label11;
        private TextBox txbReportIDNew;
        private Label label8;
        private Panel panel4;
        private TextBox txbSampleID;
        private TextBox txbSampleIDNewSerial;
        private Label label10;
        private TextBox txbSampleIDNew;
        private Label label6;
        private Button btnSampleID;
        private Panel panel3;
        private TextBox txbTrustID;
        private TextBox txbTrustIDNewSerial;
        private Label label9;
        private TextBox txbTrustIDNew;
        private Label label5;
        private Button btnTrustID;
        private Label label7;
        private Label lblBottom1;
        private Label label29;
        private Label label28;
        private Label lblBottom7;
        private Label label2;
        private Label lblBottom6;
        private Label label1;
        private Label lblBottom5;
        private Label label26;
        private Label lblBottom4;
        private Label label25;
        private Label lblBottom3;
        private Label label24;
        private Label lblBottom2;
    }
}

/*
 * A user control that the host loads as the tool tab "其他" and that gathers one-off maintenance
 * actions behind its buttons. Most handlers build SQL text and run it through SQLObbeVik, then
 * report the outcome with MsgShow or MsgTips. The FC handlers find every table with an FC column
 * and then act on each table in turn. They share ApplicationData.FC1, which is copied into
 * txbNowFC once at construction. The other buttons check which Office or WPS programs are
 * registered, repair a user's check tree, decrypt pasted text, run versioned database scripts, or
 * open other forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;
using ZrApplicationMap;
using System.IO;
using System.Diagnostics;
using System.Linq;
using BRARITOR.Sample;
using TalriDex;

namespace ZrSuperAdminTool.Uc
{
    public partial class UcOther : UserControl, ITool
    {
        /// <summary>
        /// InitializeComponent must run first because the next lines write to its controls.
        /// txbNowFC takes FC1 only here, so later FC changes show up only in a new instance. Index
        /// 0 gives the combo a valid selection before btnDataBaseUp_Click reads it.
        /// </summary>
        public UcOther()
        {
            InitializeComponent();
            txbNowFC.Text = ApplicationData.FC1;
            cmbDatabaseClassify.SelectedIndex = 0;
        }

        #region ITool 成员

        /// <summary>
        /// The tab is always reported as open and always has index 12. GetUserControl returns this
        /// same instance rather than a new one.
        /// </summary>
        bool ITool.IsOpen => true;

        int ITool.Index => 12;

        string ITool.GetName()
        {
            return "其他";
        }
        UserControl ITool.GetUserControl()
        {
            return this;
        }
        #endregion

        /// <summary>
        /// The seconds value is sent to both SQLObbeVik and ZrDbComponent.Runtime. Only the second
        /// call's return decides the message: a non-empty string is shown as a warning, and an
        /// empty one counts as success. The designer limits the control to 10–10000, so the cast to
        /// int keeps the value unchanged.
        /// </summary>
        private void btnOpenPrintSql_Click(object sender, EventArgs e)
        {
            SQLObbeVik.OpenPrintPageSql((int)numericUpDown1.Value);
            string result = ZrDbComponent.Runtime.OpenPrintPageSql((int)numericUpDown1.Value);
            if(!string.IsNullOrEmpty(result))
                MsgShow.MsgWarm(result, "系统消息");
            else
                MsgTips.Show("操作成功.", 2, ContentAlignment.MiddleCenter, 300);
        }

        private void btnAgeDayAdd_Click(object sender, EventArgs e)
        {
            // The suffix check runs on the untrimmed text, so "28d " is rejected even though the
            // names below would use the trimmed "28d".
            if (!txbAgeDayAdd.Text.EndsWith("d") && !txbAgeDayAdd.Text.EndsWith("h"))
            {
                txbAgeDayAddSql.Text = "格式不正确，只能以 d \\ h 结束";
                return;
            }
            // The script is only displayed, never executed. For input "28d" it adds 19 columns
            // such as ProveDate28d and CheckPersonID28d to T_CK_CheckFlowInfo. It adds 2 more,
            // ReportAttachmentFileName28d and ReportAttachmentFile28d, to
            // T_CK_CheckCurrencyCommonInfo.
            List<string> lstSql = new List<string>();
            lstSql.Add($"ALTER table dbo.T_CK_CheckFlowInfo add ProveDate{txbAgeDayAdd.Text.Trim()} datetime;");
            lstSql.Add($"ALTER table dbo.T_CK_CheckFlowInfo add ProvePerson{txbAgeDayAdd.Text.Trim()} nvarchar(10);");
            lstSql.Add($"ALTER table dbo.T_CK_CheckFlowInfo add ProvePersonID{txbAgeDayAdd.Text.Trim()} varchar(20);");
            lstSql.Add($"ALTER table dbo.T_CK_CheckFlowInfo add AuditDate{txbAgeDayAdd.Text.Trim()} datetime;");
            lstSql.Add($"ALTER table dbo.T_CK_CheckFlowInfo add AuditPerson{txbAgeDayAdd.Text.Trim()} nvarchar(10);");
            lstSql.Add($"ALTER table dbo.T_CK_CheckFlowInfo add AuditPersonID{txbAgeDayAdd.Text.Trim()} varchar(20);");
            lstSql.Add($"ALTER table dbo.T_CK_CheckFlowInfo add ApproveDate{txbAgeDayAdd.Text.Trim()} datetime;");
            lstSql.Add($"ALTER table dbo.T_CK_CheckFlowInfo add ApprovePerson{txbAgeDayAdd.Text.Trim()} nvarchar(10);");
            lstSql.Add($"ALTER table dbo.T_CK_CheckFlowInfo add ApprovePersonID{txbAgeDayAdd.Text.Trim()} varchar(20);");
            lstSql.Add($"ALTER table dbo.T_CK_CheckFlowInfo add CheckDateEnd{txbAgeDayAdd.Text.Trim()} datetime;");
            lstSql.Add($"ALTER table dbo.T_CK_CheckFlowInfo add CheckPersonID{txbAgeDayAdd.Text.Trim()} varchar(20);");
            lstSql.Add($"ALTER table dbo.T_CK_CheckFlowInfo add CheckPersonName{txbAgeDayAdd.Text.Trim()} nvarchar(10);");
            lstSql.Add($"ALTER table dbo.T_CK_CheckFlowInfo add CheckOtherPerson{txbAgeDayAdd.Text.Trim()} nvarchar(50);");
            lstSql.Add($"ALTER table dbo.T_CK_CheckFlowInfo add CheckOtherPersonID{txbAgeDayAdd.Text.Trim()} varchar(50);");
            lstSql.Add($"ALTER table dbo.T_CK_CheckFlowInfo add CheckResultType{txbAgeDayAdd.Text.Trim()} nvarchar(10);");
            lstSql.Add($"ALTER table dbo.T_CK_CheckFlowInfo add CheckResultValue{txbAgeDayAdd.Text.Trim()} nvarchar(20);");
            lstSql.Add($"ALTER table dbo.T_CK_CheckFlowInfo add CheckResultContent{txbAgeDayAdd.Text.Trim()} nvarchar(1000);");
            lstSql.Add($"ALTER table dbo.T_CK_CheckFlowInfo add EquipmentInfo{txbAgeDayAdd.Text.Trim()} nvarchar(500);");
            lstSql.Add($"ALTER table dbo.T_CK_CheckFlowInfo add ReportDate{txbAgeDayAdd.Text.Trim()} datetime;");
            lstSql.Add($"ALTER table dbo.T_CK_CheckCurrencyCommonInfo add ReportAttachmentFileName{txbAgeDayAdd.Text.Trim()} nvarchar(100);");
            lstSql.Add($"ALTER table dbo.T_CK_CheckCurrencyCommonInfo add ReportAttachmentFile{txbAgeDayAdd.Text.Trim()} image;");

            txbAgeDayAddSql.Text = string.Join(Environment.NewLine, lstSql);
        }

        /// <summary>
        /// Each ProgID is probed on its own, and GetTypeFromProgID returns null when the ProgID is
        /// not registered. The message therefore always has four lines in a fixed order, whichever
        /// products are present.
        /// </summary>
        private void btnOfficeCheck_Click(object sender, EventArgs e)
        {
            List<string> result = new List<string>();

            {
                //type为空，则没有安装过
                Type type = Type.GetTypeFromProgID("ET.Application");
                if (type == null)
                    result.Add("没有安装 V8 版本的 WPS");
                else
                    result.Add("有安装 V8 版本的 WPS");
            }

            {
                //type为空，则没有安装过
                Type type = Type.GetTypeFromProgID("Ket.Application");
                if (type == null)
                    result.Add("没有安装了 WPS2013");
                else
                    result.Add("安装了 WPS2013");
            }

            {
                //type为空，则没有安装过
                Type type = Type.GetTypeFromProgID("Kwps.Application");
                if (type == null)
                    result.Add("没有安装 WPS2016");
                else
                    result.Add("安装了 WPS2016");
            }

            {
                //type为空，则没有安装过
                Type type = Type.GetTypeFromProgID("EXCEL.Application");
                if (type == null)
                    result.Add("没有安装了 Office");
                else
                    result.Add("安装了 Office");
            }

            MsgShow.MsgInfo(string.Join(Environment.NewLine, result), "系统消息");
        }

        private void btnFillFC_Click(object sender, EventArgs e)
        {
            // The WHERE on b.name discards the unmatched rows of the LEFT JOIN, so the result
            // lists only objects that have a column named FC.
            string sqlSelect = $"SELECT a.name FROM sysobjects a LEFT JOIN syscolumns b ON a.id=b.id WHERE b.name='FC' ORDER BY a.name";
            DataTable table = SQLObbeVik.QueryTable(sqlSelect);
            if (table == null || table.Rows.Count == 0)
            {
                MsgShow.MsgWarm("没有表包含 FC 字段", "系统消息");
                return;
            }

            // One UPDATE is built per table, and only rows whose FC is NULL are touched. Single
            // quotes in FC1 are doubled so the value stays inside its string literal.
            List<string> listSql = new List<string>(table.Rows.Count);
            for (int i = 0; i < table.Rows.Count; i++)
            {
                listSql.Add($"UPDATE {table.Rows[i]["name"].ToString()} SET FC='{ApplicationData.FC1?.Replace("'", "''")}' WHERE FC IS NULL");
            }

            try
            {
                // All statements go in a single ExecuteSqlTran call, and its return value is
                // reported as the affected count.
                int res = SQLObbeVik.ExecuteSqlTran(listSql);
                MsgShow.MsgInfo($"操作完成，影响数量：{res}", "系统消息");
            }
            catch (Exception ex)
            {
                MsgShow.MsgError(ex.Message, "系统消息");
            }
        }

        private void btnGetNullFC_Click(object sender, EventArgs e)
        {
            // This uses the same discovery query as btnFillFC_Click, but it only reads.
            string sqlSelect = $"SELECT a.name FROM sysobjects a LEFT JOIN syscolumns b ON a.id=b.id WHERE b.name='FC' ORDER BY a.name";
            DataTable table = SQLObbeVik.QueryTable(sqlSelect);
            if (table == null || table.Rows.Count == 0)
            {
                MsgShow.MsgWarm("没有表包含 FC 字段", "系统消息");
                return;
            }

            // A separate COUNT query runs for each table, and tables with no NULL rows are left
            // out. Two hits show as "表:A 有 3 条数据 FC 为 NULL,表:B 有 1 条数据 FC 为 NULL".
            List<string> result = new List<string>();
            foreach (DataRow row in table.Rows)
            {
                string tableName = row["name"].ToString();
                int count = SQLObbeVik.GetSingle($"SELECT COUNT(*) FROM {tableName} WHERE FC IS NULL").ObjectToInt();
                if (count > 0)
                {
                    result.Add($"表:{tableName} 有 {count} 条数据 FC 为 NULL");
                }
            }

            if (result.Count == 0)
            {
                MsgShow.MsgWarm("没有符合条件的数据", "系统消息");
                return;
            }

            MsgShow.MsgInfo(string.Join(",", result), "系统消息");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // A fixed URL prefix is stripped, and only the remainder is decrypted with the literal
            // key and IV strings.
            string encryString = textBox1.Text.Replace("http://qr.example:83?", "");
            string result = DES.Decrypt(encryString, "YOUR_KEY", "YOUR_IV_");
            MessageBox.Show(result);
        }

        private void btnCheckFC_Click(object sender, EventArgs e)
        {
            // The expected FC is the enterprise code followed by PinYinConverter.GetFirst of the
            // enterprise name. For code "123" and a GetFirst result of "ABC", the expected value
            // is "123ABC". It is compared with the value shown in txbNowFC, not with a fresh read
            // of FC1.
            string fc = ApplicationData.EnterpriseCode + PinYinConverter.GetFirst(ApplicationData.EnterpriseName);
            if (fc == txbNowFC.Text)
            {
                MsgShow.MsgInfo("当前 FC 与 设置相匹配。", "系统消息");
                return;
            }

            MsgShow.MsgError($"请注意，当前 FC 与 设置不匹配，推荐设置值为：{fc}", "系统消息");
            // On a mismatch the suggested value is prefilled here, so btnUpdateFC_Click can apply
            // it directly.
            txbNewFC.Text = fc;
        }

        private void btnUpdateFC_Click(object sender, EventArgs e)
        {
            if (Extend.IsBlank(txbNewFC.Text.Trim()))
            {
                MsgShow.MsgWarm("请输入 FC 的修改值。","系统消息");
                return;
            }
            // The warning asks that no other user be logged in to this company while FC is
            // rewritten.
            if(!MsgShow.MsgOK("确认修改么？请确保当前没有其他用户登录到该公司，否则会造成数据丢失问题。", "系统消息"))
                return;

            // This discovery reads sys.objects and sys.columns by column name, unlike the
            // sysobjects query in the two null-FC handlers.
            string sqlSelect = $"SELECT name FROM sys.objects WHERE OBJECT_ID IN (SELECT OBJECT_ID FROM sys.columns  WHERE name='fc' AND type='U') ORDER BY name";
            DataTable table = SQLObbeVik.QueryTable(sqlSelect);
            if (table == null || table.Rows.Count == 0)
            {
                MsgShow.MsgError("没有可操作的表。", "系统消息");
                return;
            }

            List<string> listSql = new List<string>(table.Rows.Count);
            foreach (DataRow row in table.Rows)
            {
                // Only rows whose FC equals the current value change. Both the old and new values
                // are trimmed and have their quotes doubled.
                listSql.Add($"UPDATE {row["name"].ToString()} SET FC='{txbNewFC.Text.Trim().Replace("'", "''")}' WHERE FC='{txbNowFC.Text.Trim().Replace("'", "''")}'");
            }

            try
            {
                var res = SQLObbeVik.ExecuteSqlTran(listSql);
                MsgShow.MsgInfo("影响数量："+res + "，重新登录后生效。", "系统消息");
            }
            catch (Exception ex)
            {
                // The whole batch is logged before the error is shown, so the statements can be
                // inspected or rerun by hand.
                ZrLog4Net.File.WriteLine(string.Join(Environment.NewLine, listSql));
                MsgShow.MsgError(ex.Message, "系统消息");
            }
        }

        private void btnClearUserTree_Click(object sender, EventArgs e)
        {
            // The confirmation warns that this is a physical DELETE that cannot be undone. The
            // rest of the tree code soft-deletes by setting IsDel instead.
            if (!MsgShow.MsgOK("确认清空操作么，此操作不可撤销，且采用物理删除，请慎重操作.", "系统消息")) return;

            // Every user-tree row for the current FC is removed, whichever ZrCode it carries.
            string sql = $"DELETE FROM T_Base_JCTreeForUser WHERE FC='{ApplicationData.FC1?.Replace("'", "''")}'";
            try
            {
                var res = SQLObbeVik.ExecuteSql(sql);
                MsgShow.MsgInfo("影响数量：" + res, "系统消息");
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(sql);
                MsgShow.MsgError(ex.Message, "系统消息");
            }
        }

        private void btnCsCode_Click(object sender, EventArgs e)
        {
            // Each click opens a new non-modal window, so several copies can be open at once.
            FormCodeFileList formCodeFileList = new FormCodeFileList();
            formCodeFileList.Show();
        }

        private void btnFormSQL_Click(object sender, EventArgs e)
        {
            FormSQL formSQL = new FormSQL();
            formSQL.Show();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A blank code returns silently, with no message.
            if(string.IsNullOrEmpty(txbZrCode.Text.Trim()))
                return;

            string sql = $"SELECT * FROM T_Base_JCTreeForUser WHERE IsDel=0 AND ZrCode='{txbZrCode.Text.Trim().Replace("'", "''")}'";
            DataTable dt = SQLObbeVik.QueryTable(sql);
            if (dt == null || dt.Rows.Count == 0)
            {
                MsgShow.MsgWarm("没有发现此编码数据", "系统消息");
                return;
            }
            
            // More than one live row for a code is treated as broken. After confirmation all of
            // them are soft-deleted through delete_zrcode. Cancelling here ends the handler before
            // the ancestor check.
            if (dt.Rows.Count > 1)
            {
                if (!MsgShow.MsgOK("确认修复吗？", "系统消息"))
                    return;

                delete_zrcode(this.txbZrCode.Text.Trim());
            }

            // The recursive CTE starts from the live rows with this ZrCode. It then repeatedly
            // joins each row's ParentCode to another live row's Code, collecting the whole
            // ancestor chain.
            sql = $"WITH temp AS (" +
                  $" SELECT * FROM T_BASE_JCTreeForUser WHERE IsDel=0 AND ZrCode='{txbZrCode.Text.Trim().Replace("'", "''")}'" +
                  $" UNION ALL" +
                  $" SELECT a.* FROM T_BASE_JCTreeForUser a INNER JOIN temp " +
                  $" ON a.Code=temp.ParentCode WHERE a.IsDel=0" +
                  $") SELECT * FROM temp ";
            var newdt = SQLObbeVik.QueryTable(sql);
            // A row with ParentCode '0' means the chain reaches a root node. Finding one means no
            // fault is detected, and only the "未能识别出错误" warning is shown.
            var rows = newdt.Select("ParentCode='0'");
            if (rows == null || rows.Length == 0)
            {
                string msg =
                    $"未能正确加载到第一个节点，可能是相关节点被删除，是否确定修复？";
                if (!MsgShow.MsgOK(msg, "系统消息"))
                    return;
                delete_zrcode(this.txbZrCode.Text.Trim());
            }
            else
            {
                MsgShow.MsgWarm("未能识别出错误，如有疑问请联系客服。", "系统消息");
            }
        }

        private void delete_zrcode(string zrcode)
        {
            // Rows are marked IsDel=1 rather than removed, and rows already marked are skipped.
            // Success means at least one row changed, and both outcomes use the info dialog.
            string sql = $"UPDATE T_Base_JCTreeForUser SET IsDel=1 WHERE IsDel=0 AND ZrCode='{zrcode?.Replace("'", "''")}'";
            bool deleteOK = SQLObbeVik.ExecuteSql(sql) > 0;
            if (deleteOK)
            {
                MsgShow.MsgInfo("修复完成", "系统消息");
            }
            else
            {
                MsgShow.MsgInfo("修复失败，未能删除成功，请联系客服。", "系统消息");
            }
        }

        private void btnCheckTrustGuid_Click(object sender, EventArgs e)
        {
            if (!MsgShow.MsgOK("操作比较耗时，是否确认操作？", "系统消息"))
                return;

            // The loading overlay is created before the long check and hidden in finally, so it
            // closes even when the check throws.
            Loading loading = new Loading(this.Handle);
            List<string> list = new List<string>();
            try
            {
                list = new TrustDataCheck().GetTrustDataCheckResult(ApplicationData.FC1);
            }
            catch (Exception exception)
            {
                // The exception and any inner exception go into the same list as normal results,
                // so they reach the report file.
                list.Add("发生了异常：" + exception.ToString());
                if (exception.InnerException != null)
                    list.Add(exception.InnerException.ToString());
            }
            finally
            {
                // A report is written only when the list has entries. A new GUID file name in
                // ReportTempFolder avoids clashing with earlier reports. Process.Start opens the
                // file with the program associated with .txt.
                if (list.Count > 0)
                {
                    string file = Path.Combine(ApplicationData.ReportTempFolder, Guid.NewGuid().ToString() + ".txt");
                    File.WriteAllLines(file, list);
                    Process.Start(file);
                }
                loading.HideLoading();
            }
        }

        private void btnChangeZRCode_Click(object sender, EventArgs e)
        {
            // The same form is opened by btnModifyIDs_Click, and only the constructor argument
            // differs: 0 here and 1 there.
            ZrSuperAdminTool.AdminTool.FormChangeZRCode formChangeZRCode = new ZrSuperAdminTool.AdminTool.FormChangeZRCode(0);
            formChangeZRCode.Show();
        }

        private void btnDataBaseUp_Click(object sender, EventArgs e)
        {
            if (Extend.IsBlank(txbdbver.Text.Trim()))
            {
                MsgShow.MsgWarm("请输入版本号。", "系统消息");
                return;
            }
            // The prefix is added to the trimmed input, so "2.3" becomes "V2.3".
            string version = "V" + txbdbver.Text.Trim();

            if (!MsgShow.MsgOK($"确认执行版本：{version}吗？", "系统消息"))
                return;
            string msg = null;
            // Combo index 0 ("IUp") runs the IUp scripts, and any other index runs IUpAfterLogin.
            if (cmbDatabaseClassify.SelectedIndex == 0)
            {
                msg = new Helper<IUp>().ExecVersion(version);
            } else
            {
                msg = new Helper<IUpAfterLogin>().ExecVersion(version);
            }            
            
            // A blank message from ExecVersion counts as success, and any other text is shown as
            // the error.
            if (Extend.IsBlank(msg))
            {
                MsgShow.MsgInfo("操作成功。", "系统消息");
            }
            else
            {
                MsgShow.MsgError(msg, "系统消息");
            }
            
        }


        private void btnModifyIDs_Click(object sender, EventArgs e)
        {
            ZrSuperAdminTool.AdminTool.FormChangeZRCode formChangeZRCode = new ZrSuperAdminTool.AdminTool.FormChangeZRCode(1);
            formChangeZRCode.Show();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Wrapping the text in quotes makes it a JSON string, which Json.NET reads as base64
            // when the target type is byte[].
            string data = $"\"{textBox1.Text.Trim()}\"";
            byte[] b = Newtonsoft.Json.JsonConvert.DeserializeObject<byte[]>(data);
            // A null or empty byte array stops here.
            if (b == null || b.Length == 0) return;
            DataTable dt = BRARITOR.DB.WebApi.Extend.unZipObject<DataTable>(b);
            // The decoded table is written to the log file as JSON rather than being shown on
            // screen.
            ZrLog4Net.File.WriteLine(Newtonsoft.Json.JsonConvert.SerializeObject(dt));
        }

        private void button3_Click(object sender, EventArgs e)
        {

            // The status output is entirely up to HttpClientFactory.WriteStatusLog, and this
            // handler adds nothing of its own.
            BRARITOR.DB.HttpClientFactory.WriteStatusLog();

        }
    }
}

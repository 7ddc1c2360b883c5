/*
 * Tests the sample field-change log. logChange builds the update-log statements through
 * ZrSampleLogFactory and runs them in one transaction. FormFieldLog and FormUpdateLog then read
 * those statements back. sample writes the common-info and flow rows that make a sample listable
 * under a check item. Each form is shown and Application.DoEvents is pumped so its load handlers
 * fill the grid before the assertions run.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using LorvoVel;
using Xunit;
using ZrApplicationMap;
using ZrCHKFormBase;
using ZrSampleLog;

namespace Enterprise.Tests
{
    /// <summary>
    /// 048_ZrSampleLog: a sample's field changes logged as the entry screens write them, listed in
    /// the field log (有修改/无修改) and shown per field in the update log, against the stand-in.
    /// </summary>
    public class ZrSampleLogTests : IClassFixture<StandInFixture>
    {
        public ZrSampleLogTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserName = "admin";
        }

        private static void sample(string zrCode, string id)
        {
            // The trust and report ids are derived from the sample id, so YP-L1 gets WT-YP-L1 and
            // BG-YP-L1.
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,SampleID,ReportID,TrustDate) VALUES ('ZR001ZR','{zrCode}','WT-{id}','{id}','BG-{id}','2026-12-01')");
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_CK_CheckFlowInfo(FC,ZRCode,SampleID,CurrentStep,AllFlow,CurrentFlow) VALUES ('ZR001ZR','{zrCode}','{id}',N'试验','28d','28d')");
        }

        private static void logChange(string id, string field, string oldValue, string newValue)
        {
            var sql = new List<string>();
            var ps = new List<List<SqlParameter>>();
            // GetUpdateLogSql appends statements to sql and their parameter lists to ps in step.
            // One FieldUpdateInfo describes one changed field, with the reason and check item
            // passed alongside.
            ZrSampleLogFactory.CreateInstace().GetUpdateLogSql(sql, ps, new List<FieldUpdateInfo> { new FieldUpdateInfo { UpdateField = field, UpdateFieldName = "强度", OldValue = oldValue, NewValue = newValue } }, id, "录入错误", "ZR481", "ZR001ZR");
            Runtime.SQLObbeVik.ExecuteSqlTran(sql, ps);
        }

        [Fact]
        public void FieldLogListsSamplesWithAndWithoutChanges()
        {
            sample("ZR481", "YP-L1");
            sample("ZR481", "YP-L2");
            logChange("YP-L1", "QD", "30.1", "31.2");
            using (var form = new FormFieldLog())
            {
                form.Show();
                Application.DoEvents();
                Func<string, object> field = n => typeof(FormFieldLog).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                var grid = (DataGridView)field("dgvData");
                ((Button)field("btnSearch")).PerformClick();   // no category picked yet: nothing listed
                Assert.Equal(0, grid.Rows.Count);
                // The tree is clicked by invoking its private CKTreeClickEvent delegate with a
                // check-class node for ZR481, which is what a user's click on that node would do.
                var tree = (CheckClassTreeForUser)field("lorvoVel1");
                ((Delegate)typeof(CheckClassTreeForUser).GetField("CKTreeClickEvent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tree))
                    .DynamicInvoke(new ClassTreeOut { IsCheckClass = true, ZrCode = "ZR481" });
                Func<string> rows = () => string.Join("|", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["SampleID"].Value + ":" + r.Cells["是否修改"].Value));
                // Both samples are listed: YP-L1 has a logged change and shows 是, while YP-L2
                // shows 否 and comes first.
                Assert.Equal("YP-L2:否|YP-L1:是", rows());
                ((ComboBox)field("cmbSelectType")).Text = "有修改";
                ((Button)field("btnSearch")).PerformClick();
                // Filtering on 有修改 keeps only the sample that has a log row.
                Assert.Equal("YP-L1:是", rows());
            }
        }

        [Fact]
        public void UpdateLogShowsOneFieldsHistory()
        {
            // No sample row is written for YP-U1; the update log is read from the logged changes
            // alone. Two changes go to QD and one to HD.
            logChange("YP-U1", "QD", "30.1", "31.2");
            logChange("YP-U1", "QD", "31.2", "32.0");
            logChange("YP-U1", "HD", "", "5");
            using (var form = new FormUpdateLog("YP-U1", "QD"))
            {
                form.Show();
                Application.DoEvents();
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                // Only the two QD changes appear, in the order they were logged, so the HD change
                // is filtered out by field.
                Assert.Equal(new[] { "30.1>31.2", "31.2>32.0" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["OldValue"].Value + ">" + r.Cells["NewValue"].Value));
                Assert.Equal("录入错误", grid.Rows[0].Cells["ModifyReason"].Value);
            }
            // Two QD entries yield a single QD, so each changed field is returned once; OrderBy
            // makes the check independent of the return order.
            Assert.Equal(new[] { "HD", "QD" }, new BllSampleLog().GetUpdateField("YP-U1", "ZR001ZR").OrderBy(x => x));
        }
    }
}

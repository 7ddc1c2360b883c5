using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR.Model;
using FarPoint.Win.Spread;
using NPOI.XSSF.UserModel;
using Xunit;
using ZrApplicationMap;
using ZrCHKCommonFrom;
using ZrCHKFormBase;
using static Enterprise.Tests.ZrCHKCommonFromTests;

namespace Enterprise.Tests
{
    /// <summary>
    /// 015_ZrCHKCommonXls: the Excel-template plug-in, loaded by the name ZrCHKCommonXls.dll for the
    /// Template class: the report template filled from the sample's bookmarks, saved and read back
    /// (JC0001's shipped template: a sheet for each sample of a trust, with its number and values);
    /// the check items split into pages for the attached sheets (and the split remembered); the
    /// sheets kept by 筛选报告页; the messages for a missing template or bookmarks.
    /// </summary>
    public class ZrCHKCommonXlsTests : IClassFixture<StandInFixture>
    {
        const string Xls = "ZX01001", NoModel = "ZX01002";

        public ZrCHKCommonXlsTests(StandInFixture standIn)
        {
            Setup(standIn);
            ApplicationData.ReportTempFolder = Path.Combine(ApplicationData.StartupPath, "Temp");
            // As the program's start reads it (模板项目附页自动分类处理类名): none.
            ApplicationData.TemplateCHKAttachedProcessClassName = "";
            var db = BRARITOR.Runtime.SQLObbeVik;
            if (db.GetSingle($"SELECT COUNT(*) FROM T_CK_CheckClass WHERE ZRCode='{Xls}'").ToString() != "0") return;
            int c = (int)CheckClassifyEnum.Template;
            // WT-X4: a trust of two samples of the class Database/ ships (JC0001, its Excel template).
            foreach (var (zr, trust, sample) in new[] { (Xls, "WT-X1", "YP-X1"), (Xls, "WT-X2", "YP-X2"), (NoModel, "WT-X3", "YP-X3"), ("JC0001", "WT-X4", "SN-X41"), ("JC0001", "WT-X4", "SN-X42") })
            {
                if (db.GetSingle($"SELECT COUNT(*) FROM T_CK_CheckClass WHERE ZRCode='{zr}'").ToString() == "0")
                    db.ExecuteSql($"INSERT INTO T_CK_CheckClass(FC,ZRCode,DllFileName,TableNames,CheckClassify) VALUES('{FC}','{zr}','ZrCHKCommonXls.dll','T_CK_CheckCurrencyCommonInfo',{c})");
                db.ExecuteSql($"INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,SampleID,CheckItems,CheckItemsReal,Qty,SaveTime,CheckClassify) VALUES('{FC}','{zr}','{trust}','{sample}',N'外观、尺寸偏差、抗折强度',N'外观、尺寸偏差、抗折强度','1',1,{c})");
                db.ExecuteSql($"INSERT INTO T_CK_CheckCurrencyCommonInfo(FC,ZRCode,SampleID) VALUES('{FC}','{zr}','{sample}')");
                db.ExecuteSql($"INSERT INTO T_CK_CheckFlowInfo(FC,ZRCode,SampleID) VALUES('{FC}','{zr}','{sample}')");
            }
            db.ExecuteSql($"INSERT INTO T_RP_ReportDataModel(IsDel,Status,FC,ZrCode,TagName,GetField,TagType) VALUES(0,1,'{FC}','Currency',N'样品编号','SampleID','0')");
            // The report sheet: B5 is the one editable cell, B3 (the sample number) is read-only.
            db.ExecuteSql($"INSERT INTO T_RP_ReportModelXlsSheet(SheetName,Status,IsDel,FC,ModelGuid,SheetGuid,SampleCount,ControlSetting) VALUES(N'报告',1,0,'{FC}','m-x1','s-x1',1," +
                "'[{\"RowIndex\":4,\"ColumnIndex\":1,\"FieldName\":\"抗折强度\",\"IsReadOnly\":false},{\"RowIndex\":2,\"ColumnIndex\":1,\"FieldName\":\"样品编号\",\"IsReadOnly\":true}]')");
            Exec(new List<string> { $"INSERT INTO T_RP_ReportModelXls(ZrCode,ModelName,ModelType,ModelFile,Status,SampleCount,IsDel,FC,ModelGuid,OrderNumber,MaxRowCount,MaxColumnCount) VALUES('{Xls}',N'报告模板',N'报告',@f,1,1,0,'{FC}','m-x1',1,0,0)" },
                new List<List<SqlParameter>> { new List<SqlParameter> { new SqlParameter("@f", Template()) } });
        }

        /// <summary>
        /// A report template: the sample number tag in B3 and the sample index tag in B4 (notes).
        /// </summary>
        internal static byte[] Template()
        {
            var book = new XSSFWorkbook();
            var sheet = book.CreateSheet("报告");
            var helper = book.GetCreationHelper();
            var drawing = sheet.CreateDrawingPatriarch();
            foreach (var (r, text, note) in new[] { (2, "样品编号", "[样品编号]"), (3, "序号", "[index1]"), (4, "抗折强度", null) })
            {
                var row = sheet.CreateRow(r);
                row.CreateCell(0).SetCellValue(text);
                var cell = row.CreateCell(1);
                if (note == null) continue;
                var comment = drawing.CreateCellComment(helper.CreateClientAnchor());
                comment.String = helper.CreateRichTextString(note);
                cell.CellComment = comment;
            }
            var ms = new MemoryStream();
            book.Write(ms, false);
            return ms.ToArray();
        }

        /// <summary>
        /// The process screen of the sample's plug-in, loaded as the process form does.
        /// </summary>
        static CHKProessFormBase Open(string zr, string sample)
        {
            var pi = CheckClassGetInstance.GetCheckClassUIInstance(zr, FC, sample).GetProcessInfoControl();
            Host(pi);
            pi.NowAgeDay = "28d";
            pi.AllAgeDay = new[] { "28d" };
            pi.DataInitial(CHKFromTypeEnum.CheckResult, zr, "", sample, "28d", SaveTypeEnum.QuerySavedData, OperationTypeEnum.Trial, new BllCheckClassData().GetSampleData(zr, sample, FC));
            pi.DictAllCustomCtrlItem = pi.DictCurrentCustomCtrlItem;
            pi.AllDataInitialAddtionAfter();
            // Under Mono the report tab stays hidden once the record tab is removed, until its tab
            // is clicked: the user's click.
            var tabs = (TabControl)C(pi, "tabControl1");
            tabs.SelectedIndex = -1;
            tabs.SelectedIndex = 0;
            return pi;
        }

        static FpSpread Report(Control pi) => ((ZrXlsControl.UCExcel)C(pi, "panelReport").Controls[0]).FpSpread1;

        /// <summary>
        /// A click on the cell, then the text typed and Enter, each key given to the focused control
        /// as the message loop gives it (the spread, or the cell's editor once typing has begun).
        /// </summary>
        static void Type(FpSpread spread, int row, int column, string text)
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            var sheet = spread.ActiveSheet;
            float x = 40 + sheet.Columns[column].Width / 2, y = 20 + sheet.Rows[row].Height / 2;
            for (int c = 0; c < column; c++) x += sheet.Columns[c].Width;
            for (int r = 0; r < row; r++) y += sheet.Rows[r].Height;
            typeof(Control).GetMethod("OnMouseDown", flags).Invoke(spread, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)x, (int)y, 0) });
            foreach (var (msg, key) in text.Select(ch => (0x102, (int)ch)).Concat(new[] { (0x100, (int)Keys.Enter) }))
            {
                Control focused = spread.Controls.Cast<Control>().FirstOrDefault(c => c.Focused) ?? spread;
                var m = Message.Create(focused.Handle, msg, (IntPtr)key, IntPtr.Zero);
                if (msg == 0x102 || !focused.PreProcessMessage(ref m))
                    typeof(Control).GetMethod("WndProc", flags).Invoke(focused, new object[] { m });
            }
        }

        static void Close(Control pi) => pi.FindForm().Close();

        [Fact]
        public void TheTemplateIsFilledFromTheSampleSavedAndReadBack()
        {
            var cc = CheckClassGetInstance.GetCheckClassUIInstance(Xls, FC, "YP-X1");
            Assert.Equal("ZrCHKCommonXls", cc.GetType().Assembly.GetName().Name);
            Assert.IsType<ZrCHKCommonXls.UcSampleInfo>(cc.GetSampleInfoControl());
            var pi = Open(Xls, "YP-X1");
            var sheet = Report(pi).Sheets[0];
            Assert.Equal("报告|YP-X1|1", $"{sheet.SheetName}|{sheet.Cells[2, 1].Value}|{sheet.Cells[3, 1].Value}");
            // Only the configured input cell is open on the protected sheet.
            Assert.True(sheet.Protect && sheet.Cells[2, 1].Locked && !sheet.Cells[4, 1].Locked);
            // The user clicks B3 and B5 and types: the read-only B3 keeps its value, B5 takes 5.6.
            Type(Report(pi), 2, 1, "x");
            Type(Report(pi), 4, 1, "5.6");
            Assert.Equal("YP-X1|5.6", $"{sheet.Cells[2, 1].Value}|{sheet.Cells[4, 1].Value}");
            Assert.Equal("", pi.SaveSqlAddition(out List<string> sqls, out List<List<SqlParameter>> ps).Error ?? "");
            Assert.Equal(1, Exec(sqls, ps));
            Close(pi);
            Assert.Equal("报告|报告|28d", Q("SELECT SheetNames,ReportType,Days FROM T_RP_SampleReportDataXls WHERE TrustID='WT-X1'"));

            // Saved once: the next opening reads the saved report instead of the template.
            BRARITOR.Runtime.SQLObbeVik.ExecuteSql("UPDATE T_CK_CheckCommonInfo SET SaveTime=SaveTime+1 WHERE SampleID='YP-X1'");
            var again = Open(Xls, "YP-X1");
            sheet = Report(again).Sheets[0];
            Assert.Equal("YP-X1|5.6|[样品编号]", $"{sheet.Cells[2, 1].Value}|{sheet.Cells[4, 1].Value}|{sheet.Cells[2, 1].Note}");
            Close(again);

            // JC0001's trust of two samples: one sheet a sample, each showing its own sample's number.
            var two = Open("JC0001", "SN-X41");
            var spread = Report(two);
            Assert.Equal("报告:SN-X41|报告(2):SN-X42", string.Join("|", spread.Sheets.Cast<SheetView>().Select(s => $"{s.SheetName}:{s.Cells[2, 1].Value}")));
            // 抗压强度 typed on the second sheet (its tab clicked) is saved and comes back on the second sample.
            spread.ActiveSheet = spread.Sheets[1];
            Type(spread, 5, 1, "42.5");
            Assert.Equal("", two.SaveSqlAddition(out sqls, out ps).Error ?? "");
            Assert.Equal(1, Exec(sqls, ps));
            Close(two);
            BRARITOR.Runtime.SQLObbeVik.ExecuteSql("UPDATE T_CK_CheckCommonInfo SET SaveTime=SaveTime+1 WHERE TrustID='WT-X4'");
            again = Open("JC0001", "SN-X42");
            spread = Report(again);
            Assert.Equal("报告:SN-X41:|报告(2):SN-X42:42.5", string.Join("|", spread.Sheets.Cast<SheetView>().Select(s => $"{s.SheetName}:{s.Cells[2, 1].Value}:{s.Cells[5, 1].Value}")));
            Close(again);
        }

        [Fact]
        public void TheCheckItemsAreSplitIntoAttachedSheetsAndTheSplitIsRemembered()
        {
            ApplicationData.TemplateCHKAttachedProcessClassName = "AttachedSheetYPYM";
            try
            {
                // The split dialog: a page break above the third item, then 确定.
                Action<Form> split = d =>
                {
                    var grid = (DataGridView)C(d, "dgv");
                    grid.CurrentCell = grid.Rows[2].Cells[1];
                    ((ToolStripMenuItem)d.GetType().GetField("插入分页ToolStripMenuItem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(d)).PerformClick();
                    ((ToolStrip)C(d, "toolStrip1")).Items["btnSave"].PerformClick();
                };
                CHKProessFormBase pi;
                using (var steps = new ModalSteps(split))
                {
                    pi = Open(Xls, "YP-X2");
                    Assert.Empty(steps.Messages);
                }
                var spread = Report(pi);
                Assert.Equal("报告|附页1|附页2", string.Join("|", spread.Sheets.Cast<SheetView>().Select(s => s.SheetName)));
                var first = spread.Sheets[1]; var last = spread.Sheets[2];
                Assert.Equal("1|外观|2|尺寸偏差|(第2页 共3页)", $"{first.Cells[5, 0].Value}|{first.Cells[5, 1].Value}|{first.Cells[6, 0].Value}|{first.Cells[6, 1].Value}|{first.Cells[3, 14].Value}");
                Assert.Equal("抗折强度|以下空白|(第3页 共3页)", $"{last.Cells[5, 1].Value}|{last.Cells[6, 0].Value}|{last.Cells[3, 14].Value}");
                Assert.Equal("1", Q("SELECT COUNT(*) FROM T_Log_CheckItemToPageSplitResult WHERE SplitResult LIKE '%抗折强度%'"));

                // 筛选报告页 keeps the ticked sheets only.
                using (var steps = new ModalSteps(d =>
                {
                    var list = (CheckedListBox)C(d, "checkedListBox1");
                    list.SetItemChecked(2, false);
                    ModalSteps.Get<Button>(d, "btnOk").PerformClick();
                }))
                {
                    ((Button)C(pi, "btnSelectSheetReport")).PerformClick();
                    Assert.Empty(steps.Messages);
                }
                Assert.Equal("报告|附页1", string.Join("|", spread.Sheets.Cast<SheetView>().Select(s => s.SheetName)));

                // 重新加载报告模板 asks again; 按上次 brings back the saved split.
                List<string> lastSplit = null;
                using (var steps = new ModalSteps(null, d =>
                {
                    ((ToolStrip)C(d, "toolStrip1")).Items["btnGetLast"].PerformClick();
                    lastSplit = ((DataGridView)C(d, "dgv")).Rows.Cast<DataGridViewRow>().Select(r => $"{r.Cells[0].Value}:{r.Cells[1].Value}").ToList();
                    ((ToolStrip)C(d, "toolStrip1")).Items["btnSave"].PerformClick();
                }))
                    ((Button)C(pi, "btnReload")).PerformClick();
                Assert.Equal(new[] { "1:外观", "1:尺寸偏差", ":", "2:抗折强度" }, lastSplit);
                Assert.Equal("报告|附页1|附页2", string.Join("|", Report(pi).Sheets.Cast<SheetView>().Select(s => s.SheetName)));
                Close(pi);
            }
            finally
            {
                ApplicationData.TemplateCHKAttachedProcessClassName = "";
            }
        }

        [Fact]
        public void TheFirstTemplateWhoseConditionHoldsIsLoadedWithoutCellSettings()
        {
            const string zr = "ZX01003";
            var db = BRARITOR.Runtime.SQLObbeVik;
            if (db.GetSingle($"SELECT COUNT(*) FROM T_CK_CheckClass WHERE ZRCode='{zr}'").ToString() == "0")
            {
                db.ExecuteSql($"INSERT INTO T_CK_CheckClass(FC,ZRCode,DllFileName,TableNames,CheckClassify) VALUES('{FC}','{zr}','ZrCHKCommonXls.dll','T_CK_CheckCurrencyCommonInfo',{(int)CheckClassifyEnum.Template})");
                db.ExecuteSql($"INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,SampleID,CheckItems,CheckItemsReal,Qty,SaveTime,CheckClassify) VALUES('{FC}','{zr}','WT-X5','YP-X5',N'外观',N'外观','1',1,{(int)CheckClassifyEnum.Template})");
                db.ExecuteSql($"INSERT INTO T_CK_CheckCurrencyCommonInfo(FC,ZRCode,SampleID) VALUES('{FC}','{zr}','YP-X5')");
                db.ExecuteSql($"INSERT INTO T_CK_CheckFlowInfo(FC,ZRCode,SampleID) VALUES('{FC}','{zr}','YP-X5')");
                // Two report templates: the first one's condition does not hold for the sample; the
                // second one's sheet has no cell settings.
                db.ExecuteSql($"INSERT INTO T_RP_ReportModelXlsSheet(SheetName,Status,IsDel,FC,ModelGuid,SheetGuid,SampleCount,ControlSetting) VALUES(N'报告',1,0,'{FC}','m-x4','s-x4',1,'')");
                Exec(new List<string> { $"INSERT INTO T_RP_ReportModelXls(ZrCode,ModelName,ModelType,ModelFile,Status,SampleCount,IsDel,FC,ModelGuid,OrderNumber,MaxRowCount,MaxColumnCount,UseWhere) VALUES('{zr}',N'条件模板',N'报告',@f,1,1,0,'{FC}','m-x3',1,0,0,'1=0')",
                    $"INSERT INTO T_RP_ReportModelXls(ZrCode,ModelName,ModelType,ModelFile,Status,SampleCount,IsDel,FC,ModelGuid,OrderNumber,MaxRowCount,MaxColumnCount,UseWhere) VALUES('{zr}',N'报告模板',N'报告',@f,1,1,0,'{FC}','m-x4',2,0,0,'')" },
                    new List<List<SqlParameter>> { new List<SqlParameter> { new SqlParameter("@f", Template()) }, new List<SqlParameter> { new SqlParameter("@f", Template()) } });
            }
            using (var steps = new ModalSteps((Action<Form>)null))
            {
                var pi = Open(zr, "YP-X5");
                Assert.Empty(steps.Messages);
                var sheet = Report(pi).Sheets[0];
                Assert.Equal("报告|YP-X5|False", $"{sheet.SheetName}|{sheet.Cells[2, 1].Value}|{sheet.Protect}");
                Close(pi);
            }
        }

        [Fact]
        public void AMissingTemplateOrMissingBookmarksAreReported()
        {
            using (var steps = new ModalSteps((Action<Form>)null))
            {
                Close(Open(NoModel, "YP-X3"));
                Assert.Equal(new[] { "没有可获取的报告模板，请查看报告模板配置情况" }, steps.Messages);
            }
            var db = BRARITOR.Runtime.SQLObbeVik;
            db.ExecuteSql($"UPDATE T_RP_ReportDataModel SET Status=0 WHERE ZrCode='Currency' AND FC='{FC}'");
            try
            {
                using (var steps = new ModalSteps((Action<Form>)null))
                {
                    var pi = Open(NoModel, "YP-X3");
                    Assert.Equal(new[] { "书签没有配置，请先处理。" }, steps.Messages);
                    Assert.Equal(0, Report(pi).Sheets[0].NonEmptyRowCount);
                    Close(pi);
                }
            }
            finally
            {
                db.ExecuteSql($"UPDATE T_RP_ReportDataModel SET Status=1 WHERE ZrCode='Currency' AND FC='{FC}'");
            }
        }
    }
}

/*
 * Exercises the shared helper library one feature at a time: INI settings, the DES round trip and
 * MD5, mapping DataTable rows onto model properties by column name, the object and string
 * conversion extensions, merging a DataSet's tables into one, and WinForms pieces such as clearing
 * a control's event handlers, message boxes and the tip window. Each test builds its own input.
 * Files go to a fresh temp folder from NewFolder, and modal boxes are answered by a DialogCloser
 * timer so that a call waiting on the user returns to the test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using Xunit;

namespace Enterprise.Tests
{
    public class CommonFunctionsTests
    {
        /// <summary>
        /// Model for the mapper tests: its property names match the columns the tables add.
        /// Strength is nullable so that a DBNull cell has a null to map to, and IsPass is the
        /// target for the yes and no text test.
        /// </summary>
        public class Sample
        {
            public int RowID { get; set; }
            public string SampleName { get; set; }
            public decimal? Strength { get; set; }
            public bool IsPass { get; set; }
        }

        /// <summary>
        /// Holds long and short properties, which Sample lacks, so the mapper's handling of those
        /// two types is checked on its own.
        /// </summary>
        public class SampleBatch
        {
            public long BatchID { get; set; }
            public short Copies { get; set; }
        }

        /// <summary>
        /// Each call makes a new, randomly named folder under the temp path, so tests that write
        /// files never see each other's output; the folders are left in place afterwards.
        /// </summary>
        private static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ent-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void IniFileIsWrittenAndReadBack()
        {
            string file = Path.Combine(NewFolder(), "Settings.ini");
            // The file is written by hand first, so ReadKey is checked against text that
            // InitHelper did not write itself.
            File.WriteAllText(file, "[软件数据库连接]\r\n软件数据库=http://127.0.0.1:1\r\n");
            var ini = new InitHelper(file);
            Assert.Equal("http://127.0.0.1:1", ini.ReadKey("软件数据库连接", "软件数据库"));

            ini.WriteKey("打印", "打印机", "办公室");
            // A fresh InitHelper reads the value back, so the key must have reached the file and
            // not merely the first instance.
            Assert.Equal("办公室", new InitHelper(file).ReadKey("打印", "打印机"));
            // A missing key reads as an empty string.
            Assert.Equal("", ini.ReadKey("打印", "纸张"));
        }

        [Fact]
        public void DesAndHashes()
        {
            string conn = "Data Source=.;Initial Catalog=ZrLab;User ID=sa;Password=1";
            // The cipher text must differ from the input and must decrypt back to exactly the same
            // string.
            string secret = DES.Encrypt(conn);
            Assert.NotEqual(conn, secret);
            Assert.Equal(conn, DES.Decrypt(secret));

            // ToLower keeps the check independent of the case of the hex digits GetMD5FromString
            // returns; the expected value is the well-known MD5 of "123456".
            Assert.Equal("e10adc3949ba59abbe56e057f20f883e", Hash.GetMD5FromString("123456").ToLower());
        }

        [Fact]
        public void DtoAutoMapperFillsModelsByColumnName()
        {
            var dt = new DataTable();
            dt.Columns.Add("RowID", typeof(int));
            dt.Columns.Add("SampleName", typeof(string));
            dt.Columns.Add("Strength", typeof(decimal));
            dt.Rows.Add(1, "C30", 36.1m);
            dt.Rows.Add(2, "C40", DBNull.Value);

            List<Sample> list = new DTOAutoMapper<Sample>().FillModel(dt);
            Assert.Equal(2, list.Count);
            Assert.Equal("C30", list[0].SampleName);
            Assert.Equal(36.1m, list[0].Strength);
            Assert.Null(list[1].Strength);
            // An empty table gives no list at all.
            Assert.Null(new DTOAutoMapper<Sample>().FillModel(dt.Clone()));
        }

        [Fact]
        public void DtoAutoMapperFillsLongAndShortPropertiesFromTheirColumns()
        {
            var dt = new DataTable();
            dt.Columns.Add("BatchID", typeof(long));
            dt.Columns.Add("Copies", typeof(short));
            // 3000000001 is above Int32.MaxValue (2147483647), so the value round trips only if
            // the mapper keeps it as a long all the way.
            dt.Rows.Add(3000000001L, (short)3);

            var mapper = new DTOAutoMapper<SampleBatch>();
            SampleBatch batch = mapper.FillModel(dt)[0];
            Assert.Equal(3000000001L, batch.BatchID);
            Assert.Equal((short)3, batch.Copies);
            // The same mapper instance is reused for the single-row overload, which must give the
            // same values as the table overload.
            batch = mapper.FillModel(dt.Rows[0]);
            Assert.Equal(3000000001L, batch.BatchID);
            Assert.Equal((short)3, batch.Copies);
        }

        [Fact]
        public void ClearControlEventClearsOnlyTheNamedEvents()
        {
            var box = new TextBox();
            // Each handler adds a different power of ten, so the final total shows which handlers
            // ran: 100 means Click ran and neither TextChanged (1) nor Disposed (10) did.
            int calls = 0;
            box.TextChanged += (s, e) => calls++;
            box.Disposed += (s, e) => calls += 10;
            box.Click += (s, e) => calls += 100;
            // Disposed's key sits on Component, not Control.
            AboutFormControls.ClearControlEvent(box, "TextChanged");
            AboutFormControls.ClearControlEvent(box, "Disposed");
            box.Text = "C30";
            // OnClick is protected, so it is called through reflection to raise Click without a
            // shown window or a real mouse click.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
            // Dispose raises Disposed; its cleared handler must not add 10 here.
            box.Dispose();
            Assert.Equal(100, calls);
        }

        [Fact]
        public void DtoAutoMapperReadsYesAndNoTextFromOneRow()
        {
            var dt = new DataTable();
            dt.Columns.Add("IsPass", typeof(string));
            // 是 and 否 are the texts the test expects to map to true and false respectively.
            dt.Rows.Add("是");
            dt.Rows.Add("否");
            var mapper = new DTOAutoMapper<Sample>();
            Assert.True(mapper.FillModel(dt.Rows[0]).IsPass);
            Assert.False(mapper.FillModel(dt.Rows[1]).IsPass);
        }

        [Fact]
        public void ExcelSheetIsWrittenAndReadBack()
        {
            var dt = new DataTable();
            dt.Columns.Add("样品编号");
            dt.Columns.Add("强度");
            dt.Rows.Add("S-01", "36.1");
            dt.Rows.Add("S-02", "35.5");
            string file = Path.Combine(NewFolder(), "导出.xls");

            var excel = new ExcelImportExport();
            // ExportDataTable reports success as a bool; ImportExcel must give the column names
            // back as column names and leave two data rows, not three.
            Assert.True(excel.ExportDataTable(dt, file));
            DataTable back = excel.ImportExcel(file);
            Assert.Equal("样品编号", back.Columns[0].ColumnName);
            Assert.Equal(2, back.Rows.Count);
            Assert.Equal("35.5", back.Rows[1][1].ToString());
        }

        [Fact]
        public void ExtendConversions()
        {
            Assert.True("1".ObjectToBool());
            Assert.False(DBNull.Value.ObjectToBool());
            Assert.Equal(0, ((object)null).ObjectToInt());
            // A cell with no number gives the caller's default.
            Assert.Equal(1, DBNull.Value.ObjectToInt(1));
            // "x" does not parse as a byte, so the given default 1 comes back.
            Assert.Equal((byte)1, "x".ObjectToByte(1));
            Assert.Equal(12, "12".ToInt());
            // ToRound is expected to give two decimal places: 2.346 becomes 2.35.
            Assert.Equal(2.35m, 2.346m.ToRound());
            // A positive age appends the age text with a trailing space; with age 0 the report
            // number part is returned alone.
            Assert.Equal("报告编号：R-1，龄期：7d ", "R-1".ReportIdAgeDayToText(7));
            Assert.Equal("报告编号：R-1", "R-1".ReportIdAgeDayToText(0));
            Assert.True("3.5".IsNumeric());
            // IsNumeric accepts a decimal point while IsInt rejects it.
            Assert.False("3.5".IsInt());
        }

        [Fact]
        public void MergedTablesTakeEachRowFromTheirOwnTable()
        {
            var ds = new DataSet();
            ds.Tables.Add(new DataTable());
            ds.Tables[0].Columns.Add("委托编号");
            ds.Tables[0].Rows.Add("WT-1");
            ds.Tables.Add(new DataTable());
            ds.Tables[1].Columns.Add("强度");
            ds.Tables[1].Rows.Add("35.5");
            ds.Tables[1].Rows.Add("36.1");

            // Table 0 has one row and table 1 has two; the merged table has two rows, and its
            // second row still carries WT-1 from table 0 beside 36.1 from table 1.
            DataTable merged = ds.Merge();
            Assert.Equal(2, merged.Rows.Count);
            Assert.Equal("WT-1", merged.Rows[1]["委托编号"]);
            Assert.Equal("36.1", merged.Rows[1]["强度"]);
        }

        [Fact]
        public void MessagesAreShownAndAnswered()
        {
            // The closer answers OK on a timer tick, so ZrMsgOK returns true; Texts collects the
            // box caption and label texts for the next assertion.
            using (var closer = new DialogCloser(DialogResult.OK))
            {
                Assert.True(MsgShow.ZrMsgOK("确认要删除？"));
                Assert.Contains("确认要删除？", closer.Texts);
            }
            using (new DialogCloser(DialogResult.Cancel))
            {
                // Cancel answers the confirm box, and ShowComfirm must then return false.
                Assert.False(MsgShow.ShowComfirm("保存"));
            }

            MsgTips.Init();
            MsgTips.Show("操作成功.", 1);
            Form tips = null;
            // The tip is looked for by pumping messages for up to 50 rounds of 20 ms, about one
            // second, and is recognised only by being visible and borderless.
            for (int i = 0; i < 50 && tips == null; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Visible && f.FormBorderStyle == FormBorderStyle.None) tips = f;
                }
            }
            Assert.NotNull(tips);
            // A user switch closes every open window, the tip's too: what its closing runs holds
            // under Mono, which has no AnimateWindow (raised here, the shared window kept open).
            typeof(Form).GetMethod("OnFormClosed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tips, new object[] { new FormClosedEventArgs(CloseReason.UserClosing) });
        }
    }
}

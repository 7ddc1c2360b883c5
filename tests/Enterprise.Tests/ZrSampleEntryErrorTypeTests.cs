/*
 * Tests the entry-error-type picker and the overtime remark dialog. They call the forms' private
 * handlers through reflection, then read back what the tables hold. The constructor points the
 * runtime at the fixture's folder, initialises it, sets FC1 and creates both tables if they are
 * absent, so every test starts from that setup. The first test takes the pair the picker returns,
 * feeds it to BLLSampleEntryErrorType.UpdateSampleState for two samples, then clears one of them.
 * The second test opens FormOvertimeRemark twice over overlapping sample lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using Xunit;
using ZrApplicationMap;
using ZrSampleEntryErrorType;
using ZrSampleEntryErrorType.BLL;
using ZrSampleEntryErrorType.Model;

namespace Enterprise.Tests
{
    /// <summary>
    /// 008_ZrSampleEntryErrorType: the entry error type picker and its save as the trial list joins
    /// them (FenmeFen FormTrial), and the overtime remark dialog, against the stand-in.
    /// </summary>
    public class ZrSampleEntryErrorTypeTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// FC code written to ApplicationData.FC1 and into every model and row the tests insert, so
        /// the code under test reads rows that match it.
        /// </summary>
        private const string FC = "ZR001ZR";

        public ZrSampleEntryErrorTypeTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            // The runtime and the application map each keep a start-up path, and both point to the
            // fixture's folder before Init runs.
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            ApplicationData.FC1 = FC;
            // The tables as upgrade steps V20181109, V20181024 and V20200102 create them at sign-in.
            Runtime.SQLObbeVik.ExecuteSql(@"IF(object_id('T_CK_EntryErrorInfo','U') IS NULL) CREATE TABLE [dbo].[T_CK_EntryErrorInfo]([RowID] [int] PRIMARY KEY IDENTITY(1,1) NOT NULL,
                [ZrCode] [varchar](100) NULL, [SampleID] [varchar](100) NULL, [EntryErrorType] [nvarchar](100) NULL, [EntryErrorReason] [nvarchar](500) NULL,
                [IsError] [bit] NULL DEFAULT (1), [IsDel] [bit] NULL DEFAULT (0), [FC] [varchar](100) NULL)");
            // The object_id guard turns each CREATE into a no-op after the first time, because
            // xUnit constructs this class again for every test while the fixture is shared.
            Runtime.SQLObbeVik.ExecuteSql(@"IF(object_id('T_CK_CheckWorkTimeoutData','U') IS NULL) CREATE TABLE T_CK_CheckWorkTimeoutData ([RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1),
                [IsDel] bit NOT NULL DEFAULT ((0)), [CreateDateTime] datetime NOT NULL DEFAULT (getdate()), [FC] varchar(100) NOT NULL, [ZRCode] varchar(100) NULL,
                [SampleID] varchar(100) NULL, [IsNeedCheck] bit NOT NULL DEFAULT ((0)), [IsTimeout] bit NOT NULL DEFAULT ((0)), [TimeoutDays] int NOT NULL DEFAULT ((0)),
                [TimeoutReason] nvarchar(100) NULL, [LastDate] datetime NULL, [Remark] nvarchar(100) NULL, [OvertimeRemark] nvarchar(400) NULL)");
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a renamed control fails here with a
        /// NullReferenceException rather than at an assertion.
        /// </summary>
        private static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Calls the private handler directly with a null sender and EventArgs.Empty, which is what
        /// a click would pass.
        /// </summary>
        private static void Click(object o, string handler) =>
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });

        private static DataTable Query(string sql) => Runtime.SQLObbeVik.QueryTable(sql);

        [Fact]
        public void ErrorTypeIsRequiredThenSavedPerSampleAndCleared()
        {
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_DC_DefaultValue(ZrCode,FieldName,DefaultValue,ValueOrder,FC) VALUES ('ALL',N'准确性考核错误类型',N'漏录',1,'ZR001ZR')");
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_DC_DefaultValue(ZrCode,FieldName,DefaultValue,ValueOrder,FC) VALUES ('ALL',N'准确性考核错误类型',N'错录',2,'ZR001ZR')");
            var form = new SampleEntryErrorType();
            var cmb = Field<ComboBox>(form, "cmbEntryErrorType");
            // Two rows are inserted above but three items are expected; index 2 later yields the
            // value inserted with ValueOrder 2, as the saved row shows.
            Assert.Equal(3, cmb.Items.Count);
            // Answers every message box with OK so the test does not block, and collects the texts
            // shown in closer.Texts.
            using (var closer = new DialogCloser(DialogResult.OK))
            {
                form.Show();
                // The first save runs with nothing chosen, so a message is expected and the
                // returned pair's first item stays null.
                Click(form, "btnSave_Click");
                Assert.Contains("系统消息", closer.Texts);
                Assert.Null(Field<Tuple<string, string>>(form, "returninfor").Item1);
                cmb.SelectedIndex = 2;
                Field<TextBox>(form, "txbEntryErrorReason").Text = "委托单位名称录错";
                Click(form, "btnSave_Click");
            }
            // After the valid save, returninfor holds the chosen type and the typed reason, which
            // are copied into each model below.
            var chosen = Field<Tuple<string, string>>(form, "returninfor");

            // As the trial list saves it: one row per chosen sample, then the first one cleared.
            var bll = new BLLSampleEntryErrorType();
            var list = new List<EntryErrorTypeModel>();
            foreach (string id in new[] { "S001", "S002" })
                list.Add(new EntryErrorTypeModel { FC = FC, ZrCode = "SN", SampleID = id, EntryErrorType = chosen.Item1, EntryErrorReason = chosen.Item2 });
            Assert.True(bll.UpdateSampleState(list));
            // An empty EntryErrorType is the clearing case: S001's row is kept with IsDel set and
            // no row is added, so the table still has exactly two rows.
            Assert.True(bll.UpdateSampleState(new List<EntryErrorTypeModel> { new EntryErrorTypeModel { FC = FC, ZrCode = "SN", SampleID = "S001", EntryErrorType = "" } }));

            // ORDER BY RowID gives insertion order, so row 0 is S001 and row 1 is S002.
            DataTable dt = Query("SELECT SampleID,EntryErrorType,EntryErrorReason,IsDel FROM T_CK_EntryErrorInfo ORDER BY RowID");
            Assert.Equal(2, dt.Rows.Count);
            Assert.True(Convert.ToBoolean(dt.Rows[0]["IsDel"]));
            Assert.Equal("S002", dt.Rows[1]["SampleID"].ToString());
            Assert.Equal("错录", dt.Rows[1]["EntryErrorType"].ToString());
            Assert.Equal("委托单位名称录错", dt.Rows[1]["EntryErrorReason"].ToString());
            Assert.False(Convert.ToBoolean(dt.Rows[1]["IsDel"]));
        }

        [Fact]
        public void OvertimeRemarkIsReadFromTheFirstSampleAndSavedToAll()
        {
            using (new DialogCloser(DialogResult.OK))
            {
                var form = new FormOvertimeRemark(new List<string> { "T001", "T002" }, "SN", FC);
                // No timeout row exists yet for T001, so the reason box opens empty.
                Assert.Equal("", Field<TextBox>(form, "txbEntryErrorReason").Text);
                Field<TextBox>(form, "txbEntryErrorReason").Text = "设备故障，延期两天";
                Click(form, "btnSave_Click");

                // The lists overlap at T002, and the box shows the remark saved earlier for T002,
                // the first sample of this list.
                var again = new FormOvertimeRemark(new List<string> { "T002", "T003" }, "SN", FC);
                Assert.Equal("设备故障，延期两天", Field<TextBox>(again, "txbEntryErrorReason").Text);
                Field<TextBox>(again, "txbEntryErrorReason").Text = "试验室停电";
                Click(again, "btnSave_Click");
            }
            // Sorted by SampleID the rows are T001, T002 and T003: T001 keeps the first remark,
            // T002 was overwritten, and T003 is new with IsTimeout at its default 0.
            DataTable dt = Query("SELECT SampleID,OvertimeRemark,IsTimeout FROM T_CK_CheckWorkTimeoutData WHERE IsDel=0 ORDER BY SampleID");
            // Three rows rather than four shows that saving T002 again updated its row instead of
            // inserting a duplicate.
            Assert.Equal(3, dt.Rows.Count);
            Assert.Equal("设备故障，延期两天", dt.Rows[0]["OvertimeRemark"].ToString());
            Assert.Equal("试验室停电", dt.Rows[1]["OvertimeRemark"].ToString());
            Assert.Equal("T003", dt.Rows[2]["SampleID"].ToString());
            Assert.False(Convert.ToBoolean(dt.Rows[2]["IsTimeout"]));
        }
    }
}

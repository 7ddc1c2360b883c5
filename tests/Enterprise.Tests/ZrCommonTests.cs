/*
 * Drives ZrCommon's WinForms screens and helpers through reflection, against a database the class
 * fixture prepares. Each test builds a form, writes into its private controls and invokes its
 * private click handlers, then checks the form's DialogResult or flags and reads back the rows
 * written. The constructor sets up logging, the startup folders, Runtime.Init and the current user
 * and machine before any form is built. Calls that may open modal windows run inside DialogCloser
 * or ModalSteps scopes. The FTP test starts a local Python server on a free port and points the
 * system config at it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRARITOR;
using BRARITOR.Base.CommonFunctions;
using Xunit;
using ZrApplicationMap;
using ZrCommon;

namespace Enterprise.Tests
{
    /// <summary>
    /// 075_ZrCommon: account numbers, default values, the office version setting, special
    /// characters, the file transfer over FTP and the interconnection writer, against the stand-in.
    /// </summary>
    public class ZrCommonTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// Passed as the FC argument to every helper and set as ApplicationData.FC1, so the lists
        /// and queries below see only rows written under this value.
        /// </summary>
        private const string FC = "ZR001ZR";

        public ZrCommonTests(StandInFixture standIn)
        {
            // xUnit builds a new instance for each test, so this runs before every test; both
            // startup paths are set before Runtime.Init is called.
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            ApplicationData.FC1 = FC;
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            ApplicationData.MachineInfo = "tests";
        }

        /// <summary>
        /// Looks the field up on the runtime type, public or not; a wrong name makes GetField
        /// return null and the GetValue call throw, and a wrong T throws InvalidCastException.
        /// </summary>
        private static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

        /// <summary>
        /// Calls a private instance handler with a null sender and EventArgs.Empty; an exception
        /// thrown inside the handler arrives wrapped in TargetInvocationException.
        /// </summary>
        private static void Click(object o, string handler) =>
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });

        private static DataTable Query(string sql) => Runtime.SQLObbeVik.QueryTable(sql);

        [Fact]
        public void AccountNumberEditSavesNewNumbersOnce()
        {
            // The table as upgrade step V20200107 creates it at sign-in.
            Runtime.SQLObbeVik.ExecuteSql("CREATE TABLE T_SYS_AccountNumber ([RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1), [IsDel] bit NOT NULL DEFAULT ((0)), [CreateDateTime] datetime NOT NULL DEFAULT (getdate()), [LastModifyDateTime] datetime NULL, [LastModifyUser] varchar(20) NULL, [LastModifyMachineInfo] varchar(50) NULL, [FC] varchar(50) NOT NULL, [AccountNumber] varchar(5) NOT NULL, [Abstract] varchar(20) NOT NULL, [Remark] varchar(500) NULL, [State] bit NOT NULL DEFAULT ((1)))");
            using (new DialogCloser(DialogResult.OK))
            {
                var form = new FormAccountNumberEdit();
                // First save with both boxes empty must be refused, which shows as DialogResult
                // staying None.
                Click(form, "btnSave_Click");
                Assert.Equal(DialogResult.None, form.DialogResult);
                Field<TextBox>(form, "txbAN").Text = "A01";
                Field<TextBox>(form, "txbAbstract").Text = "水泥检测";
                Click(form, "btnSave_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);

                var again = new FormAccountNumberEdit();
                Field<TextBox>(again, "txbAN").Text = "A01";
                Field<TextBox>(again, "txbAbstract").Text = "重复";
                Click(again, "btnSave_Click");
                // Reusing number A01 is refused, and the list check below shows the duplicate
                // wrote no second row.
                Assert.Equal(DialogResult.None, again.DialogResult);
            }
            DataTable list = new BllAccountNumber().GetANDataTable("", "启用", FC);
            Assert.Equal(1, list.Rows.Count);
            Assert.Equal("水泥检测", list.Rows[0]["摘要"].ToString());
            // Opening by RowID edits an existing row, and the account number box is then
            // read-only.
            var edit = new FormAccountNumberEdit(Convert.ToInt32(list.Rows[0]["RowID"]));
            Assert.True(Field<TextBox>(edit, "txbAN").ReadOnly);
            // The save also writes an operation log row whose content starts with the add text,
            // and the test checks its type.
            Assert.Equal("帐套", Query("SELECT OperationType FROM T_Log_Operate WHERE OperationContent LIKE '新增帐套号%'").Rows[0][0].ToString());
        }

        [Fact]
        public void DefaultValuesAreAddedLineByLineAndOfferedInTheList()
        {
            using (new DialogCloser(DialogResult.OK))
            {
                var edit = new FormDefaultValueEdit("ALL", "工程区域", true, 1);
                Click(edit, "btnSave_Click");
                Assert.False(Field<bool>(edit, "saveSuccess"));
                // A blank line sits between the two values; the grid then shows 2 rows and 湖里区
                // gets ValueOrder 2, so the empty line is skipped and takes no order number.
                Field<ZrControl.ZrDynamicRichTextBox>(edit, "rtxbDefaultValue").Text = "思明区\n\n湖里区";
                Click(edit, "btnSave_Click");
                Assert.True(Field<bool>(edit, "saveSuccess"));
            }
            var list = new FormDefaultValue("ALL", "工程区域");
            Assert.Equal(2, Field<DataGridView>(list, "dgvData").Rows.Count);
            Assert.Equal(new[] { "思明区", "湖里区" }, ZrCommon.F11.HelperF11.GetItems("ALL", "工程区域", FC));
            Assert.Equal("2", Query("SELECT ValueOrder FROM T_DC_DefaultValue WHERE DefaultValue='湖里区'").Rows[0][0].ToString());
        }

        [Fact]
        public void DefaultValueIsAddedAfterAHundredOthers()
        {
            var many = new FormDefaultValueEdit("ALL", "施工部位", true, 1);
            var lines = new List<string>();
            for (int i = 1; i <= 100; i++) lines.Add("部位" + i);
            // Saves 部位1 to 部位100 in one go, giving orders 1 to 100.
            Field<ZrControl.ZrDynamicRichTextBox>(many, "rtxbDefaultValue").Text = string.Join("\n", lines);
            Click(many, "btnSave_Click");
            // The list offers the next order number, 101, to the add dialog.
            var list = new FormDefaultValue("ALL", "施工部位");
            // The script runs on the add dialog that btnAdd_Click opens: it enters one value and
            // saves it.
            using (new ModalSteps(f => { Field<ZrControl.ZrDynamicRichTextBox>(f, "rtxbDefaultValue").Text = "屋面"; Click(f, "btnSave_Click"); }))
                Click(list, "btnAdd_Click");
            // 100 existing values plus one gives 101, so the order passed on is not capped below
            // three digits.
            Assert.Equal("101", Query("SELECT ValueOrder FROM T_DC_DefaultValue WHERE DefaultValue='屋面'").Rows[0][0].ToString());
        }

        [Fact]
        public void ConfigScreenSavesTheOfficeVersionAndItsConverter()
        {
            using (new DialogCloser(DialogResult.OK))
            {
                var form = new FormSetConfig();
                var office = Field<ComboBox>(form, "cmbOffice");
                office.Text = "";
                // With no version chosen the save writes nothing; the ?? "" treats a missing key
                // the same as an empty one.
                Click(form, "btnSave_Click");
                Assert.Equal("", IniSet.ReadKey("用户配置", "office版本") ?? "");
                office.SelectedIndex = office.Items.IndexOf("WPS2016");
                // Choosing WPS2016 fills the converter file name box before any save.
                Assert.Equal("prireRen.WPS10ToPdf.dll", Field<TextBox>(form, "txbDllName").Text);
                Click(form, "btnSave_Click");
            }
            Assert.Equal("WPS2016", IniSet.ReadKey("用户配置", "office版本"));
            Assert.Equal("prireRen.WPS10ToPdf.dll", IniSet.ReadKey("用户配置", "office文档转pdf接口文件"));
            // The keys are removed so the ini file does not carry this choice into other tests.
            IniSet.DeleteKey("用户配置", "office版本");
            IniSet.DeleteKey("用户配置", "office文档转pdf接口文件");
        }

        [Fact]
        public void SpecialCharFormAppendsTheDoubleClickedCharacters()
        {
            var form = new SpecialCharForm();
            using (new DialogCloser(DialogResult.OK))
            {
                form.Show();
                for (int i = 0; i < 10; i++)
                {
                    // Pumps the message loop for about 200 ms so the shown form can load its grid
                    // before the handlers are called.
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Click(form, "btnOK_Click");
                // OK with nothing picked is refused.
                Assert.Equal(DialogResult.None, form.DialogResult);
                var grid = Field<DataGridView>(form, "dataGridViewTszf");
                MethodInfo doubleClick = form.GetType().GetMethod("dataGridViewTszf_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
                // Cells are double-clicked right to left, column 1 then 0; the text reads ㎡ then
                // ℃, so each click appends at the end in click order.
                for (int col = 1; col >= 0; col--)
                {
                    grid.CurrentCell = grid.Rows[0].Cells[col];
                    doubleClick.Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(col, 0) });
                }
                Assert.Equal("㎡℃", form.TSZF.Text);
                form.Close();
            }
            Assert.Contains("Ω", ZrSpecialCharFactory.CreateInstace().GetAllChar(FC));
        }

        [Fact]
        public void SpecialCharFormShowsATypeOfMoreThanAHundredCharacters()
        {
            var chars = new List<string>();
            for (int i = 1; i <= 101; i++) chars.Add(i.ToString());
            BllSpecialChar.SaveChars("序号", chars, FC);
            var form = new SpecialCharForm();
            form.Show();
            Application.DoEvents();
            Field<ListBox>(form, "listBoxCharType").SelectedItem = "序号";
            // Item 101 is index 100; at row 10, column 0 it follows ten full rows of ten, so a
            // type with more than a hundred characters is shown whole.
            Assert.Equal("101", Field<DataGridView>(form, "dataGridViewTszf").Rows[10].Cells[0].Value);
            form.Close();
        }

        [Fact]
        public void FilesTravelToTheFtpServerTheSettingNames()
        {
            string root = Path.Combine(Path.GetTempPath(), "zr-ftp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Port 0 lets the OS pick a free port; the listener is stopped so the Python server
            // can bind the same number.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The file server's stand-in that run.sh starts too (stubs/FtpServer/ftpd.py, pyftpdlib).
            string script = Path.Combine(StandInFixture.Bin, "ftpd.py"), local = root + ".txt";
            var ftpd = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"\"{script}\" {port} \"{root}\"") { UseShellExecute = false, RedirectStandardError = true });
            // Reading stderr asynchronously keeps the child from blocking on a full pipe.
            ftpd.ErrorDataReceived += (s, e) => { };
            ftpd.BeginErrorReadLine();
            try
            {
                Runtime.SQLObbeVik.ExecuteSql($"UPDATE T_SYS_SystemConfig SET ConfigValue='{port}' WHERE ConfigKey='文件FTP端口'");
                // As the program's start reads them (PelraNo InitSystemConfig).
                ApplicationData.FileExplainFtpAddress = ZrSystemSet.GetValue.Get("文件FTP地址", null, null, FC);
                // Parsed as the program's start does; the port is the one written to
                // T_SYS_SystemConfig just above.
                ApplicationData.FileExplainFtpPort = int.Parse(ZrSystemSet.GetValue.Get("文件FTP端口", null, null, FC));
                Assert.Equal("127.0.0.1", ApplicationData.FileExplainFtpAddress);
                // Gives the server time to start listening before the first transfer.
                Thread.Sleep(1000);

                File.WriteAllText(local, "检测报告");
                string remote = FtpHelper.GetUploadFilePath(FC, "报告.txt");
                // The helpers return null on success and a message on failure, as the 下载失败 result
                // for a missing file shows.
                Assert.Null(FtpHelper.Upload(local, remote));
                // The remote path is relative to the server root, so the uploaded file appears
                // under root on disk.
                Assert.True(File.Exists(Path.Combine(root, remote)));
                string back = local + ".down";
                Assert.Null(FtpHelper.Download(remote, back));
                Assert.Equal("检测报告", File.ReadAllText(back));
                Assert.Equal("下载失败", FtpHelper.Download(FC + "/none.txt", back + "2"));
                Assert.Null(FtpHelper.Delete(remote));
                Assert.False(File.Exists(Path.Combine(root, remote)));
            }
            finally
            {
                ftpd.Kill();
                ftpd.WaitForExit(5000);
                Directory.Delete(root, true);
                // Removes the local files named after root, e.g. zr-ftp-<guid>.txt, .txt.down and
                // .txt.down2, all matched by the root name plus ".*".
                foreach (string f in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(root) + ".*")) File.Delete(f);
            }
        }

        [Fact]
        public void InterconnectionFactoryHandsOutOneWriter()
        {
            // The columns that upgrade steps V2017112102 and V2017112106 add at sign-in.
            foreach (string column in new[] { "SystemRemark nvarchar(200)", "NextStep nvarchar(50)", "NextDays nvarchar(10)" })
                Runtime.SQLObbeVik.ExecuteSql("ALTER TABLE T_IFC_Interconnection ADD " + column);
            IZrInterconnnection writer = ZrInterconnectionFactory.CreateInstace();
            Assert.IsType<ZrInterconnection>(writer);
            // A second call returns the same object, so the factory holds one writer.
            Assert.Same(writer, ZrInterconnectionFactory.CreateInstace());
            // Arguments trace to columns as 试验 to CurrentStep, 7 to Days, 0101 to ZRCode, SIGNED
            // to StepGoType stored as 7, and S'1 to SampleID; the quote in S'1 checks it survives
            // into the row.
            Assert.True(writer.WriteInterfaceByStep(FC, "试验", "7", "0101", StepGoTypeEnum.SIGNED, "S'1", "T1", "R1"));
            DataTable row = Query("SELECT CurrentStep,Days,StepGoType,SampleID,ZRCode FROM T_IFC_Interconnection");
            Assert.Equal(new object[] { "试验", "7", "7", "S'1", "0101" }, Array.ConvertAll(row.Rows[0].ItemArray, v => (object)v.ToString()));
        }
    }
}

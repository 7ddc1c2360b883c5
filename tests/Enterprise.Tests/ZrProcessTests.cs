/*
 * Opens the trial screens of the concrete press plug-in over sample YP-001, which
 * ZrCHKCommonFromTests sets up. The tests check what the waiting list shows, which samples a
 * tester who is not an administrator sees when the group leader allots tasks, the attachment tabs,
 * the tester recorded when a trial passes, and uploads through the file dialog to a local FTP
 * server run by ftpd.py. ModalSteps answers each modal window with the action given for it and
 * collects the messages shown. All tests use one database, so a test that changes shared rows or
 * ApplicationData settings restores them in a finally block, because the other tests expect YP-001
 * at the 试验 step.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using BRARITOR;
using Xunit;
using ZrApplicationMap;
using ZrCHKFormBase;
using ZrProcess;

namespace Enterprise.Tests
{
    /// <summary>
    /// 018_ZrProcess: the list of samples waiting for their trial (FormProcessData) and the trial's
    /// process screen (FormProcess) of a concrete press sample, with its report attachments and
    /// appendix document, against the stand-in.
    /// </summary>
    public class ZrProcessTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// Taken from ZrCHKCommonFromTests so every row written here carries the same check class
        /// code and FC as the sample rows made at setup.
        /// </summary>
        private const string Zr = ZrCHKCommonFromTests.Zr, FC = ZrCHKCommonFromTests.FC;
        private static void x(string sql) => Runtime.SQLObbeVik.ExecuteSql(sql);
        /// <summary>
        /// Returns the first cell as text. Convert.ToString turns a null result into an empty
        /// string, so a missing row compares as "".
        /// </summary>
        private static string single(string sql) => Convert.ToString(Runtime.SQLObbeVik.GetSingle(sql));

        public ZrProcessTests(StandInFixture standIn)
        {
            // The check class of the concrete press plug-in and its sample YP-001 (upgrade steps run).
            ZrCHKCommonFromTests.Setup(standIn);
            ApplicationData.IsAdmin = true;
            // xUnit builds a new instance for each test, so an existing tree row means this setup
            // has already run on the database. The early return then skips both the insert and the
            // flow update.
            if (Runtime.SQLObbeVik.GetSingle("SELECT COUNT(*) FROM T_BASE_JCTreeForUser WHERE ZRCode='" + Zr + "'").ToString() != "0") return;
            x($"INSERT INTO T_BASE_JCTreeForUser(Code,ParentCode,ZRCode,Name,CustomName,IsCheckClass,IsCommon,Status,IsDel,FC) VALUES('01','0','{Zr}',N'混凝土抗压','',1,0,1,0,'{FC}')");
            // Places YP-001 at the 试验 step with 28d as its current and only age, which makes it
            // the single row of the waiting list.
            x($"UPDATE T_CK_CheckFlowInfo SET CurrentStep=N'试验',CurrentFlow='28d',AllFlow='28d' WHERE SampleID='YP-001' AND FC='{FC}'");
        }

        private static void shot(Form f, string name)
        {
            string dir = Environment.GetEnvironmentVariable("ZR_SHOTS");
            // Screenshots are taken only when ZR_SHOTS names a folder; otherwise the call does
            // nothing.
            if (dir == null) return;
            Application.DoEvents();
            using (var bmp = new Bitmap(f.Width, f.Height))
            {
                // CopyFromScreen copies the screen area where the form sits, so any window lying
                // over the form is captured too.
                using (var g = Graphics.FromImage(bmp)) g.CopyFromScreen(f.Location, Point.Empty, f.Size);
                bmp.Save(Path.Combine(dir, name + ".png"));
            }
        }

        [Fact]
        public void TheListShowsTheSamplesWaitingForTheirTrial()
        {
            using (var form = new FormProcessData { Size = new Size(1000, 600) })
            using (var d = new ModalSteps((Action<Form>)null))
            {
                form.Show();
                Application.DoEvents();
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                var row = grid.Rows.Cast<DataGridViewRow>().Single();
                // Joins four cells of the single row in a fixed column order, for example
                // "YP-001|WT-001|28d|未处理".
                Assert.Equal("YP-001|WT-001|28d|未处理", string.Join("|", new[] { "样品编号", "委托编号", "当前龄期", "检验状态" }.Select(c => row.Cells[c].Value.ToString())));
                shot(form, "018-list");
                // Opening needs a chosen row.
                grid.ClearSelection();
                // With no row selected, the click shows exactly one message and opens nothing.
                ModalSteps.Click(form, "btnOpen");
                Assert.Single(d.Messages);
            }
        }

        [Fact]
        public void ATesterSeesTheSamplesAllottedToHimAndThoseOfClassesWithoutAnAssignee()
        {
            // As 系统参数配置 saves the settings and the program's start reads them after sign-in.
            foreach (var s in new[] { "任务分配模式|组长统一指派", "开启任务分配|是" })
                Assert.True(new ZrSystemSet.BllSystemConfig().AddConfig(new ZrSystemSet.T_SYS_SystemConfig { ConfigKey = s.Split('|')[0], ConfigValue = s.Split('|')[1], Tag = "系统", FC = FC }));
            new PelraNo.Initialize.InitSystemConfig();
            // YP-001's class with 流程跳转指定人, YP-001 allotted to t01 by the group leader; YP-003 of a class without it.
            x($"UPDATE T_CK_CheckClass SET IsAssignAuditPerson=1 WHERE ZRCode='{Zr}'");
            // ZP03 is a second check class whose IsAssignAuditPerson is left unset, with its own
            // tree node, sample YP-003 and a 7d flow at 试验.
            x($"INSERT INTO T_CK_CheckClass(FC,ZRCode,CheckClassify) VALUES('{FC}','ZP03',0)");
            x($"INSERT INTO T_BASE_JCTreeForUser(Code,ParentCode,ZRCode,Name,CustomName,IsCheckClass,IsCommon,Status,IsDel,FC) VALUES('02','0','ZP03',N'砂','',1,0,1,0,'{FC}')");
            x($"INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,SampleID) VALUES('{FC}','ZP03','WT-003','YP-003')");
            x($"INSERT INTO T_CK_CheckFlowInfo(FC,ZRCode,SampleID,CurrentStep,CurrentFlow,AllFlow) VALUES('{FC}','ZP03','YP-003',N'试验','7d','7d')");
            var allot = new BRARITOR.Model.ZrTaskInfo { SampleID = "YP-001", ZRCode = Zr, TrialPrimary = new BRARITOR.Model.ZrTaskPerson("t01", "试验员") };
            // SaveTaskInfo returns null when the allotment of YP-001 to t01 is saved.
            Assert.Null(new ZrTrialTaskManage.GroupLeaderAllot.BllTrustCommonInfo().SaveTaskInfo(new[] { allot }, true, false, false, false, FC));
            ApplicationData.IsAdmin = false;
            // The list is now built for t01 as an ordinary user, not as the administrator.
            ApplicationData.CurrentUserCode = "t01";
            try
            {
                using (var form = new FormProcessData { Size = new Size(1000, 600) })
                using (new ModalSteps((Action<Form>)null))
                {
                    form.Show();
                    Application.DoEvents();
                    var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                    // Sorted before comparing because the row order is not part of the
                    // expectation: YP-001 is allotted to t01, and YP-003 belongs to a class
                    // without IsAssignAuditPerson.
                    Assert.Equal("YP-001,YP-003", string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["样品编号"].Value.ToString()).OrderBy(v => v)));
                }
            }
            finally
            {
                ApplicationData.IsAdmin = true;
                ApplicationData.CurrentUserCode = "admin";
                x($"UPDATE T_CK_CheckClass SET IsAssignAuditPerson=0 WHERE ZRCode='{Zr}'");
                // YP-003 is marked deleted rather than removed so that the other tests' lists show
                // YP-001 alone again.
                x("UPDATE T_CK_CheckFlowInfo SET IsDel=1 WHERE SampleID='YP-003'");
            }
        }

        [Fact]
        public void TheProcessScreenListsTheReportAttachmentsAndTheAppendixDocument()
        {
            ApplicationData.IsUsingReportAttachmentUpload = true;
            ApplicationData.AppendixDocumentFtpAddress = "127.0.0.1";
            // One upload row of type 3-报告附件-其他 with UploadStatus 1, which the 其他 tab is expected
            // to list.
            x($"INSERT INTO T_RP_UploadFile(IsDel,ZrCode,SampleID,Days,FileType,FileName,FileFormat,FC,UploadTime,UploadStatus,FtpPath) VALUES(0,'{Zr}','YP-001','28d',N'3-报告附件-其他',N'抗压曲线.pdf','.pdf','{FC}',getdate(),1,'/ZR001ZR/a.pdf')");
            x($"INSERT INTO T_SYS_AppendixDocument(CorrelationInfoID,CorrelationInfoZrCode,AppendixDocumentItemType,AppendixDocumentFileName,FC,IsDel) VALUES('YP-001','{Zr}',N'试验数据附件',N'原始记录.docx','{FC}',0)");
            try
            {
                using (var form = new FormProcess())
                {
                    // Opens YP-001 at 28d in process mode at the 试验 step, as the waiting list
                    // would, and Initial returns true once the sample has loaded.
                    Assert.True(form.Initial("YP-001", "28d", Zr, OperationTypeEnum.Process, "试验"));
                    form.Size = new Size(1000, 700);
                    form.Show();
                    // The attachment lists load when their tab is first shown.
                    ModalSteps.Get<TabControl>(form, "tabControl1").SelectedTab = (TabPage)form.Controls.Find("tabPageOtherAtta", true).Single();
                    var tabs = ModalSteps.Get<TabControl>(form, "tcPageOtherAtta");
                    // Index 3 is the 其他 tab; selecting it makes its upload control load the row
                    // inserted above.
                    tabs.SelectedIndex = 3;
                    Application.DoEvents();
                    // The appendix document tab comes first, followed by the three numbered report
                    // attachment types.
                    Assert.Equal(new[] { "试验数据附件", "1-报告附件-试验过程", "2-报告附件-见证取样", "3-报告附件-其他" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
                    var office = tabs.TabPages[3].Controls.OfType<UCUploadReportAttachmentOffice>().Single();
                    var files = (DataGridView)office.Controls.Find("dataGridView1", true).Single();
                    Assert.Equal("抗压曲线.pdf", files.Rows.Cast<DataGridViewRow>().Single().Cells["文件"].Value.ToString());
                    // The 试验过程 tab holds the image upload control, unlike the office-file control
                    // on the 其他 tab.
                    Assert.IsType<UCUploadReportAttachmentImage>(tabs.TabPages[1].Controls[0]);
                    var appendix = tabs.TabPages[0].Controls.OfType<UCUploadAppendixDocument>().Single();
                    Assert.Equal("原始记录.docx", appendix.Controls.Find("LableFileName", true).Single().Text);
                    shot(form, "018-process");
                }
            }
            finally
            {
                ApplicationData.IsUsingReportAttachmentUpload = false;
                // Clearing the FTP address puts the program back to having no appendix server for
                // the later tests.
                ApplicationData.AppendixDocumentFtpAddress = null;
            }
        }

        [Fact]
        public void APassedTrialRecordsTheSignedInUserAsItsTester()
        {
            try
            {
                using (var form = new FormProcess())
                using (var d = new ModalSteps((Action<Form>)null))
                {
                    // As the 试验 list opens it (FormProcessData), then 通过.
                    Assert.True(form.Initial("YP-001", "28d", Zr, OperationTypeEnum.Process, "试验"));
                    form.Show();
                    // Before saving, the tester box already shows the signed-in administrator's
                    // name.
                    Assert.Equal("管理员", ModalSteps.Get<Control>(form, "txbCheckPersonName").Text);
                    ModalSteps.Click(form, "btnSave");
                    // The one question: the result (no press data entered) is empty, pass anyway.
                    Assert.Equal(new[] { "提醒" }, d.Messages);
                }
                // Q returns the selected columns joined with "|", so the pass must have stored
                // both the user code and the name for the 28d age.
                Assert.Equal("admin|管理员", ZrCHKCommonFromTests.Q("SELECT CheckPersonID28d,CheckPersonName28d FROM T_CK_CheckFlowInfo WHERE SampleID='YP-001'"));
            }
            // The other tests open YP-001 at 试验 again.
            finally { x("UPDATE T_CK_CheckFlowInfo SET CurrentStep=N'试验' WHERE SampleID='YP-001'"); }
        }

        /// <summary>
        /// Answers the file dialog (Mono's) as a person does: the file's name typed, then Open.
        /// </summary>
        private static Action<Form> Pick(string file) => d =>
        {
            // The dialog is searched through all its nested controls because the file name box and
            // the Open button sit inside panels.
            var controls = Descendants(d).ToList();
            // The exact type check skips controls derived from ComboBox, so the first plain
            // editable ComboBox is taken as the file name box.
            controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            // Removing "&" drops the access key marker from the button text before comparing it
            // with "Open".
            controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
        };

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        [Fact]
        public void AnAppendixDocumentAndAReportPictureGoUpThroughTheFileDialogToTheFtpServer()
        {
            // A fresh GUID-named root for the server and a sibling local folder for the files to
            // pick, so no files are left over from earlier runs.
            string root = Path.Combine(Path.GetTempPath(), "zr-ftp-" + Guid.NewGuid().ToString("N")), local = root + "-local";
            Directory.CreateDirectory(root);
            Directory.CreateDirectory(local);
            // Binding to port 0 makes the system choose a free port. The listener is stopped again
            // so that ftpd.py can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var ftpd = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"\"{Path.Combine(StandInFixture.Bin, "ftpd.py")}\" {port} \"{root}\"") { UseShellExecute = false, RedirectStandardError = true });
            // The empty handler together with BeginErrorReadLine keeps draining the server's
            // redirected error output, so the child process never stalls writing to a full pipe.
            ftpd.ErrorDataReceived += (s, e) => { };
            ftpd.BeginErrorReadLine();
            // Gives the server a second to start listening before the first upload connects.
            System.Threading.Thread.Sleep(1000);
            // The settings the program reads at sign-in: the appendix server and the file server.
            ApplicationData.IsUsingReportAttachmentUpload = true;
            // The appendix server and the file server point to the same local FTP server and port.
            ApplicationData.AppendixDocumentFtpAddress = ApplicationData.FileExplainFtpAddress = "127.0.0.1";
            ApplicationData.AppendixDocumentFtpServerPort = port.ToString();
            ApplicationData.FileExplainFtpPort = port;
            ApplicationData.AppendixDocumentFtpUserName = "example_account";
            ApplicationData.AppendixDocumentFtpPassWord = "FTP_PASSWORD_PLACEHOLDER";
            // Earlier appendix rows of YP-001 are marked deleted, so after the upload only the new
            // file's row has IsDel=0.
            x("UPDATE T_SYS_AppendixDocument SET IsDel=1 WHERE CorrelationInfoID='YP-001'");
            string doc = Path.Combine(local, "record_28d.docx"), photo = Path.Combine(local, "曲线.png");
            File.WriteAllBytes(doc, new byte[] { 80, 75, 5, 6 });
            using (var bmp = new Bitmap(20, 10)) bmp.Save(photo);
            try
            {
                using (var form = new FormProcess())
                {
                    Assert.True(form.Initial("YP-001", "28d", Zr, OperationTypeEnum.Process, "试验"));
                    form.Size = new Size(1000, 700);
                    form.Show();
                    ModalSteps.Get<TabControl>(form, "tabControl1").SelectedTab = (TabPage)form.Controls.Find("tabPageOtherAtta", true).Single();
                    var tabs = ModalSteps.Get<TabControl>(form, "tcPageOtherAtta");
                    var appendix = tabs.TabPages[0].Controls.OfType<UCUploadAppendixDocument>().Single();
                    // Pick types the file's full path into the dialog and presses Open, and an
                    // empty message list shows that the upload raised no error.
                    using (var d = new ModalSteps(Pick(doc)))
                    {
                        ((Button)appendix.Controls.Find("btnUpload", true).Single()).PerformClick();
                        Assert.Empty(d.Messages);
                    }
                    // The file reaches the server root under its own name with its bytes
                    // unchanged.
                    Assert.Equal(new byte[] { 80, 75, 5, 6 }, File.ReadAllBytes(Path.Combine(root, "record_28d.docx")));
                    Assert.Equal("record_28d.docx", single($"SELECT AppendixDocumentFileName FROM T_SYS_AppendixDocument WHERE CorrelationInfoID='YP-001' AND AppendixDocumentItemType=N'试验数据附件' AND IsDel=0"));
                    Assert.Equal("record_28d.docx", appendix.Controls.Find("LableFileName", true).Single().Text);

                    // A picture of the trial's process: the dialog, the file server, the list.
                    tabs.SelectedIndex = 1;
                    Application.DoEvents();
                    var image = (UCUploadReportAttachmentImage)tabs.TabPages[1].Controls[0];
                    using (var d = new ModalSteps(Pick(photo)))
                    {
                        ((Button)image.Controls.Find("btnAttaAdd", true).Single()).PerformClick();
                        Assert.Empty(d.Messages);
                    }
                    var row = ((DataGridView)image.Controls.Find("dataGridView1", true).Single()).Rows.Cast<DataGridViewRow>().Single();
                    // FormattedValue is used because the status column shows 上传成功 for the stored
                    // status value.
                    Assert.Equal("曲线.png|上传成功", row.Cells["文件"].Value + "|" + row.Cells["上传状态"].FormattedValue);
                    // The 上传路径 cell holds a path relative to the FTP root, which is why it is
                    // combined with root to find the file.
                    Assert.True(File.Exists(Path.Combine(root, row.Cells["上传路径"].Value.ToString())));
                    // The upload is stored with the tab's text as its FileType, and exactly one
                    // such row has UploadStatus 1.
                    Assert.Equal("1", single($"SELECT COUNT(*) FROM T_RP_UploadFile WHERE SampleID='YP-001' AND FileType=N'{tabs.TabPages[1].Text}' AND UploadStatus=1"));
                    shot(form, "018-upload");
                }
            }
            finally
            {
                x("UPDATE T_SYS_AppendixDocument SET IsDel=1 WHERE AppendixDocumentFileName='record_28d.docx'");
                ApplicationData.IsUsingReportAttachmentUpload = false;
                ApplicationData.AppendixDocumentFtpAddress = null;
                ftpd.Kill();
                // Waits up to five seconds for the killed server to exit before the test ends.
                ftpd.WaitForExit(5000);
            }
        }
    }
}

using System;
using System.Drawing;
using System.IO;
using System.Linq;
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
        private const string Zr = ZrCHKCommonFromTests.Zr, FC = ZrCHKCommonFromTests.FC;
        private static void x(string sql) => Runtime.SQLObbeVik.ExecuteSql(sql);

        public ZrProcessTests(StandInFixture standIn)
        {
            // The check class of the concrete press plug-in and its sample YP-001 (upgrade steps run).
            ZrCHKCommonFromTests.Setup(standIn);
            ApplicationData.IsAdmin = true;
            if (Runtime.SQLObbeVik.GetSingle("SELECT COUNT(*) FROM T_BASE_JCTreeForUser WHERE ZRCode='" + Zr + "'").ToString() != "0") return;
            x($"INSERT INTO T_BASE_JCTreeForUser(Code,ParentCode,ZRCode,Name,CustomName,IsCheckClass,IsCommon,Status,IsDel,FC) VALUES('01','0','{Zr}',N'混凝土抗压','',1,0,1,0,'{FC}')");
            x($"UPDATE T_CK_CheckFlowInfo SET CurrentStep=N'试验',CurrentFlow='28d',AllFlow='28d' WHERE SampleID='YP-001' AND FC='{FC}'");
        }

        private static void shot(Form f, string name)
        {
            string dir = Environment.GetEnvironmentVariable("ZR_SHOTS");
            if (dir == null) return;
            Application.DoEvents();
            using (var bmp = new Bitmap(f.Width, f.Height))
            {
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
                Assert.Equal("YP-001|WT-001|28d|未处理", string.Join("|", new[] { "样品编号", "委托编号", "当前龄期", "检验状态" }.Select(c => row.Cells[c].Value.ToString())));
                shot(form, "018-list");
                // Opening needs a chosen row.
                grid.ClearSelection();
                ModalSteps.Click(form, "btnOpen");
                Assert.Single(d.Messages);
            }
        }

        [Fact]
        public void TheProcessScreenListsTheReportAttachmentsAndTheAppendixDocument()
        {
            ApplicationData.IsUsingReportAttachmentUpload = true;
            ApplicationData.AppendixDocumentFtpAddress = "127.0.0.1";
            x($"INSERT INTO T_RP_UploadFile(IsDel,ZrCode,SampleID,Days,FileType,FileName,FileFormat,FC,UploadTime,UploadStatus,FtpPath) VALUES(0,'{Zr}','YP-001','28d',N'3-报告附件-其他',N'抗压曲线.pdf','.pdf','{FC}',getdate(),1,'/ZR001ZR/a.pdf')");
            x($"INSERT INTO T_SYS_AppendixDocument(CorrelationInfoID,CorrelationInfoZrCode,AppendixDocumentItemType,AppendixDocumentFileName,FC,IsDel) VALUES('YP-001','{Zr}',N'试验数据附件',N'原始记录.docx','{FC}',0)");
            try
            {
                using (var form = new FormProcess())
                {
                    Assert.True(form.Initial("YP-001", "28d", Zr, OperationTypeEnum.Process, "试验"));
                    form.Size = new Size(1000, 700);
                    form.Show();
                    // The attachment lists load when their tab is first shown.
                    ModalSteps.Get<TabControl>(form, "tabControl1").SelectedTab = (TabPage)form.Controls.Find("tabPageOtherAtta", true).Single();
                    var tabs = ModalSteps.Get<TabControl>(form, "tcPageOtherAtta");
                    tabs.SelectedIndex = 3;
                    Application.DoEvents();
                    Assert.Equal(new[] { "试验数据附件", "1-报告附件-试验过程", "2-报告附件-见证取样", "3-报告附件-其他" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
                    var office = tabs.TabPages[3].Controls.OfType<UCUploadReportAttachmentOffice>().Single();
                    var files = (DataGridView)office.Controls.Find("dataGridView1", true).Single();
                    Assert.Equal("抗压曲线.pdf", files.Rows.Cast<DataGridViewRow>().Single().Cells["文件"].Value.ToString());
                    Assert.IsType<UCUploadReportAttachmentImage>(tabs.TabPages[1].Controls[0]);
                    var appendix = tabs.TabPages[0].Controls.OfType<UCUploadAppendixDocument>().Single();
                    Assert.Equal("原始记录.docx", appendix.Controls.Find("LableFileName", true).Single().Text);
                    shot(form, "018-process");
                }
            }
            finally
            {
                ApplicationData.IsUsingReportAttachmentUpload = false;
                ApplicationData.AppendixDocumentFtpAddress = null;
            }
        }
    }
}

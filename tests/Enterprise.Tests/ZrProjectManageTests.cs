/*
 * Exercises the project management screens: partner companies and binding them to a project, the
 * contract number rule and the numbers it gives out, entering projects and locking their contract
 * code, package amounts, and the project lookups of the outside platforms. Every platform address
 * points at the fixture's BaseAddress. The constructor runs TalriDex's upgrade steps when their
 * tables are missing, rewrites the platform and detection type settings, and clears the platform
 * helpers' cached instances so that they read those settings again. Each ModalSteps entry handles,
 * in turn, a modal window that the steps open, and the texts of the message boxes shown are
 * collected for comparison with the expected validation messages.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRARITOR;
using TalriDex;
using Xunit;
using ZrApplicationMap;
using ZrProjectManage;

namespace Enterprise.Tests
{
    /// <summary>
    /// 068_ZrProjectManage: partner companies, contracts and their numbers, projects, package
    /// projects and the outside platforms' project screens, against the stand-in.
    /// </summary>
    public class ZrProjectManageTests : IClassFixture<StandInFixture>
    {
        private readonly StandInFixture standIn;
        /// <summary>
        /// Runs a query and returns the whole result table; the tests read single cells through
        /// Rows[0][0].
        /// </summary>
        private static DataTable q(string sql) => Runtime.SQLObbeVik.QueryTable(sql);

        public ZrProjectManageTests(StandInFixture standIn)
        {
            this.standIn = standIn;
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            Runtime.Init();
            // StartupPath is the build output folder, unlike Runtime.StartUp, and its Temp folder
            // is created before any screen opens.
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Directory.CreateDirectory(Path.Combine(ApplicationData.StartupPath, "Temp"));
            ApplicationData.PathConfigUser = standIn.Folder;
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            // The tables and columns that 060_TalriDex's steps add at sign-in.
            if (q("SELECT 1 FROM sysobjects WHERE name='T_CHR_ButtCompany'").Rows.Count == 0) Assert.True(new Helper<IUp>().Up());
            // The old rows are deleted first so that each key keeps one row even though the
            // constructor runs before every test.
            Runtime.SQLObbeVik.ExecuteSql("DELETE FROM T_SYS_SystemConfig WHERE ConfigKey IN ('DetectTypeAll','智握平台接口地址','智握平台接口ApiAccount','智握平台接口ApiPassWord','海迈平台接口地址','海迈平台接口ApiAccount','海迈平台接口ApiPassWord','省厅互联互通接口')");
            foreach (var kv in new[] { "DetectTypeAll|建筑工程,市政工程", "智握平台接口地址|" + standIn.BaseAddress, "智握平台接口ApiAccount|lab", "智握平台接口ApiPassWord|pw",
                "海迈平台接口地址|" + standIn.BaseAddress, "海迈平台接口ApiAccount|lab", "海迈平台接口ApiPassWord|pw", "省厅互联互通接口|" + standIn.BaseAddress + "/webservice/" })
                Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_SYS_SystemConfig(IsDel,CreateDateTime,ConfigKey,ConfigValue,FC) VALUES(0,getdate(),'{kv.Split('|')[0]}','{kv.Split('|')[1]}','ZR001ZR')");
            // The platform helpers keep the address they first read: start them afresh on this stand-in.
            foreach (var type in new[] { typeof(ZrCommon.TalmeTorHelper), typeof(FormProjectTalmeTor).Assembly.GetType("ZrProjectManage.Bll.ZhiWoHelper") })
                type.GetField("helper", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// Saves a screenshot of the form under $ZR_SHOTS when set.
        /// </summary>
        private static void shot(Form f, string name)
        {
            string dir = Environment.GetEnvironmentVariable("ZR_SHOTS");
            if (dir == null) return;
            Application.DoEvents();
            // Only the part of the form that lies on the primary screen is copied, and the bitmap
            // is sized to that part.
            var r = Rectangle.Intersect(f.Bounds, Screen.PrimaryScreen.Bounds);
            using (var bmp = new Bitmap(r.Width, r.Height))
            {
                using (var g = Graphics.FromImage(bmp)) g.CopyFromScreen(r.Location, Point.Empty, r.Size);
                bmp.Save(Path.Combine(dir, name + ".png"));
            }
        }

        /// <summary>
        /// Presses a button by its control name on the given form through PerformClick.
        /// </summary>
        private static void click(Form f, string button) => ModalSteps.Get<Button>(f, button).PerformClick();

        [Fact]
        public void PartnerCompaniesAreAddedAndBoundToProjects()
        {
            // A project with no partner company yet; binding later has to fill in its
            // ButtCompanyName.
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_SYS_Project(FC,IsDel,ProjectGuid,ProjectName,ChildProjectCount,ButtCompanyId) VALUES('ZR001ZR',0,'PG1','海景花园',0,'')");
            using (var list = new FormButtCompanyList())
            {
                list.Show();
                using (var d = new ModalSteps(f =>
                {
                    // Saving the empty form first produces 对接单位不能为空, the only message this block
                    // expects; the name is then filled in and saved again.
                    click(f, "btnSave");
                    ModalSteps.Set(f, "txbCompanyName", "鹭岛监理");
                    ModalSteps.Set(f, "txbContactPerson", "陈工");
                    click(f, "btnSave");
                }, null, f =>
                {
                    ModalSteps.Set(f, "txbCompanyName", "海沧建设");
                    click(f, "btnSave");
                }))
                {
                    ModalSteps.Click(list, "btnAdd");
                    ModalSteps.Click(list, "btnAdd");
                    Assert.Equal(new[] { "对接单位不能为空" }, d.Messages);
                }
                var grid = ModalSteps.Get<DataGridView>(list, "dataGridView1");
                Assert.Equal(new[] { "海沧建设", "鹭岛监理" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["对接单位"].Value.ToString()).OrderBy(s => s));
                shot(list, "068-buttcompany");
                // The current cell picks the partner company that the bind button works on.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["对接单位"].Value.ToString() == "鹭岛监理").Cells["对接单位"];
                using (var d = new ModalSteps(f =>
                {
                    var dgv = ModalSteps.Get<DataGridView>(f, "dgvProject");
                    // Selects PG1 in the bind dialog; 追加 adds it to the company, and the save
                    // stores the binding.
                    dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells["ProjectGuid"].Value.ToString() == "PG1").Selected = true;
                    click(f, "btnAppend");
                    click(f, "btnSave");
                }, null))
                    ModalSteps.Click(list, "btnBindProject");
            }
            Assert.Equal("鹭岛监理", q("SELECT ButtCompanyName FROM T_SYS_Project WHERE ProjectGuid='PG1'").Rows[0][0]);
        }
        [Fact]
        public void ContractsTakeTheirNumbersFromTheRule()
        {
            // The rule, set in its screen: the serial mode is required.
            using (var set = new ZrProjectManage.Setting.FormContractIDSetting())
            {
                set.Show();
                var grid = ModalSteps.Get<DataGridView>(set, "dgvContractID");
                var row = grid.Rows[0];
                // The current cell is moved to another column, so the values set below land in
                // cells that are not being edited.
                grid.CurrentCell = row.Cells["ContractID_Suffix"];
                row.Cells["ContractID_Prefix"].Value = "HT";
                row.Cells["ContractID_HaveYear"].Value = true;
                row.Cells["ContractID_Division1"].Value = "-";
                // Together these give numbers like "HT" + year + "-" + a three-digit serial, for
                // example HT{year}-001.
                row.Cells["ContractID_SerialLength"].Value = "3";
                using (var d = new ModalSteps(null, null))
                {
                    ModalSteps.Click(set, "btnSave");
                    row.Cells["cmbContractID_SerialMode"].Value = "逐年流水";
                    ModalSteps.Click(set, "btnSave");
                    // The first save is refused because no serial mode has been chosen; after 逐年流水
                    // is chosen, the second save succeeds.
                    Assert.Equal(new[] { "请选择流水方式", "操作成功！" }, d.Messages);
                }
            }
            // The year comes from the database server's clock, the same source the expected
            // contract numbers are compared against.
            string year = Runtime.SQLObbeVik.GetServerDateTime().Year.ToString();
            Action<Form> add(string name) => f =>
            {
                // Only the first contract tries an empty save first, which gives the single
                // message 检测类别不能为空.
                if (name == "海景花园")
                    ModalSteps.Click(f, "btnSave");
                ModalSteps.Get<ComboBox>(f, "cmbDetectionType").SelectedIndex = 0;
                ModalSteps.Set(f, "txbProjectName", name);
                ModalSteps.Click(f, "btnSave");
            };
            using (var list = new FormContractList())
            {
                list.Show();
                using (var d = new ModalSteps(add("海景花园"), null, add("湖里大厦")))
                {
                    ModalSteps.Click(list, "btnAdd");
                    ModalSteps.Click(list, "btnAdd");
                    Assert.Equal("检测类别不能为空", d.Messages[0]);
                }
                shot(list, "068-contracts");
                var grid = ModalSteps.Get<DataGridView>(list, "dataGridViewDefault1");
                // Two contracts under the rule get serials 001 and 002 in the server's year,
                // listed in that order.
                Assert.Equal(new[] { $"HT{year}-001", $"HT{year}-002" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["合同编号"].Value.ToString()));
            }
            // The second number is stored as both CompactID and ContractIDSerialNum 2 on the
            // contract of the project entered second.
            Assert.Equal("湖里大厦", q($"SELECT ProjectName FROM T_SYS_Contract WHERE CompactID='HT{year}-002' AND ContractIDSerialNum=2").Rows[0][0]);
        }
        private static Action<Form> project(string name, bool emptyFirst = false) => f =>
        {
            // When emptyFirst is set, the empty save shows a message before the fields are filled
            // in.
            if (emptyFirst) ModalSteps.Click(f, "btnSave");
            ModalSteps.Set(f, "txbProjectName", name);
            ModalSteps.Set(f, "txbEntrustOrg", "鹭岛建设");
            ModalSteps.Get<ComboBox>(f, "cmbDetectionType").SelectedIndex = 0;
            ModalSteps.Click(f, "btnSave");
        };

        [Fact]
        public void ProjectsAreAddedAndListed()
        {
            using (var list = new FormProjectList())
            {
                list.Show();
                using (var d = new ModalSteps(project("滨海小学", true), null, project("五缘湾酒店")))
                {
                    ModalSteps.Click(list, "btnAdd");
                    ModalSteps.Click(list, "btnAdd");
                    // Only the first project starts with an empty save, so exactly one message is
                    // shown and it contains 不能为空.
                    Assert.Contains("不能为空", d.Messages.Single());
                }
                shot(list, "068-projects");
                var names = ModalSteps.Get<DataGridView>(list, "dataGridViewDefault1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["工程名称"].Value.ToString()).ToList();
                Assert.Contains("滨海小学", names);
                Assert.Contains("五缘湾酒店", names);
            }
            // Index 0 of the detection types is 建筑工程 because DetectTypeAll was stored with it
            // first.
            Assert.Equal("建筑工程", q("SELECT DetectionType FROM T_SYS_Project WHERE ProjectName='五缘湾酒店' AND EntrustOrg='鹭岛建设'").Rows[0][0]);
        }

        [Fact]
        public void ContractCodeIsLockedOnceTheProjectHasEntrusts()
        {
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_SYS_Project(FC,IsDel,ProjectGuid,ProjectName,ChildProjectCount,DetectionType,ContractCode) VALUES('ZR001ZR',0,'PG3','杏林湾大桥',0,'建筑工程','XLW')");
            // A check record of PG3 counts as an entrust on the project, which locks its contract
            // code.
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,ProjectGuid) VALUES('ZR001ZR','ZR073','WT-XLW-1','PG3')");
            using (var list = new FormProjectList())
            {
                list.Show();
                var grid = ModalSteps.Get<DataGridView>(list, "dataGridViewDefault1");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["工程名称"].Value.ToString() == "杏林湾大桥").Cells["工程名称"];
                bool locked = false;
                // The edit form is read and then closed straight away, so nothing is saved.
                using (new ModalSteps(f => { locked = ModalSteps.Get<TextBox>(f, "txbContractCode").ReadOnly; f.Close(); }))
                    ModalSteps.Click(list, "btnEdit");
                Assert.True(locked);
            }
        }

        [Fact]
        public void PackageProjectsGetTheirAmount()
        {
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_SYS_Project(FC,IsDel,ProjectGuid,ProjectName,ChildProjectCount,DetectionType,IsPackage,IsDiscount) VALUES('ZR001ZR',0,'PG2','集美新城',0,'建筑工程',0,0)");
            using (var list = new FormProjectListForPackage("1"))
            {
                list.Show();
                var grid = ModalSteps.Get<DataGridView>(list, "dataGridViewDefault1");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["工程名称"].Value.ToString() == "集美新城").Cells["工程名称"];
                using (var d = new ModalSteps(f =>
                {
                    ModalSteps.Get<CheckBox>(f, "chkIsPackage").Checked = true;
                    // "五千" is not a number and gives 请输入正确的包干金额; the second save with 5000 goes
                    // through.
                    ModalSteps.Set(f, "txbPackageAmount", "五千");
                    ModalSteps.Click(f, "btnSave");
                    ModalSteps.Set(f, "txbPackageAmount", "5000");
                    ModalSteps.Click(f, "btnSave");
                }, null, null))
                {
                    ModalSteps.Click(list, "btnEdit");
                    Assert.Equal("请输入正确的包干金额", d.Messages[0]);
                }
            }
            var row = q("SELECT IsPackage,PackageAmount FROM T_SYS_Project WHERE ProjectGuid='PG2'").Rows[0];
            // Both cells are converted before comparing, so the result does not depend on the
            // column types or on the decimal's scale, and for example 5000.00 reads "5000".
            Assert.Equal(new[] { "True", "5000" }, new[] { Convert.ToBoolean(row[0]).ToString(), Convert.ToDecimal(row[1]).ToString("0") });
        }

        [Fact]
        public void ZhiWoProjectsAreFoundAndImported()
        {
            using (var form = new FormProjectZhiWo())
            {
                form.Show();
                ModalSteps.Set(form, "txbprjNum", "ZW-01");
                ModalSteps.Set(form, "txbprjName", "海景花园");
                // The query goes to the platform address stored in the constructor, and row 0 of
                // the result is taken as the project to import.
                ModalSteps.Get<Button>(form, "btnQuery智握").PerformClick();
                var grid = ModalSteps.Get<DataGridView>(form, "dgv_projectPage");
                Assert.Equal("工程名称", grid.Columns["name"].HeaderText);
                grid.Rows[0].Selected = true;
                shot(form, "068-zhiwo");
                string imported = null;
                // Reads the project id and name that the import copied into the new project form,
                // then closes the form without saving.
                using (new ModalSteps(f => { imported = ModalSteps.Get<TextBox>(f, "txbZhiWo_ProjectId").Text + "|" + ModalSteps.Get<TextBox>(f, "txbProjectName").Text; f.Close(); }))
                {
                    ModalSteps.Click(form, "btnAdd");
                }
                Assert.Equal("ZW-01|海景花园", imported);
            }
        }
        [Fact]
        public void TalmeTorProjectsComeWithTheirContractAndUnits()
        {
            using (var form = new FormProjectTalmeTor())
            {
                form.Show();
                ModalSteps.Set(form, "txbprjName", "海景花园");
                ModalSteps.Set(form, "txbprjCode", "HJ-01");
                ModalSteps.Get<Button>(form, "btnQuery监管").PerformClick();
                var grid = ModalSteps.Get<DataGridView>(form, "dgv_projectPage");
                Assert.Equal("海景花园", grid.Rows[0].Cells["engineeringName"].Value);
                // The query also fills in the contract of the project that is found, so its id box
                // is no longer empty.
                Assert.NotEqual("", ModalSteps.Get<TextBox>(form, "txbcontractId").Text);
                // In the unit picker the first row is selected and the grid focused before
                // tsbSelect is clicked, and the chosen unit's name ends up in txbunitName.
                using (new ModalSteps(f => { var g = ModalSteps.Get<DataGridView>(f, "dgv"); g.Rows[0].Selected = true; g.Focus(); ((ToolStrip)f.Controls.Find("toolStrip1", true)[0]).Items["tsbSelect"].PerformClick(); }))
                    ModalSteps.Get<Button>(form, "btn_HMunit").PerformClick();
                Assert.Equal("委托单位", ModalSteps.Get<TextBox>(form, "txbunitName").Text);
                shot(form, "068-talmetor");
                string imported = null;
                using (new ModalSteps(f => { imported = ModalSteps.Get<TextBox>(f, "txbProjectName").Text + "|" + ModalSteps.Get<TextBox>(f, "txbEntrustOrg").Text; f.Close(); }))
                    ModalSteps.Click(form, "btnAdd");
                Assert.Equal("海景花园|委托单位", imported);
            }
            // 共享单位: the platform's units looked up by name.
            Tuple<string, string, string> unit = null;
            using (new ModalSteps(f =>
            {
                ModalSteps.Set(f, "txbunitName", "鹭岛检测");
                ModalSteps.Get<Button>(f, "btnquery").PerformClick();
                ModalSteps.Get<DataGridView>(f, "dgv").Rows[0].Selected = true;
                ((ToolStrip)f.Controls.Find("toolStrip1", true)[0]).Items["tsbSelect"].PerformClick();
            }))
                unit = ZrProjectManage.TalmeTor.FormHMUnitShare.Selected();
            Assert.Equal("鹭岛检测", unit.Item3);
        }
        [Fact]
        public void FujianProjectsAreFoundAndImported()
        {
            using (var form = new FormProjectFJ())
            {
                form.Show();
                ModalSteps.Set(form, "txbProjectName", "鼓浪屿码头");
                ModalSteps.Get<Button>(form, "btnQuery").PerformClick();
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                // Row 0 of the query result is the project that btnAdd copies into the new project
                // form.
                grid.Rows[0].Selected = true;
                shot(form, "068-fj");
                string imported = null;
                using (new ModalSteps(f => { imported = ModalSteps.Get<TextBox>(f, "txbProjectName").Text; f.Close(); }))
                    ModalSteps.Click(form, "btnAdd");
                Assert.Equal("鼓浪屿码头", imported);
            }
        }
    }
}

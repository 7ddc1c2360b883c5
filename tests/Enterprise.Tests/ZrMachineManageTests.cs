/*
 * Exercises ZrMachineManage's instrument screens against a database the class fixture prepares.
 * The register list opens add and edit dialogs whose controls ModalSteps fills and saves, and the
 * sample-machine form ties instruments to a check item. Results are checked in the grids, in the
 * messages ModalSteps records, and by querying the tables through machines.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using LorvoVel;
using Xunit;
using ZrApplicationMap;
using ZrMachineManage;

namespace Enterprise.Tests
{
    /// <summary>
    /// 022_ZrMachineManage: the instrument register (add, edit, list) and the instruments tied to a
    /// check item, against the stand-in.
    /// </summary>
    public class ZrMachineManageTests : IClassFixture<StandInFixture>
    {
        public ZrMachineManageTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            // The columns that 060_TalriDex's steps add at sign-in (V20180503, V20190415, V20200421).
            if (Runtime.SQLObbeVik.GetSingle("SELECT 1 FROM syscolumns WHERE id=object_id('T_MachineParams') AND name='IsDel'") == null)
                foreach (var column in new[] { "IsDel bit DEFAULT ((0))", "Department varchar(50)", "Remark nvarchar(500)" })
                    Runtime.SQLObbeVik.ExecuteSql("ALTER TABLE T_MachineParams ADD " + column);
        }

        /// <summary>
        /// Joins the first column of every row with commas, e.g. "万能试验机,电子天平"; no rows gives an
        /// empty string.
        /// </summary>
        private static string machines(string sql) => string.Join(",", Runtime.SQLObbeVik.QueryTable(sql).Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()));

        [Fact]
        public void MachinesAreAddedEditedAndListed()
        {
            using (var list = new FormMachineManage())
            {
                list.Show();
                // Each add dialog raises one refusal and one success message, so the two dialogs
                // give the four messages checked below in that order.
                using (var d = new ModalSteps(f =>
                {
                    // The instrument number is required (a number), so the first save is refused.
                    ModalSteps.Set(f, "txbMachineName", "压力试验机");
                    ModalSteps.Click(f, "btnSave");
                    ModalSteps.Set(f, "txbMachineID", "101");
                    ModalSteps.Click(f, "btnSave");
                }, null, null, f =>
                {
                    // A number already in use is refused too.
                    ModalSteps.Set(f, "txbMachineID", "101");
                    ModalSteps.Set(f, "txbMachineName", "电子天平");
                    ModalSteps.Click(f, "btnSave");
                    ModalSteps.Set(f, "txbMachineID", "102");
                    ModalSteps.Click(f, "btnSave");
                }, null, null))
                {
                    ModalSteps.Click(list, "btnAdd");
                    ModalSteps.Click(list, "btnAdd");
                    Assert.Equal(new[] { "请输入数值型机器编号", "操作成功！", "已存在相同的设备号，请重新输入！", "操作成功！" }, d.Messages);
                }
                DataGridView grid = ModalSteps.Get<DataGridView>(list, "dgvData");
                // Only ids starting with 10 are compared, so rows other tests add, such as 201 and
                // 301, do not change the result.
                Assert.Equal(new[] { "101", "102" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["MachineID"].Value.ToString()).Where(id => id.StartsWith("10")));

                // Edit 101: its number is locked, the new name shows in the grid and the database.
                grid.ClearSelection();
                // Row 0 is taken to be 101, the first of the two rows added here.
                grid.Rows[0].Selected = true;
                using (new ModalSteps(f =>
                {
                    Assert.True(ModalSteps.Get<TextBox>(f, "txbMachineID").ReadOnly);
                    ModalSteps.Set(f, "txbMachineName", "万能试验机");
                    ModalSteps.Click(f, "btnSave");
                }, null))
                {
                    ModalSteps.Click(list, "btnEdit");
                }
                Assert.Equal("万能试验机", grid.Rows[0].Cells["MachineName"].Value.ToString());
                // MachineID<200 keeps rows added by the other tests out of the comparison, and
                // IsDel=0 keeps out deleted rows.
                Assert.Equal("万能试验机,电子天平", machines("SELECT MachineName FROM T_MachineParams WHERE FC='ZR001ZR' AND IsDel=0 AND MachineID<200 ORDER BY MachineID"));
            }
        }

        [Fact]
        public void AMachineKeepsItsDepartmentWhenThePickerIsClosedWithoutAChoice()
        {
            // Added through BllMachine rather than the dialog so that the row starts with a
            // department.
            new BllMachine().AddMachine(new T_MachineParams { MachineID = 301, MachineName = "回弹仪", Department = "检测部", FC = "ZR001ZR", AvailabilityDate = DateTime.Today, VerificationDate = DateTime.Today });
            using (var list = new FormMachineManage())
            {
                list.Show();
                DataGridView grid = ModalSteps.Get<DataGridView>(list, "dgvData");
                grid.ClearSelection();
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["MachineID"].Value.ToString() == "301").Selected = true;
                using (var d = new ModalSteps(f =>
                {
                    // The department picker opens from the search icon and is closed without a choice.
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ModalSteps.Get<PictureBox>(f, "picSearch"), new object[] { EventArgs.Empty });
                    ModalSteps.Click(f, "btnSave");
                }, picker => picker.Close(), null))
                {
                    ModalSteps.Click(list, "btnEdit");
                    Assert.Equal(new[] { "操作成功！" }, d.Messages);
                }
            }
            // The department written at the start is still there after the save.
            Assert.Equal("检测部", machines("SELECT Department FROM T_MachineParams WHERE MachineID=301 AND FC='ZR001ZR'"));
        }

        [Fact]
        public void MachinesAreTiedToACheckItemOnce()
        {
            new BllMachine().AddMachine(new T_MachineParams { MachineID = 201, MachineName = "坍落度筒", FC = "ZR001ZR", AvailabilityDate = DateTime.Today, VerificationDate = DateTime.Today });
            using (var form = new FormSampleMachine())
            {
                form.Show();
                // Invokes the tree's click handler with a check-class node, selecting check item
                // ZR022 as the form's current item.
                typeof(FormSampleMachine).GetMethod("lorvoVel1_CKTreeClickEvent", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { new ClassTreeOut { IsCheckClass = true, ZrCode = "ZR022", Name = "混凝土拌合物" } });
                Action<Form> pick = f =>
                {
                    DataGridView g = ModalSteps.Get<DataGridView>(f, "dgvData");
                    g.ClearSelection();
                    g.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["MachineID"].Value.ToString() == "201").Selected = true;
                    // PerformClick runs the OK button's Click handlers as a user click would.
                    ModalSteps.Get<Button>(f, "btnOK").PerformClick();
                };
                // The second pick of the same instrument is refused before it reaches the database.
                using (var d = new ModalSteps(pick, pick, null))
                {
                    ModalSteps.Click(form, "btnAdd");
                    ModalSteps.Click(form, "btnAdd");
                    Assert.Equal(new[] { "已经存在的仪器" }, d.Messages);
                }
                Assert.Equal(new[] { "坍落度筒" }, ModalSteps.Get<DataGridView>(form, "dgvData").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["MachineName"].Value.ToString()));
                // Exactly one tie row exists, so the refused pick wrote nothing.
                Assert.Equal("201", machines("SELECT MachineID FROM T_SYS_CheckClassMachine WHERE ZrCode='ZR022' AND FC='ZR001ZR'"));
            }
        }
    }
}

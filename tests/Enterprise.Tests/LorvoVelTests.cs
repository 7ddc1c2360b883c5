using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using BRARITOR.Base.DynamicFormBase;
using Xunit;
using ZrApplicationMap;
using ZrSystemManage;
using ZrSystemManage.BLL;

namespace Enterprise.Tests
{
    /// <summary>
    /// 063_LorvoVel: the company's check-class tree built from the master tree in 检测树管理
    /// (TestItemsTreeManage, opened from its menu row), and the tree picker for a user
    /// (FormTreeForUser with CheckClassTreeForUser), against the stand-in.
    /// </summary>
    public class LorvoVelTests : IClassFixture<StandInFixture>
    {
        public LorvoVelTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            // The columns that 060_TalriDex's step V2019112602 adds at sign-in.
            Runtime.SQLObbeVik.ExecuteSql("IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_BASE_JCTreeForUser') AND name='LastModifyUser') ALTER TABLE T_BASE_JCTreeForUser ADD LastModifyDateTime datetime, LastModifyUser varchar(20), LastModifyMachineInfo varchar(30)");
        }

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        // Drops a node on the tree as the mouse would: onto a node, or below the last one.
        private static void drop(TreeView target, TreeNode node, TreeNode onto)
        {
            Point p = target.PointToScreen(onto == null ? new Point(5, target.Height - 5) : new Point(onto.Bounds.X + 2, onto.Bounds.Y + 2));
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target,
                new object[] { new DragEventArgs(new DataObject(node), 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move) });
        }

        [Fact]
        public void MasterTreeFoldersAreDraggedIntoTheCompanyTreeAndSaved()
        {
            foreach (string r in new[] { "01,0,,混凝土,0,1", "0101,01,HNT001,混凝土抗压,1,1", "0102,01,HNT002,混凝土抗渗,1,2", "02,0,,钢筋,0,2", "0201,02,GJ001,钢筋拉伸,1,1,1" })
            {
                string[] v = r.Split(',');
                Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_BASE_JCTree (Code,ParentCode,ZRCode,Name,CustomName,PinYin,PinYinFirst,IsCheckClass,IsCommon,Status,StandradCode,SortIndex) " +
                    $"VALUES ('{v[0]}','{v[1]}','{v[2]}',N'{v[3]}','','','',{v[4]},{(v.Length > 6 ? 1 : 0)},1,'',{v[5]})");
            }
            // The columns of T_CK_CheckClass that 060's sign-in steps V2017083103 and V20170911 add.
            foreach (string c in new[] { "IsShowQRCode", "IsAddReportIdByTrust", "IsAddReportIdByDay" })
                Runtime.SQLObbeVik.ExecuteSql($"ALTER TABLE T_CK_CheckClass ADD {c} bit DEFAULT(0)");
            var menu = ZrUserLoginFactory.CreateInstace().GetUserMenu("admin", "ZR001ZR").Single(m => m.FrmName == "TestItemsTreeManage");
            var manage = (bratalinDynamicFormBase)new BllMenu().loadForm(menu.DllName, menu.FrmNameSapce, menu.FrmName, menu.MenuParamter);
            manage.ShowFormForModal();
            TreeView master = Field<TreeView>(manage, "_tvSystem"), company = Field<TreeView>(manage, "_tvUser");
            // The master tree also holds the shipped classes (Database/schema_064.sql).
            Func<string, TreeNode> folder = name => master.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
            drop(company, folder("混凝土"), null);
            // An item the company tree already holds is refused.
            drop(company, folder("混凝土").Nodes[0], company.Nodes[0]);
            Assert.Equal("检测项目: 混凝土抗压 HNT001 项目已存在。", Field<Label>(manage, "lblFormMessage").Text);
            drop(company, folder("钢筋"), null);
            manage.toolsButton.btnSave.PerformClick();
            var saved = Runtime.SQLObbeVik.QueryTable("SELECT Code,ParentCode,ZRCode,LastModifyUser FROM T_BASE_JCTreeForUser WHERE IsDel=0 AND FC='ZR001ZR' ORDER BY Code");
            // After the rows the company tree is shipped with (Database/schema_063.sql).
            Assert.Equal(new[] { "01,0,", "0101,01,HNT001", "0102,01,HNT002", "02,0,", "0201,02,GJ001",
                "7a612dcd-9f18-4b1c-9c6f-edc8f3640d38,e4f51e3d-6fb2-4f2e-b80e-93918df0dc68,JC0001", "e4f51e3d-6fb2-4f2e-b80e-93918df0dc68,0," },
                saved.Rows.Cast<System.Data.DataRow>().Select(d => d["Code"] + "," + d["ParentCode"] + "," + d["ZRCode"]));
            Assert.Equal("管理员", saved.Rows[0]["LastModifyUser"]);
            // Reloaded from the database after the save.
            Assert.Equal(new[] { "建筑材料", "混凝土", "钢筋" }, company.Nodes.Cast<TreeNode>().Select(n => n.Text));
            manage.zdForm.Close();
            // The common item gets its default settings row from a thread of its own, waited for here
            // (ended with the stand-in, its query would fail with a box nobody answers).
            string dll = null;
            for (int i = 0; i < 100 && dll == null; i++, System.Threading.Thread.Sleep(100))
                dll = (string)Runtime.SQLObbeVik.GetSingle("SELECT DllFileName FROM T_CK_CheckClass WHERE IsDel=0 AND FC='ZR001ZR' AND ZRCode='GJ001'");
            Assert.Equal("CHK_Currency.dll", dll);
        }

        [Fact]
        public void MasterTestItemsAreDroppedAtTheCompanyTreesRoot()
        {
            foreach (string r in new[] { "03,0,,砂石,0,3", "0301,03,SS001,砂筛分析,1,1", "0302,03,SS002,砂含泥量,1,2" })
            {
                string[] v = r.Split(',');
                Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_BASE_JCTree (Code,ParentCode,ZRCode,Name,CustomName,PinYin,PinYinFirst,IsCheckClass,IsCommon,Status,StandradCode,SortIndex) " +
                    $"VALUES ('{v[0]}','{v[1]}','{v[2]}',N'{v[3]}','','','',{v[4]},0,1,'',{v[5]})");
            }
            var menu = ZrUserLoginFactory.CreateInstace().GetUserMenu("admin", "ZR001ZR").Single(m => m.FrmName == "TestItemsTreeManage");
            var manage = (bratalinDynamicFormBase)new BllMenu().loadForm(menu.DllName, menu.FrmNameSapce, menu.FrmName, menu.MenuParamter);
            manage.ShowFormForModal();
            TreeView master = Field<TreeView>(manage, "_tvSystem"), company = Field<TreeView>(manage, "_tvUser");
            TreeNode folder = master.Nodes.Cast<TreeNode>().Single(n => n.Text == "砂石");
            // The first item goes below the last node, at the root; the second is dropped onto it.
            drop(company, folder.Nodes[0], null);
            drop(company, folder.Nodes[1], company.Nodes.Cast<TreeNode>().Single(n => n.Text == "砂筛分析"));
            var roots = company.Nodes.Cast<TreeNode>().ToList();
            Assert.Equal(new[] { "砂筛分析", "砂含泥量" }, roots.Skip(roots.Count - 2).Select(n => n.Text));
            Assert.Equal("0", ((LorvoVel.TestItem)roots.Last().Tag).ParentCode);
            // A company node dropped onto the master tree is refused with a message.
            using (var closer = new DialogCloser(DialogResult.OK))
            {
                drop(master, roots.Last(), null);
                Assert.Equal(new[] { "系统消息" }, closer.Texts);
            }
            Assert.Equal(roots.Count, company.Nodes.Count);
            manage.zdForm.Close();
        }

        [Fact]
        public void MovingAMasterTreeItemWritesItsNewParentAndPlace()
        {
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_BASE_JCTree (Code,ParentCode,ZRCode,Name,CustomName,PinYin,PinYinFirst,IsCheckClass,IsCommon,Status,StandradCode,SortIndex) " +
                "VALUES ('2101','21','WJ001',N'外加剂','','','',1,0,1,'',1)");
            object bll = Activator.CreateInstance(typeof(LorvoVel.TestItem).Assembly.GetType("LorvoVel.BllCheckClass"), true);
            var item = new LorvoVel.TestItem { Code = "2101", ParentCode = "22", ZRCode = "WJ001", Name = "外加剂", IsCheckClass = true, SortIndex = 3 };
            Assert.True((bool)bll.GetType().GetMethod("Move").Invoke(bll, new object[] { item }));
            var row = Runtime.SQLObbeVik.QueryTable("SELECT ParentCode,SortIndex FROM T_BASE_JCTree WHERE Code='2101'").Rows[0];
            Assert.Equal("22,3", row["ParentCode"] + "," + row["SortIndex"]);
        }

        [Fact]
        public void PickerReturnsTheCheckedItemsOfTheUsersTree()
        {
            foreach (string r in new[] { "11,0,,水泥,0", "1101,11,SN001,水泥胶砂,1", "1102,11,SN002,水泥细度,1" })
            {
                string[] v = r.Split(',');
                Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_BASE_JCTreeForUser (Code,ParentCode,ZRCode,Name,CustomName,IsCheckClass,Status,SortIndex,FC) VALUES ('{v[0]}','{v[1]}','{v[2]}',N'{v[3]}','',{v[4]},1,1,'ZR002ZR')");
            }
            // Under a second company, so that the tree holds only these rows.
            ApplicationData.FC1 = "ZR002ZR";
            Dictionary<string, string> picked = null;
            var form = new LorvoVel.FormTreeForUser(true, new List<string> { "SN002", "SN001" }, "选择检测项目") { GetSelectEvent = d => picked = d };
            form.Show();
            form.SetZRCodeCheck(new[] { "SN002", "XX999" });
            ((ToolStrip)form.Controls.Find("toolStripOperate", true)[0]).Items["btnOk"].PerformClick();
            Assert.Equal(new[] { "SN002=水泥细度" }, picked.Select(p => p.Key + "=" + p.Value));
            Assert.Equal(DialogResult.OK, form.DialogResult);
            form.Dispose();
            ApplicationData.FC1 = "ZR001ZR";
        }
    }
}

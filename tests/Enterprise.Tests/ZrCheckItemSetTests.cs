/*
 * Drives the check items of class ZR004: they are added and edited through the dialogs of
 * FormCheckItems, listed in its grid and read back from T_CK_CheckItem. FormCheckItemSearch then
 * picks items and flows, and the result feeds a formula saved through bllCheckItem and read back
 * through bllFormula. The constructor prepares Runtime, the start-up path, FC1 and the current
 * user. It runs the schema upgrade only when the MachineIdsAlways column is absent.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using LorvoVel;
using TalriDex;
using Xunit;
using ZrApplicationMap;
using ZrCheckItemSet;
using ZrCheckItemSet.BLL;

namespace Enterprise.Tests
{
    /// <summary>
    /// 004_ZrCheckItemSet: the check items of a check class (listed, added, edited) and the pick
    /// of items and flows that a formula is made of, against the stand-in.
    /// </summary>
    public class ZrCheckItemSetTests : IClassFixture<StandInFixture>
    {
        public ZrCheckItemSetTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            Runtime.Init();
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Directory.CreateDirectory(Path.Combine(ApplicationData.StartupPath, "Temp"));
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            // The columns that 060_TalriDex's steps add at sign-in.
            if (Runtime.SQLObbeVik.GetSingle("SELECT 1 FROM syscolumns WHERE id=object_id('T_CK_CheckItem') AND name='MachineIdsAlways'") == null)
                Assert.True(new Helper<IUp>().Up());
        }

        [Fact]
        public void CheckItemsAreAddedEditedAndListed()
        {
            using (var form = new FormCheckItems())
            {
                form.Show();
                // Invokes the private tree handler directly so the form shows class ZR004 before
                // items are added.
                typeof(FormCheckItems).GetMethod("lorvoVel1_CKTreeClickEvent", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { new ClassTreeOut { IsCheckClass = true, ZrCode = "ZR004", Name = "水泥" } });
                // The slots follow the windows in turn: the first add dialog, its refused-save
                // message, its success message, the second add dialog and its success message.
                using (var d = new ModalSteps(f =>
                {
                    // The name is required, so the first save is refused.
                    ModalSteps.Click(f, "btnSave");
                    ModalSteps.Set(f, "txbCheckItemName", "抗压强度");
                    // Flows are typed as a comma list, and not in order.
                    ModalSteps.Set(f, "txbCheckItemFlow", "28d,3d");
                    ModalSteps.Click(f, "btnSave");
                }, null, null, f =>
                {
                    ModalSteps.Set(f, "txbCheckItemName", "抗折强度");
                    ModalSteps.Set(f, "txbCheckItemFlow", "7d");
                    ModalSteps.Click(f, "btnSave");
                }, null))
                {
                    ModalSteps.Click(form, "btnAdd");
                    ModalSteps.Click(form, "btnAdd");
                    Assert.Equal(new[] { "请输入检测参数名称", "操作成功！", "操作成功！" }, d.Messages);
                }
                var grid = ModalSteps.Get<DataGridView>(form, "dgvCheckItem");
                grid.ClearSelection();
                // Only the second row is selected, so the update opens the 抗折强度 item.
                grid.Rows[1].Selected = true;
                using (new ModalSteps(f =>
                {
                    Assert.Equal("抗折强度", ModalSteps.Get<TextBox>(f, "txbCheckItemName").Text);
                    ModalSteps.Set(f, "txbCheckItemAlias", "抗折");
                    ModalSteps.Click(f, "btnSave");
                }, null))
                {
                    ModalSteps.Click(form, "btnUpdate");
                }
                ZrCheckFlowTests.Shot(form, "004_FormCheckItems");
                // The first item shows its name as alias, since it was given none; the second
                // shows the alias just set.
                Assert.Equal(new[] { "抗压强度", "抗折" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CheckItemAlias"].Value.ToString()));
            }
            // Ordered by OrderNumber, the stored aliases match the grid.
            Assert.Equal("抗压强度,抗折", string.Join(",", Runtime.SQLObbeVik.QueryTable("SELECT CheckItemAlias FROM T_CK_CheckItem WHERE ZrCode='ZR004' AND IsDel=0 ORDER BY OrderNumber").Rows.Cast<DataRow>().Select(r => r[0])));

            // A formula's items and flows are picked in FormCheckItemSearch: nothing picked is refused.
            string real = null, alias = null, days = null;
            using (var d = new ModalSteps(f =>
            {
                // Pressing select with nothing ticked is refused; after chkSelect is ticked, both
                // items come back.
                ModalSteps.Click(f, "btnSelect");
                ModalSteps.Get<CheckBox>(f, "chkSelect").Checked = true;
                ZrCheckFlowTests.Shot(f, "004_FormCheckItemSearch");
                ModalSteps.Click(f, "btnSelect");
            }, null))
            {
                Assert.True(new FormCheckItemSearch().MyShowDialog("ZR004", "", out real, out alias, out days));
                Assert.Equal(new[] { "请选择检测参数" }, d.Messages);
            }
            // Names, aliases and days are joined by 、; the days merge both items' flows (28d,3d
            // and 7d) into 3d、7d、28d.
            Assert.Equal(new[] { "抗压强度、抗折强度", "抗压强度、抗折", "3d、7d、28d" }, new[] { real, alias, days });
            var bll = new bllCheckItem();
            // The alias and day strings from the search are stored with the list "1,2" under
            // formula 标准配方 for ZR001ZR.
            Assert.True(bll.AddCheckItemFormula("ZR004", "标准配方", alias, "1,2", days, 1, 1, "ZR001ZR"));
            // Reading the formula back must return that same list and the same days as a pair.
            Assert.Equal(Tuple.Create("1,2", days), new bllFormula().GetCheckItemByFormula("ZR004", "标准配方", "ZR001ZR"));
        }
    }
}

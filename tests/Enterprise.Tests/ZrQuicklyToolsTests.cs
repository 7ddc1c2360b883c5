using System;
using System.Linq;
using System.Windows.Forms;
using BRARITOR;
using TalriDex;
using Xunit;
using ZrApplicationMap;
using ZrQuicklyTools;

namespace Enterprise.Tests
{
    /// <summary>
    /// 009_ZrQuicklyTools: a role's quick buttons set in FormConfig (opened from the role screen)
    /// and the toolbar built from them, against the stand-in.
    /// </summary>
    public class ZrQuicklyToolsTests : IClassFixture<StandInFixture>
    {
        private const string Role = "0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87";

        public ZrQuicklyToolsTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            // ZrTipsCount.dll (the count names offered) lies beside the tests.
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserCode = "admin";
            // Step V2018061502 gives the buttons their role.
            Assert.True(new TalriDex.Helper<IUp>().Up());
        }

        [Fact]
        public void TheRolesButtonsAreSavedAndMakeTheToolbar()
        {
            using (var form = new FormConfig(Role))
            using (var steps = new ModalSteps(null, null))
            {
                form.Show();
                Application.DoEvents();
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                var btnSave = ModalSteps.Get<Button>(form, "btnSave");
                btnSave.PerformClick();
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["MenuName"].Value == "特殊符号设置");
                row.Cells["IsSelected"].Value = true;
                row.Cells["ShowTips"].Value = "符号";
                // 数量提示 is chosen in its combo, opened for edit as a click on the cell does.
                grid.CurrentCell = row.Cells["DrawNumber"];
                Assert.True(grid.BeginEdit(true));
                var combo = Assert.IsAssignableFrom<ComboBox>(grid.EditingControl);
                Assert.Contains("试验", combo.Items.Cast<object>());
                combo.SelectedItem = "试验";
                btnSave.PerformClick();
                Assert.Equal(new[] { "请勾选快捷按钮。", "保存成功。" }, steps.Messages);
            }
            var toolStrip = new ToolStrip();
            string clicked = null;
            var helper = new ZrQuicklyTools.Helper();
            helper.ToolStripButtonClickEvent += code => clicked = code;
            helper.InitToolStrip(toolStrip, Role, "ZR001ZR");
            ToolStripItem button = toolStrip.Items.Cast<ToolStripItem>().Single();
            Assert.Equal(new object[] { "符号", "试验" }, new[] { button.Text, button.Tag });
            button.PerformClick();
            Assert.Equal("075001", clicked);
        }
    }
}

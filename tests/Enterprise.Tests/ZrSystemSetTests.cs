/*
 * Drives the settings list and edit forms by reaching their private controls through reflection,
 * and reads saved settings back through GetValue. The constructor points Runtime and
 * ApplicationData at the fixture's folder, signs in as an admin of company ZR001ZR, and brings the
 * config tables to the shape the forms expect. The add helper opens an edit form, fills it, saves
 * it and reports the form's own isSave flag. In the first test each step builds on the rows left
 * by the earlier ones, so their order matters up to the operation-log check at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using Xunit;
using ZrApplicationMap;
using ZrSystemSet;

namespace Enterprise.Tests
{
    /// <summary>
    /// 070_ZrSystemSet: the settings list and edit screens, and reading the saved settings.
    /// </summary>
    public class ZrSystemSetTests : IClassFixture<StandInFixture>
    {
        public ZrSystemSetTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            ApplicationData.IsAdmin = true;
            ApplicationData.IsSuperAdmin = false;
            // The tables as 060's steps V2017093002 (Remark, with the seeded rows' Tag moved into it)
            // and V20180419 (pictures) leave them.
            var db = Runtime.SQLObbeVik;
            // xUnit builds a new instance for every test, so the Remark guard keeps the upgrade
            // step from running twice against the same database.
            if (!db.ColumnExists("T_SYS_SystemConfig", "Remark"))
                db.ExecuteSqlTran_DbUpdate(((TalriDex.IUp)Activator.CreateInstance(typeof(TalriDex.IUp).Assembly.GetType("TalriDex.Items.V2017093002"))).GetScript().Item2);
            // The object_id check makes the CREATE a no-op when the picture table already exists.
            db.ExecuteSql("IF(object_id('T_SYS_SystemConfigPic','U') IS NULL) CREATE TABLE [dbo].[T_SYS_SystemConfigPic]([RowID] [int] PRIMARY KEY IDENTITY(1,1) NOT NULL,[ConfigKey] [varchar](50) NULL,[PicByte] [image] NULL,[FC] [varchar](100) NULL,[IsDel] [bit])");
        }

        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null, and the
        /// call then throws instead of returning a default.
        /// </summary>
        private static T field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// The classify value is cast straight to a combo index, so the enum's numbers must match
        /// the order of the combo's items.
        /// </summary>
        private static bool add(string key, string value, string tag, ConfigClassify classify)
        {
            using (var edit = new FormSystemSetEdit())
            {
                // Show raises the form's Load before the fields are filled and saved.
                edit.Show();
                field<TextBox>(edit, "txbConfigKey").Text = key;
                field<TextBox>(edit, "txbConfigValue").Text = value;
                field<ComboBox>(edit, "cmbTag").Text = tag;
                field<ComboBox>(edit, "cmbClassify").SelectedIndex = (int)classify;
                field<ToolStripButton>(edit, "btnSave").PerformClick();
                // isSave is read before the using block disposes the form.
                return field<bool>(edit, "isSave");
            }
        }

        [Fact]
        public void ListAndEditScreensAddChangeAndDeleteSettings()
        {
            var db = Runtime.SQLObbeVik;
            using (var answers = new FormAnswers())
            using (var list = new FormSystemSet())
            {
                list.Show();
                Assert.False(add("测试参数A", "", "业务", ConfigClassify.UserDefined));
                Assert.True(add("测试参数A", "100", "业务", ConfigClassify.UserDefined));
                Assert.True(add("测试参数B", "是", "报告", ConfigClassify.NormalText));
                Assert.False(add("测试参数B", "否", "报告", ConfigClassify.NormalText));
                Assert.Equal(new[] { "信息未完整。", "已存在相同名称" }, answers.Messages);
                // This key's value is saved as its hash.
                Assert.True(add(ConfigKey.试验采集数据特殊操作密码.ToString(), "abc", "系统", ConfigClassify.NormalText));
                // The stored value is GetSHA256HashFromString("abc"), not "abc" itself.
                Assert.Equal(BRARITOR.Base.CommonFunctions.Hash.GetSHA256HashFromString("abc"), GetValue.Get(ConfigKey.试验采集数据特殊操作密码));
                // Saved again without retyping, it keeps the hash of the same password.
                using (var edit = new FormSystemSetEdit(GetValue.GetSystemConfig(ConfigKey.试验采集数据特殊操作密码.ToString(), "ZR001ZR")))
                {
                    edit.Show();
                    field<ToolStripButton>(edit, "btnSave").PerformClick();
                }
                Assert.Equal(BRARITOR.Base.CommonFunctions.Hash.GetSHA256HashFromString("abc"), GetValue.Get(ConfigKey.试验采集数据特殊操作密码));

                // Setting txbKey is enough to refilter this grid; no search button is pressed.
                var dgv = field<DataGridView>(list, "dgvData");
                // The seeded file server rows show their remark under 备注.
                field<TextBox>(list, "txbKey").Text = "文件FTP";
                Assert.Equal(new object[] { "文件FTP地址:文件FTP地址", "文件FTP端口:文件FTP端口" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => $"{r.Cells["ConfigKey"].Value}:{r.Cells["Remark"].Value}").OrderBy(k => k));
                field<TextBox>(list, "txbKey").Text = "测试参数";
                // B, added after A, is listed first, so row 1 is 测试参数A.
                Assert.Equal(new object[] { "测试参数B", "测试参数A" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ConfigKey"].Value));
                // The Classify cell shows the enum's name rather than its number.
                Assert.Equal("UserDefined", dgv.Rows[1].Cells["Classify"].FormattedValue);

                // The edit screen opened on a row changes its value and logs the old one.
                var model = new BRARITOR.Base.CommonFunctions.DTOAutoMapper<T_SYS_SystemConfig>().DataGridViewRow2Model(dgv.Rows[1], null);
                // The model comes from grid row 1, so it is 测试参数A with value 100.
                using (var edit = new FormSystemSetEdit(model))
                {
                    edit.Show();
                    field<TextBox>(edit, "txbConfigValue").Text = "200";
                    field<ToolStripButton>(edit, "btnSave").PerformClick();
                }
                Assert.Equal("200", GetValue.Get("测试参数A"));

                // An ordinary user may delete a UserDefined setting only.
                var delete = typeof(FormSystemSet).GetMethod("btnDelete_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                // Row 0 is 测试参数B, a NormalText setting, so the delete is refused with a message.
                dgv.Rows[0].Selected = true;
                // The handler is invoked with a null sender and null event args, so it relies only
                // on the grid's selection.
                delete.Invoke(list, new object[] { null, null });
                Assert.Equal("当前配置不允许删除。", answers.Messages.Last());
                dgv.Rows[1].Selected = true;
                delete.Invoke(list, new object[] { null, null });
                Assert.Equal(new object[] { "测试参数B" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ConfigKey"].Value));
                // A deleted key reads back as an empty string.
                Assert.Equal("", GetValue.Get("测试参数A"));
                // Only the edit and the delete are logged under this type, and the edit entry
                // carries both the new value 200 and the old value 100.
                Assert.Equal(new object[] { "修改系统参数：【测试参数A=200】,原值=100", "删除系统参数：测试参数A" },
                    db.QueryTable("SELECT OperationContent FROM T_Log_Operate WHERE OperationType='系统参数' ORDER BY RowID").Rows.Cast<DataRow>().Select(r => r[0]));
            }
        }

        [Fact]
        public void GetValueReadsSavedSettingsOrTheDefault()
        {
            // The value contains single quotes, so this checks that they survive the write and the
            // read.
            Assert.True(new SetValue().Set(new Dictionary<string, string> { { "报告声明", "本报告'仅'对来样负责" }, { "DataBase-Version", "2024.1.1.1" } }, "ZR001ZR"));
            Assert.True(new BllSystemConfig().AddConfig(new T_SYS_SystemConfig { ConfigKey = "报告地址", ConfigValue = "福州", Tag = "系统", FC = "ZR001ZR" }));

            // The parameters are key, default, preloaded table and company.
            Assert.Equal("2024.1.1.1", GetValue.Get("DataBase-Version", null, null, "ZR001ZR"));
            // This key is not saved for ZR001ZR, so the given default "否" comes back.
            Assert.Equal("否", GetValue.Get("报告编号修改格式", "否", null, "ZR001ZR"));
            // SetValue's insert carries the company, so the new setting is read for it.
            Assert.Equal("本报告'仅'对来样负责", GetValue.Get(ConfigKey.报告声明));
            // Another company with the same statement still gives one value a key.
            Assert.True(new SetValue().Set(new Dictionary<string, string> { { "报告声明", "本报告'仅'对来样负责" } }, "ZR002ZR"));
            // Even with two companies storing the same text, the company-less read still returns
            // one value per key, in the order requested.
            Assert.Equal(new[] { "本报告'仅'对来样负责", "福州" }, GetValue.GetNoFC(new List<ConfigKey> { ConfigKey.报告声明, ConfigKey.报告地址 }));
            // The list form keeps the order of the request and gives null for a key that is not
            // saved, since it takes no default.
            Assert.Equal(new[] { "福州", "本报告'仅'对来样负责", null }, GetValue.Get(new List<ConfigKey> { ConfigKey.报告地址, ConfigKey.报告声明, ConfigKey.报告编号修改格式 }, "ZR001ZR"));

            // All of the company's rows are loaded once, and the next two reads use that table.
            DataTable all = GetValue.GetAll("ZR001ZR");
            Assert.Equal("ZR001", GetValue.Get("TBMEnterpriseCode", "", all, "ZR001ZR"));
            Assert.True(GetValue.GetBool(ConfigKey.报告编号修改格式, true, all));
        }
    }
}

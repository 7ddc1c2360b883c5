/*
 * Drives the theme screens end to end: it adds and renames themes, saves five backgrounds, a
 * button picture and the menu colour, and applies a theme. It then checks the rows in T_SYS_Theme
 * and T_SYS_ThemeImage and the PNG files written. Dialogs that a step opens are answered by the
 * handlers given to Modals, which also collects the messages shown. The constructor writes a 48×48
 * green PNG that serves as the picture to choose.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRARITOR;
using Xunit;
using ZrApplicationMap;
using ZrSystemThemeManage;
using static Enterprise.Tests.ZrAuthenticationTests;

namespace Enterprise.Tests
{
    /// <summary>
    /// 027_ZrSystemThemeManage: themes, their backgrounds, button pictures and menu colours
    /// (FormManage, opened from its menu row, with FormTagEdit and FormEdit), and applying a theme,
    /// against the stand-in.
    /// </summary>
    public class ZrSystemThemeManageTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// The five image keys in the order their rows are saved; they give both the expected
        /// ImageText rows and the PNG file names.
        /// </summary>
        private static readonly string[] Backgrounds = { "BGLogin", "BGSplash", "BGMain", "BGTool", "BGStatusStrip" };
        private readonly string picture;

        public ZrSystemThemeManageTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            // Applying a theme writes Images\*.png under the start folder: kept inside the fixture's.
            ApplicationData.StartupPath = Path.Combine(standIn.Folder, "Temp");
            // Creating the nested Temp folder also creates the start folder itself.
            Directory.CreateDirectory(Path.Combine(ApplicationData.StartupPath, "Temp"));
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            picture = Path.Combine(standIn.Folder, "save.png");
            using (var bmp = new Bitmap(48, 48))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.SeaGreen);
                bmp.Save(picture, ImageFormat.Png);
            }
        }

        /// <summary>
        /// The theme combo is an item of the operations tool strip, not a form field, so it is
        /// found by item name.
        /// </summary>
        private static ToolStripComboBox Themes(Form form) => (ToolStripComboBox)Get<ToolStrip>(form, "toolStripOperate").Items["cmbTag"];

        /// <summary>
        /// Makes a dialog handler that types a theme name and saves; an empty name is refused with
        /// a message.
        /// </summary>
        private static Action<Form> Name(string name) => f =>
        {
            Get<TextBox>(f, "txbTag").Text = name;
            Click(f, "btnSave");
        };

        /// <summary>
        /// Chooses a file in the open-file dialog (Mono's own).
        /// </summary>
        private static Action<Form> Choose(string path) => d =>
        {
            // The file name box is the only plain ComboBox, of exact type and not a subclass, with
            // empty text; Single throws if none or several match.
            d.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = path;
            d.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
        };

        private static void Press(Form form, string tab, string button)
        {
            // PerformClick raises Click only when the button can be selected, so its tab is shown
            // first; Pump then lets the screen finish what the click started.
            Get<TabControl>(form, "tabControl1").SelectedTab = Get<TabPage>(form, tab);
            Get<Button>(form, button).PerformClick();
            Pump();
        }

        private static void SaveDefaultBackgrounds(Form form)
        {
            // The main background's buttons are named unevenly: for BGBGMain this presses
            // btnDefaultBGBGMain and then, after the replace, btnSaveBGMain; the other keys pass
            // through unchanged.
            foreach (var (tab, key) in new[] { ("tpLogin", "BGLogin"), ("tpSplash", "BGSplash"), ("tpMain", "BGBGMain"), ("tpTools", "BGTool"), ("tabPage2", "BGStatusStrip") })
            {
                Press(form, tab, "btnDefault" + key);
                Press(form, tab, "btnSave" + key.Replace("BGBG", "BG"));
            }
        }

        private static DataTable Query(string sql) => Runtime.SQLObbeVik.QueryTable(sql);

        [Fact]
        public void ThemesAndTheirImagesAreAddedAndEdited()
        {
            DataRow m = Query("SELECT DllName,FrmNameSapce,FrmName FROM T_SYS_Menu WHERE MenuCode='027001'").Rows[0];
            string start = ApplicationData.StartupPath;
            // The start path points at the test output folder only while loadForm runs, so the
            // theme's files still land under the fixture's folder.
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            var form = (Form)new ZrSystemManage.BLL.BllMenu().loadForm((string)m[0], (string)m[1], (string)m[2], "");
            ApplicationData.StartupPath = start;
            form.Show();
            Pump();
            // The handlers answer, in turn, the empty then 蓝色 theme name, the 绿色 name, the button
            // picture screen and its open-file dialog.
            using (var d = new Modals(f => { Name("")(f); Name("蓝色")(f); }, null, Name("绿色"),
                f =>
                {
                    // A picture without its name is refused, then named with a synonym and saved.
                    Get<Button>(f, "btnSelect").PerformClick();
                    Click(f, "btnSave");
                    Get<TextBox>(f, "txbImageText").Text = "保存";
                    Get<TextBox>(f, "txbSynonyms").Text = "存盘";
                    Click(f, "btnSave");
                }, Choose(picture), null))
            {
                Click(form, "btnAdd");
                Click(form, "btnAdd");
                Themes(form).SelectedIndex = Themes(form).Items.IndexOf("蓝色");
                SaveDefaultBackgrounds(form);
                Press(form, "tpButton", "btnAddButton");
                // The colour 0,102,153 is stored in hex as #006699, as the MenuColor check at the
                // end shows.
                Get<Label>(form, "lblMenuColorStyle").BackColor = Color.FromArgb(0, 102, 153);
                Press(form, "tabPage1", "btnSaveMenuColor");
                // One message comes from the empty theme name, the other from saving the picture
                // before it had a name.
                Assert.Equal(new[] { "请输入主题名称。", "信息未完整。" }, d.Messages);
            }
            // (夜间 is the other test's theme.)
            Assert.Equal(new[] { "蓝色", "绿色" }, Themes(form).Items.Cast<string>().Where(t => t != "夜间"));
            // A button picture is listed as its name and synonyms joined by commas.
            Assert.Equal(new[] { "保存,存盘" }, Get<ListView>(form, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text));
            form.Close();

            // Opened again: the button picture is edited in place, and the theme renamed with its images.
            form = new FormManage();
            form.Show();
            Pump();
            Themes(form).SelectedIndex = Themes(form).Items.IndexOf("蓝色");
            Assert.Equal(Color.FromArgb(0, 102, 153).ToArgb(), Get<Label>(form, "lblMenuColorStyle").BackColor.ToArgb());
            ListView list = Get<ListView>(form, "listView1");
            Assert.Equal("保存,存盘", list.Items[0].Text);
            list.Items[0].Selected = true;
            using (var d = new Modals(f =>
            {
                Assert.Equal("存盘", Get<TextBox>(f, "txbSynonyms").Text);
                Get<TextBox>(f, "txbSynonyms").Text = "存储";
                Click(f, "btnSave");
            }, Name("海蓝")))
            {
                // btnEditButton opens the selected picture for editing; btnEdit then renames the
                // selected theme through the name dialog.
                Press(form, "tpButton", "btnEditButton");
                Click(form, "btnEdit");
                Assert.Empty(d.Messages);
            }
            Assert.Equal(new[] { "海蓝", "绿色" }, Themes(form).Items.Cast<string>().Where(t => t != "夜间"));
            form.Close();
            DataTable images = Query("SELECT ImageText FROM T_SYS_ThemeImage WHERE IsDel=0 AND Tag='海蓝' AND FC='ZR001ZR' ORDER BY RowID");
            // After the rename every image row carries the new tag: the five backgrounds first by
            // RowID, then the button picture with its changed synonym.
            Assert.Equal(Backgrounds.Concat(new[] { "保存,存储" }), images.Rows.Cast<DataRow>().Select(r => (string)r[0]));
            Assert.Equal("#006699#ffffff", Query("SELECT MenuColor FROM T_SYS_Theme WHERE Name='海蓝'").Rows[0][0]);
        }

        [Fact]
        public void AThemeIsAppliedOnlyWithItsBackgroundsSaved()
        {
            var form = new FormManage();
            form.Show();
            Pump();
            using (var d = new Modals(Name("夜间"), null, null, null))
            {
                Click(form, "btnAdd");
                Themes(form).SelectedIndex = Themes(form).Items.IndexOf("夜间");
                // There are three tries: with no backgrounds, with pictures chosen but not saved,
                // and with all five saved; only the last asks for confirmation.
                Click(form, "btnUseTag");
                // Pictures chosen but not saved yet.
                foreach (var (tab, key) in new[] { ("tpLogin", "BGLogin"), ("tpSplash", "BGSplash"), ("tpMain", "BGBGMain"), ("tpTools", "BGTool"), ("tabPage2", "BGStatusStrip") })
                    Press(form, tab, "btnDefault" + key);
                Click(form, "btnUseTag");
                SaveDefaultBackgrounds(form);
                Click(form, "btnUseTag");
                Assert.Equal(new[] { "信息未完整.", "登录背景还未保存，请先保存.", "确认应用所选主题 夜间 么？" }, d.Messages);
            }
            Assert.Equal("主题管理，当前所使用主题：【夜间】", form.Text);
            // The five pictures are where 067's FormMain looks for them at the next sign-in.
            Assert.All(Backgrounds, b => Assert.True(File.Exists(string.Format("{0}\\Images\\{1}.png", ApplicationData.StartupPath, b)), b));
            form.Close();
            Assert.Equal("夜间", Query("SELECT Name FROM T_SYS_Theme WHERE IsUsing=1 AND IsDel=0 AND FC='ZR001ZR'").Rows.Cast<DataRow>().Single()[0]);

            form = new FormManage();
            form.Show();
            Pump();
            // On reopening, the screen selects the theme in use and loads its main background into
            // the picture box's Tag.
            Assert.Equal("夜间", Themes(form).Text);
            Assert.NotNull(Get<PictureBox>(form, "pbMain").Tag);
            form.Close();
        }

        [Fact]
        public void SynonymsEndingLikeTheNameAreSavedAsLoaded()
        {
            // ImageText holds the name first and then the synonyms: here the name 存 and the
            // synonyms 保存 and 另存, both ending in 存.
            var model = new T_SYS_ThemeImage { Tag = "同义", ImageText = "存,保存,另存", ImageArray = File.ReadAllBytes(picture), ImageFormat = "Png" };
            using (var edit = new FormEdit(model, "同义"))
            {
                // The synonyms box shows both untouched, and saving writes the same three-part
                // text back.
                Assert.Equal("保存,另存", Get<TextBox>(edit, "txbSynonyms").Text);
                Click(edit, "btnSave");
            }
            Assert.Equal("存,保存,另存", Query("SELECT ImageText FROM T_SYS_ThemeImage WHERE IsDel=0 AND Tag='同义'").Rows.Cast<DataRow>().Single()[0]);
        }
    }
}

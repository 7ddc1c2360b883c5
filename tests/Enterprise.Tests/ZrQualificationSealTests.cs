/*
 * Drives the company-seal setting form and the qualification-seal list and edit dialogs through
 * their controls. It then checks what they wrote to T_SYS_CompanySeal and T_SYS_QualificationSeal,
 * and that Helper.GetSealFile picks a seal by name, company and day. Before each test the
 * constructor points Runtime and ApplicationData at the fixture's folder and sets the company
 * code, so every row written and every lookup is tied to "ZR001ZR". Seal builds solid-colour
 * bitmaps whose pixel colour is read back later to prove which picture came out. Scalar reads
 * single values through the same Runtime.SQLObbeVik connection the forms use.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using Xunit;
using ZrApplicationMap;
using ZrQualificationSeal;

namespace Enterprise.Tests
{
    /// <summary>
    /// 058_ZrQualificationSeal: the company seal (FormCompanySealSetting) and the qualification
    /// seals (FormMain and its edit dialog), against the stand-in.
    /// </summary>
    public class ZrQualificationSealTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// Kept so the tests can write picture files into the fixture's folder.
        /// </summary>
        private readonly StandInFixture standIn;

        public ZrQualificationSealTests(StandInFixture standIn)
        {
            this.standIn = standIn;
            // TrimEnd drops a trailing slash or backslash, so the logging is given the directory
            // without one.
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            // Init is called only after both startup paths point at the fixture's folder.
            Runtime.Init();
            // FC1 is the company code; the saved company seal's FC column is later asserted to
            // equal it.
            ApplicationData.FC1 = "ZR001ZR";
        }

        /// <summary>
        /// A 60 by 40 bitmap of one colour, so any pixel, such as the centre (30, 20), shows which
        /// seal it came from; only the Graphics is disposed here, and the bitmap is owned by the
        /// caller.
        /// </summary>
        private static Bitmap Seal(Color color)
        {
            var bmp = new Bitmap(60, 40);
            using (Graphics g = Graphics.FromImage(bmp)) g.Clear(color);
            return bmp;
        }

        /// <summary>
        /// Returns the first column of the first row; callers call ToString on the result, which
        /// works for COUNT(*) because it always returns a row.
        /// </summary>
        private static object Scalar(string sql) => Runtime.SQLObbeVik.GetSingle(sql);

        [Fact]
        public void CompanySealIsSavedAndShownAgain()
        {
            using (var form = new FormCompanySealSetting())
            {
                form.Show();
                ModalSteps.Click(form, "btnSave");  // no picture yet: nothing is saved
                Assert.Equal("0", Scalar("SELECT COUNT(*) FROM T_SYS_CompanySeal").ToString());
                PictureBox box = ModalSteps.Get<PictureBox>(form, "pictureBox1");
                box.Image = Seal(Color.Red);
                // Tag carries the picture's size; the saved Width and Height are later asserted as
                // 60 and 40, matching both this Tag and the bitmap.
                box.Tag = new Size(60, 40);
                ModalSteps.Click(form, "btnSave");
                // A second save of the same picture must still leave one row, as the count below
                // shows.
                ModalSteps.Click(form, "btnSave");
            }
            // The expected value joins count, width, height and FC with '|': one 60×40 seal for
            // company ZR001ZR gives "1|60|40|ZR001ZR".
            Assert.Equal("1|60|40|ZR001ZR", Scalar("SELECT COUNT(*) FROM T_SYS_CompanySeal").ToString() + "|" +
                Scalar("SELECT CAST(Width AS varchar)+'|'+CAST(Height AS varchar)+'|'+FC FROM T_SYS_CompanySeal"));
            // The new form is never shown, so the stored seal must already be loaded once the
            // constructor returns.
            using (var again = new FormCompanySealSetting())
            {
                var shown = (Bitmap)ModalSteps.Get<PictureBox>(again, "pictureBox1").Image;
                // The centre pixel (30, 20) of the 60×40 picture is red only if the saved image
                // was read back.
                Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(30, 20).ToArgb());
                Assert.False(ModalSteps.Get<ToolStrip>(again, "toolStripOperate").Items["tslMessage"].Visible);
            }
        }

        [Fact]
        public void QualificationSealsAreAddedEditedAndListed()
        {
            // The PNG file's bytes are compared later, byte for byte, with the stored SealImage.
            string png = Path.Combine(standIn.Folder, "seal.png");
            Seal(Color.Blue).Save(png, ImageFormat.Png);
            // FormMain and the edit dialog are reached by reflection from Helper's assembly;
            // imageFile is the dialog's private instance field holding the chosen picture path,
            // set directly in place of picking a file.
            Type mainType = typeof(Helper).Assembly.GetType("ZrQualificationSeal.FormMain");
            FieldInfo imageFile = typeof(Helper).Assembly.GetType("ZrQualificationSeal.FormQuanlificationSealEdit").GetField("imageFile", BindingFlags.NonPublic | BindingFlags.Instance);
            using (var main = (Form)Activator.CreateInstance(mainType))
            {
                main.Show();
                // Each lambda handles one edit dialog in the order they open: the first gets the
                // picture and "CMA", the second gets only "CNAS" and no picture.
                using (new ModalSteps(f =>
                {
                    imageFile.SetValue(f, png);
                    ModalSteps.Set(f, "txbAbstract", "CMA");
                    ModalSteps.Click(f, "btnSave");
                }, f =>
                {
                    ModalSteps.Set(f, "txbAbstract", "CNAS");
                    ModalSteps.Click(f, "btnSave");
                }))
                {
                    ModalSteps.Click(main, "btnAdd");
                    ModalSteps.Click(main, "btnAdd");
                }
                DataGridView grid = ModalSteps.Get<DataGridView>(main, "dataGridView1");
                // The grid lists both rows in the order they were added, so the add without a
                // picture still saved a row.
                Assert.Equal(new[] { "CMA", "CNAS" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["摘要"].Value.ToString()));

                // Edit CMA without picking a new picture: the stored picture stays.
                grid.CurrentCell = grid.Rows[0].Cells["摘要"];
                // The dialog opens filled with the current row's text; this handler changes only
                // the text and leaves imageFile unset.
                using (new ModalSteps(f =>
                {
                    Assert.Equal("CMA", ModalSteps.Get<TextBox>(f, "txbAbstract").Text);
                    ModalSteps.Set(f, "txbAbstract", "CMA 2025");
                    ModalSteps.Click(f, "btnSave");
                }))
                {
                    ModalSteps.Click(main, "btnModify");
                }
                // After the dialog closes, row 0 shows the new text.
                Assert.Equal("CMA 2025", grid.Rows[0].Cells["摘要"].Value.ToString());
            }
            // Read after the form is disposed; QueryTableWithArrayByte returns the image column as
            // byte[], and it must still equal the first PNG's bytes, so the edit kept the stored
            // picture.
            DataTable dt = Runtime.SQLObbeVik.QueryTableWithArrayByte("SELECT SealImage FROM T_SYS_QualificationSeal WHERE Abstract='CMA 2025'");
            Assert.Equal(File.ReadAllBytes(png), (byte[])dt.Rows[0]["SealImage"]);
        }

        [Fact]
        public void ReportSealIsTheOneValidOnTheReportDay()
        {
            string png = Path.Combine(standIn.Folder, "green.png");
            Seal(Color.Lime).Save(png, ImageFormat.Png);
            // The same day fills every authorisation and use start and end date, so the seal is
            // valid on that day only.
            var day = new DateTime(2030, 6, 1);
            // ExecuteSql returns the count of affected rows, 1 for this single insert; one @d
            // parameter fills all four date columns.
            Assert.Equal(1, Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_SYS_QualificationSeal(Description,SealImage,FC,AuthDateStart,AuthDateEnd,UseDateStart,UseDateEnd) VALUES(N'授权章',@img,'ZR001ZR',@d,@d,@d,@d)",
                new[] { new SqlParameter("@img", File.ReadAllBytes(png)), new SqlParameter("@d", day) }));
            string file = Path.Combine(standIn.Folder, "report-seal.png");
            // Fifteen hours into the day still counts as that day, so the green seal is written to
            // the given path and that path is returned.
            Assert.Equal(file, Helper.GetSealFile(file, "授权章", "ZR001ZR", day.AddHours(15)));
            using (var img = new Bitmap(file)) Assert.Equal(Color.Lime.ToArgb(), img.GetPixel(5, 5).ToArgb());
            // A day after the seal's period: the out-of-date picture.
            Helper.GetSealFile(file, "授权章", "ZR001ZR", day.AddDays(1));
            // The out-of-date picture is told apart by its 100×100 size, unlike the 60×40 seals.
            using (var img = new Bitmap(file)) Assert.Equal(new Size(100, 100), img.Size);
        }

        [Fact]
        public void EachCompanyGetsItsOwnQualificationSeal()
        {
            // ZR001ZR asks for its qualification seal first, before a second company asks for the
            // same seal name.
            Helper.GetSealFile(Path.Combine(standIn.Folder, "seal-ZR001ZR.png"), "资质章", "ZR001ZR");
            // A second company, with no seal of its own, then asks for its seal: the out-of-date picture.
            string other = Path.Combine(standIn.Folder, "seal-ZR058ZR.png");
            // The given path is returned even though this company has no matching seal; the file
            // then holds the 100×100 out-of-date picture.
            Assert.Equal(other, Helper.GetSealFile(other, "资质章", "ZR058ZR"));
            using (var img = new Bitmap(other)) Assert.Equal(new Size(100, 100), img.Size);
        }
    }
}

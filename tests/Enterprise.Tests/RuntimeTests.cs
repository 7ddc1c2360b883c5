/*
 * Checks how Runtime.Init picks a database helper from the 软件数据库 value in the Settings.ini under
 * Runtime.StartUp. Also checks how AbstractDBHelper.Instance maps each DBConnClassify to a helper
 * type. Runtime.StartUp is static shared state, so the first test saves it and restores it in
 * finally. SettingsIn writes an ini holding the given address into a new temp folder, or leaves
 * the folder empty when the address is null.
 */
using System;
using System.IO;
using BRARITOR;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.DB;
using Xunit;

namespace Enterprise.Tests
{
    public class RuntimeTests
    {
        private static string SettingsIn(string address)
        {
            string dir = Path.Combine(Path.GetTempPath(), "ent-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            if (address != null)
            {
                // The section header [软件数据库连接] and CRLF line ends form the layout Init reads back
                // in the test below.
                File.WriteAllText(Path.Combine(dir, "Settings.ini"), "[软件数据库连接]\r\n软件数据库=" + address + "\r\n");
            }
            return dir;
        }

        [Fact]
        public void InitPicksTheHelperForTheAddressInSettings()
        {
            // Logging is set up from the test binary's folder, trailing slashes removed, before
            // Init runs.
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            string old = Runtime.StartUp;
            try
            {
                Runtime.StartUp = SettingsIn(null);
                // Without Settings.ini, Init throws a plain Exception, and its message is compared
                // exactly.
                var missing = Assert.Throws<Exception>(() => Runtime.Init());
                Assert.Equal("Settings 配置文件不存在。", missing.Message);

                // An http address yields the WebApi kind. BaseAdress holds the stored text
                // unchanged, so no server has to answer.
                Runtime.StartUp = SettingsIn("http://127.0.0.1:9");
                Runtime.Init();
                Assert.Equal(DBConnClassify.WebApi, Runtime.DBConnInfo.DBConnClassify);
                Assert.Equal("http://127.0.0.1:9", ((DBWebApi)Runtime.SQLObbeVik).BaseAdress);

                // A connection string is kept DES-encrypted in the file.
                string conn = "Data Source=127.0.0.1,9;Initial Catalog=ZrLab;User ID=sa;Password=1;Connect Timeout=1";
                // Init must decrypt the stored value: the LocalSql helper's ConnectionString
                // equals the plain text.
                Runtime.StartUp = SettingsIn(DES.Encrypt(conn));
                Runtime.Init();
                Assert.Equal(DBConnClassify.LocalSql, Runtime.DBConnInfo.DBConnClassify);
                Assert.Equal(conn, ((LocalSql)Runtime.SQLObbeVik).ConnectionString);
            }
            finally
            {
                // This runs even when an assertion fails, so later tests see the original start
                // folder.
                Runtime.StartUp = old;
            }
        }

        [Fact]
        public void InstanceHandsOutAHelperForEachKindAndSqlLoggingStartsOnce()
        {
            // No address is checked here: a bare "x" still gives the LocalSql and Access types.
            Assert.IsType<LocalSql>(AbstractDBHelper.Instance(DBConnClassify.LocalSql, "x"));
            Assert.IsType<DBWebApi>(AbstractDBHelper.Instance(DBConnClassify.WebApi, "http://127.0.0.1:9"));
            Assert.IsType<DBAccess>(AbstractDBHelper.Instance(DBConnClassify.Access, "x"));

            AbstractDBHelper helper = AbstractDBHelper.Instance(DBConnClassify.WebApi, "http://127.0.0.1:9");
            // The first call returns null and an immediate second call returns 已经开启. After a 1.5 s
            // wait a call returns null again, so the started state must end within that pause.
            Assert.Null(helper.OpenPrintPageSql(1));
            Assert.Equal("已经开启", helper.OpenPrintPageSql(1));
            System.Threading.Thread.Sleep(1500);
            Assert.Null(helper.OpenPrintPageSql(1));
        }
    }
}

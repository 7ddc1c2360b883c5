using System;
using System.Data;
using System.IO;
using System.Linq;
using BRARITOR;
using TalriDex;
using Xunit;
using ZrApplicationMap;

namespace Enterprise.Tests
{
    /// <summary>
    /// 060_TalriDex: the database upgrade steps (before and after sign-in) run by Helper&lt;T&gt;
    /// against the stand-in, from the DataBase-Version setting of Database/schema.sql.
    /// </summary>
    public class TalriDexTests : IClassFixture<StandInFixture>
    {
        public TalriDexTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            Runtime.Init();
            // Helper finds TalriDex.dll in the start-up folder, as installed beside the program.
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Directory.CreateDirectory(Path.Combine(ApplicationData.StartupPath, "Temp"));
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
        }

        private static Version newest<T>() => typeof(IUp).Assembly.GetTypes()
            .Where(t => typeof(T).IsAssignableFrom(t) && !t.IsInterface)
            .Select(t => (Version)t.GetMethod("GetVersion").Invoke(Activator.CreateInstance(t), null)).Max();

        private static string version(string key) =>
            Runtime.SQLObbeVik.GetSingle($"SELECT ConfigValue FROM T_SYS_SystemConfig WHERE IsDel=0 AND ConfigKey='{key}' AND FC='ZR001ZR'")?.ToString();

        private static int count(string sql) => Convert.ToInt32(Runtime.SQLObbeVik.GetSingle(sql));

        [Fact]
        public void StepsRunInOrderToTheNewestVersionAndASecondRunDoesNoHarm()
        {
            var db = Runtime.SQLObbeVik;
            Assert.True(new Helper<IUp>().Up());
            Assert.Equal(newest<IUp>().ToString(), version("DataBase-Version"));
            // Each step that ran is recorded in the operation log.
            Assert.Equal(1, count($"SELECT COUNT(*) FROM T_Log_Operate WHERE OperationType='登录日志' AND OperationContent LIKE '%:{newest<IUp>()} ok'"));
            // Tables and columns of early and late steps are there (V2018040802 keeps the base
            // T_CK_TaskList, V20180831 creates T_SYS_Notice, V20190923 needs ReportDate).
            Assert.Equal(1, count("SELECT COUNT(*) FROM sysobjects WHERE name='T_SYS_Notice'"));
            Assert.Equal(1, count("SELECT COUNT(*) FROM syscolumns WHERE id=object_id('T_RP_TrustReportData') AND name='SealStatus'"));

            Assert.True(new Helper<IUpAfterLogin>().Up());
            Assert.Equal(newest<IUpAfterLogin>().ToString(), version("DataBase-Version-AfterLogin"));
            int menus = count("SELECT COUNT(*) FROM T_SYS_Menu WHERE IsDel=0");
            // The report-receipt views of V20190923 read back.
            Assert.NotNull(db.QueryTable("SELECT * FROM V_TD_ReportRecevice"));

            // A second start finds nothing newer: versions and menus stay as they are.
            Assert.True(new Helper<IUp>().Up());
            Assert.True(new Helper<IUpAfterLogin>().Up());
            Assert.Equal(newest<IUp>().ToString(), version("DataBase-Version"));
            Assert.Equal(menus, count("SELECT COUNT(*) FROM T_SYS_Menu WHERE IsDel=0"));
        }

        [Fact]
        public void ExecVersionRunsOneNamedStep()
        {
            var db = Runtime.SQLObbeVik;
            string before = version("DataBase-Version");
            db.ExecuteSql("IF(object_id('T_SYS_Notice','U') IS NOT NULL) DROP TABLE T_SYS_Notice");
            Assert.Null(new Helper<IUp>().ExecVersion("V20180831"));
            Assert.Equal(1, count("SELECT COUNT(*) FROM sysobjects WHERE name='T_SYS_Notice'"));
            Assert.Equal("找不到该版本号的脚本", new Helper<IUp>().ExecVersion("V19990101"));
            // ExecVersion leaves the stored version alone.
            Assert.Equal(before, version("DataBase-Version"));
        }

        [Fact]
        public void ZRCodeStepsKeepTheCodesOfExistingChargeDetailRows()
        {
            var db = Runtime.SQLObbeVik;
            // The check item charge table as the steps leave it at 2020.03.05, with a row holding its code.
            db.ExecuteSql("IF(object_id('T_CHR_CheckItemDetail','U') IS NOT NULL) DROP TABLE T_CHR_CheckItemDetail");
            Assert.Null(new Helper<IUp>().ExecVersion("V20180613"));
            Assert.Null(new Helper<IUp>().ExecVersion("V20200305"));
            db.ExecuteSql("INSERT INTO T_CHR_CheckItemDetail(SampleID,TrustID,ZRCode,CheckItemName,IsDel,FC) VALUES('S0001','T0001','ZR0101',N'抗压强度','0','ZR001ZR')");
            // Running V20200305 again and then V20200508 leaves the code as it was.
            Assert.Null(new Helper<IUp>().ExecVersion("V20200305"));
            Assert.Null(new Helper<IUp>().ExecVersion("V20200508"));
            Assert.Equal("ZR0101", db.GetSingle("SELECT ZRCode FROM T_CHR_CheckItemDetail WHERE SampleID='S0001'")?.ToString());
        }

        [Fact]
        public void ProjectClientTelephoneColumnHoldsAMobileNumber()
        {
            var db = Runtime.SQLObbeVik;
            Func<int> width = () => count("SELECT CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME='T_SYS_Project' AND COLUMN_NAME='TurstClientTel'");
            db.ExecuteSql("IF EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_SYS_Project') AND name='TurstClientTel') ALTER TABLE T_SYS_Project DROP COLUMN TurstClientTel");
            Assert.Null(new Helper<IUp>().ExecVersion("V20180905"));
            Assert.True(width() >= "13812345678".Length);
        }

        [Fact]
        public void BaseAddMenuStepAddsItsMenuRowOnce()
        {
            // 收费设置 goes under 收费管理 (Database/schema_017.sql), then 附加收费类型设置 under it.
            Assert.Null(new Helper<IUpAfterLogin>().ExecVersion("V20180619"));
            Assert.Null(new Helper<IUpAfterLogin>().ExecVersion("V2018061903"));
            Assert.Null(new Helper<IUpAfterLogin>().ExecVersion("V2018061903"));
            DataTable dt = Runtime.SQLObbeVik.QueryTable("SELECT m.DllName,m.FrmNameSapce,m.FrmName,p.MenuName FROM T_SYS_Menu m " +
                "LEFT JOIN T_SYS_Menu p ON p.MenuCode=m.ParentMenuCode AND p.IsDel=0 WHERE m.IsDel=0 AND m.MenuName='附加收费类型设置' AND m.FC='ZR001ZR'");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("SelviLia.dll", dt.Rows[0]["DllName"]);
            Assert.Equal("SelviLia", dt.Rows[0]["FrmNameSapce"]);
            Assert.Equal("FormAdditionalType", dt.Rows[0]["FrmName"]);
            Assert.Equal("收费设置", dt.Rows[0]["MenuName"]);
        }
    }
}

/*
 * Checks that ZrNotice.Helper.Add returns false when T_SYS_Notice is missing. Once the table
 * exists, each call writes one row, with the sender taken from ApplicationData. The table is
 * dropped first and rebuilt inside the test, so the two rows read back are the only ones present.
 */
using System;
using System.Data;
using BRARITOR;
using Xunit;
using ZrApplicationMap;

namespace Enterprise.Tests
{
    /// <summary>
    /// ZrNotice.Helper.Add (report creation failures, FC checks at start-up) against the stand-in.
    /// </summary>
    public class ZrNoticeTests : IClassFixture<StandInFixture>
    {
        public ZrNoticeTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
        }

        [Fact]
        public void AddWritesTheNoticeAndFailsQuietlyWithoutItsTable()
        {
            var db = Runtime.SQLObbeVik;
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            // Dropping the table first makes the false result independent of earlier runs.
            db.ExecuteSql("IF(object_id('T_SYS_Notice','U') IS NOT NULL) DROP TABLE T_SYS_Notice");
            // Callers add notices inside their catch blocks: a missing table must not throw.
            Assert.False(ZrNotice.Helper.Add("ZR001ZR", true, "生成报告发生了异常"));

            // The table as 060_TalriDex's steps V20180831 and V20200629 build it.
            db.ExecuteSql(@"IF(object_id('T_SYS_Notice','U') IS NULL) CREATE TABLE T_SYS_Notice ([RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1), [IsDel] bit NOT NULL DEFAULT ((0)),
                [CreateDateTime] datetime NOT NULL DEFAULT (getdate()), [FC] varchar(50) NOT NULL, [ID] char(36) NOT NULL, [FromUserCode] varchar(20) NOT NULL,
                [FromUserName] nvarchar(10) NOT NULL, [ToUserCode] varchar(20) NOT NULL, [ToUserName] nvarchar(10) NOT NULL, [Title] nvarchar(50) NOT NULL,
                [Body] nvarchar(1000) NOT NULL, [FromDateTime] datetime NOT NULL DEFAULT (getdate()), [IsRead] bit NOT NULL DEFAULT ((0)),
                [FromMachine] varchar(100) NULL, [EventClassify] int NULL DEFAULT ((0)))");
            // A body of more than 1,200 characters is stored cut to 1,000, the column's size. The
            // true flag gives the title 系统异常.
            Assert.True(ZrNotice.Helper.Add("ZR001ZR", true, "生成报告发生了异常:" + new string('x', 1200)));
            // With the flag false the title becomes 系统消息. With the three null arguments,
            // ToUserCode reads back as empty.
            Assert.True(ZrNotice.Helper.Add("ZR001ZR", false, "GC.Collect", null, null, null));

            DataTable dt = db.QueryTable("SELECT FC,ID,FromUserCode,FromUserName,ToUserCode,Title,Body,IsRead FROM T_SYS_Notice ORDER BY RowID");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("系统异常", dt.Rows[0]["Title"].ToString());
            Assert.Equal(1000, dt.Rows[0]["Body"].ToString().Length);
            Assert.Equal("系统消息", dt.Rows[1]["Title"].ToString());
            Assert.Equal("GC.Collect", dt.Rows[1]["Body"].ToString());
            Assert.Equal("ZR001ZR", dt.Rows[1]["FC"].ToString());
            Assert.Equal("admin", dt.Rows[1]["FromUserCode"].ToString());
            Assert.Equal("管理员", dt.Rows[1]["FromUserName"].ToString());
            Assert.Equal("", dt.Rows[1]["ToUserCode"].ToString());
            // ID is char(36), so Trim guards against padding. 36 is the length of a hyphenated
            // GUID string.
            Assert.Equal(36, dt.Rows[1]["ID"].ToString().Trim().Length);
            Assert.False(Convert.ToBoolean(dt.Rows[1]["IsRead"]));
        }
    }
}

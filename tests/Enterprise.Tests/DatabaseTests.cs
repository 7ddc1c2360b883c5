/*
 * Exercises the database helper that Runtime.Init picks from the fixture folder's settings. It
 * covers the connection, queries, binary columns, transactions, bit columns, catalog checks and
 * upgrade steps that can be repeated. The constructor asserts that the helper is a DBWebApi, so
 * every call below goes over HTTP to the fixture's server. All tests in the class share one
 * database, so each T_Test_ table is created by exactly one test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using BRARITOR;
using BRARITOR.DB;
using Xunit;
using ZrApplicationMap;

namespace Enterprise.Tests
{
    /// <summary>
    /// The program's own DBWebApi, chosen by the http address in Settings.ini, against the
    /// application server stand-in on a fresh database.
    /// </summary>
    public class DatabaseTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// Taken from Runtime.SQLObbeVik right after Init, once per test instance.
        /// </summary>
        private readonly AbstractDBHelper db;

        public DatabaseTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            db = Runtime.SQLObbeVik;
            Assert.IsType<DBWebApi>(db);
        }

        [Fact]
        public void ConnectsAndReadsTheServerTime()
        {
            // TestConnect returns null when the connection succeeds.
            Assert.Null(db.TestConnect());
            // The server time must be within five minutes of the local clock.
            Assert.True(Math.Abs((db.GetServerDateTime() - DateTime.Now).TotalMinutes) < 5);
        }

        [Fact]
        public void QueriesReadTheSignInRows()
        {
            DataTable users = db.QueryTable("SELECT TOP 1 UserCode, UserName FROM [dbo].[T_SYS_UserInfo] WHERE IsDel=0 AND ISNULL(UserCode,'')='admin'");
            Assert.Equal(1, users.Rows.Count);

            // Two statements in one batch give two tables in statement order. The second table's
            // first row is the admin user.
            DataSet both = db.Query("SELECT FC FROM T_SYS_Filiale; SELECT UserCode FROM T_SYS_UserInfo");
            Assert.Equal(2, both.Tables.Count);
            Assert.Equal("admin", both.Tables[1].Rows[0]["UserCode"].ToString());

            Assert.Equal("DataBase-Version", db.GetSingle("SELECT ConfigKey FROM T_SYS_SystemConfig WHERE ConfigKey='DataBase-Version'").ToString());
            // A query that finds no row returns null, not DBNull.
            Assert.Null(db.GetSingle("SELECT UserName FROM T_SYS_UserInfo WHERE UserCode='nobody'"));
        }

        [Fact]
        public void ImageColumnsRoundTrip()
        {
            db.ExecuteSql("CREATE TABLE T_Test_Image (RowID int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(50), Pic image)");
            // The bytes include zero and high values, so a lossless round trip over the web call
            // is meaningful.
            byte[] pic = { 0x89, 0x50, 0x4E, 0x47, 0, 1, 2, 255 };
            Assert.Equal(1, db.ExecuteSql("INSERT INTO T_Test_Image (Name, Pic) VALUES (@Name, @Pic)",
                new[] { new SqlParameter("@Name", "签名"), new SqlParameter("@Pic", pic) }));

            // Three read paths must return identical bytes: a table with byte arrays, a single
            // byte-array value, and a table read as a stream.
            DataTable withBytes = db.QueryTableWithArrayByte("SELECT Name, Pic FROM T_Test_Image");
            Assert.Equal(pic, (byte[])withBytes.Rows[0]["Pic"]);
            Assert.Equal(pic, (byte[])db.GetSingleWithArrayByte("SELECT Pic FROM T_Test_Image WHERE Name='签名'"));
            DataTable streamed = db.QueryTableAsStream("SELECT Pic FROM T_Test_Image");
            Assert.Equal(pic, (byte[])streamed.Rows[0]["Pic"]);
        }

        [Fact]
        public void AStreamedTableLeavesNoTempFile()
        {
            string temp = System.IO.Path.Combine(ApplicationData.StartupPath, "Temp");
            // Counts the .bin files in Temp before the streamed query, so the count afterwards
            // shows whether any file was left behind.
            int before = System.IO.Directory.GetFiles(temp, "*.bin").Length;
            Assert.Equal("admin", db.QueryTableAsStream("SELECT UserCode FROM T_SYS_UserInfo WHERE UserCode='admin'").Rows[0][0].ToString());
            Assert.Equal(before, System.IO.Directory.GetFiles(temp, "*.bin").Length);
        }

        [Fact]
        public void TransactionsAreAllOrNothing()
        {
            db.ExecuteSql("CREATE TABLE T_Test_Tran (RowID int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(50))");
            // Two single-row inserts that both succeed return 1 + 1 = 2.
            Assert.Equal(2, db.ExecuteSqlTran(new List<string>
            {
                "INSERT INTO T_Test_Tran (Name) VALUES ('a')",
                "INSERT INTO T_Test_Tran (Name) VALUES ('b')",
            }));

            // A failed transaction comes back as 0 rows, and none of its statements stay.
            Assert.Equal(0, db.ExecuteSqlTran(new List<string>
            {
                "INSERT INTO T_Test_Tran (Name) VALUES ('c')",
                "INSERT INTO T_Missing (Name) VALUES ('d')",
            }));
            // Still 2 rows: the 'c' insert was undone together with the failing statement.
            Assert.Equal("2", db.GetSingle("SELECT COUNT(*) FROM T_Test_Tran").ToString());

            // The list form runs statement by statement and returns the error message.
            Tuple<int, string> result = db.ExecuteSql(new List<string> { "UPDATE T_Test_Tran SET Name='x' WHERE Name='a'", "DELETE FROM T_Missing" });
            // Item2 carries the server's error text, which names the missing table.
            Assert.Contains("T_Missing", result.Item2);

            // The parameterised update matches only the 'b' row, so it reports 1.
            Assert.Equal(1, db.ExecuteSqlTran("UPDATE T_Test_Tran SET Name=@Name WHERE Name=@Old",
                new List<SqlParameter> { new SqlParameter("@Name", "y"), new SqlParameter("@Old", "b") }));
        }

        [Fact]
        public void BitColumnsStoreBoolTextAsOneAndZero()
        {
            // The program writes bit columns with string.Format of a bool ('True'/'False').
            db.ExecuteSql("CREATE TABLE T_Test_Bit (RowID int IDENTITY(1,1) PRIMARY KEY, Status bit)");
            db.ExecuteSql("ALTER TABLE T_Test_Bit ADD IsDel bit");
            // SQL Server converts the strings 'True' and 'False' to bit regardless of case, which
            // the mixed-case values here rely on.
            db.ExecuteSql("INSERT INTO T_Test_Bit (Status, IsDel) VALUES ('True', 'false')");
            db.ExecuteSql("INSERT INTO T_Test_Bit (Status, IsDel) VALUES ('True', 'False')");
            db.ExecuteSql("UPDATE T_Test_Bit SET Status='False', IsDel='TRUE' WHERE RowID=2");
            // Row 1 keeps Status 1 and IsDel 0, while the update turns row 2 into Status 0 and
            // IsDel 1, so each count is 1.
            Assert.Equal("1", db.GetSingle("SELECT COUNT(*) FROM T_Test_Bit WHERE Status=1 AND IsDel=0").ToString());
            Assert.Equal("1", db.GetSingle("SELECT COUNT(*) FROM T_Test_Bit WHERE Status=0 AND IsDel=1").ToString());
        }

        [Fact]
        public void CatalogChecks()
        {
            Assert.True(db.TableExists("T_SYS_UserInfo"));
            Assert.False(db.TableExists("T_Missing"));
            Assert.True(db.ColumnExists("T_SYS_UserInfo", "UserCode"));
            Assert.False(db.ColumnExists("T_SYS_UserInfo", "Missing"));
            // IsTableHasField is checked on the same pairs as ColumnExists, so the two must agree.
            Assert.True(db.IsTableHasField("T_SYS_UserInfo", "UserCode"));
            Assert.False(db.IsTableHasField("T_SYS_UserInfo", "Missing"));
            Assert.True(db.DataExists("T_SYS_UserInfo", "UserCode='admin'", "IsDel=0"));
            Assert.False(db.DataExists("T_SYS_UserInfo", "UserCode='nobody'"));

            db.ExecuteSql("CREATE TABLE T_Test_Max (RowID int)");
            // On an empty table GetMaxID gives 1; after 41 is inserted it gives 42, the highest
            // value plus one.
            Assert.Equal(1, db.GetMaxID("RowID", "T_Test_Max"));
            db.ExecuteSql("INSERT INTO T_Test_Max (RowID) VALUES (41)");
            Assert.Equal(42, db.GetMaxID("RowID", "T_Test_Max"));
        }

        [Fact]
        public void UpgradeStepRunsTwice()
        {
            // The T-SQL of 060_TalriDex's steps: create the table when missing, add a column
            // when missing (UpBase.getSql_AddColumn), and V20180330's cursor that adds FC to
            // every user table without one.
            var step = new List<string>
            {
                @"IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = object_id(N'[dbo].[T_Test_Step]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)
                  CREATE TABLE [dbo].[T_Test_Step](
                      [RowID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
                      [IsDel] [bit] NOT NULL DEFAULT ((0)),
                      [CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),
                      [Name] [nvarchar](50) NULL)",
                "IF(object_id('T_Test_Step','U') IS NOT NULL) IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_Test_Step') AND name='Remark') ALTER TABLE T_Test_Step ADD Remark nvarchar(200)   DEFAULT (('')) ;",
                @"DECLARE @tableName VARCHAR(50)
                    DECLARE cur_test CURSOR FOR
                    SELECT name FROM sys.objects WHERE type='u' ORDER BY name
                    OPEN cur_test
                    FETCH NEXT FROM cur_test INTO @tableName
                    WHILE  @@FETCH_STATUS =0
                    BEGIN
                        IF NOT EXISTS (SELECT * FROM syscolumns WHERE name='FC' AND id=object_id(@tableName))
                        BEGIN
                            EXEC('ALTER TABLE '+@tableName+' ADD FC varchar(100)')
                        END
                        FETCH NEXT FROM cur_test INTO @tableName
                    END
                    CLOSE cur_test
                    DEALLOCATE cur_test",
            };
            // Running the same list twice returns 0 both times. Every step first checks whether
            // its table or column exists, so the second run changes nothing and raises no error.
            Assert.Equal(0, db.ExecuteSqlTran_DbUpdate(step));
            Assert.Equal(0, db.ExecuteSqlTran_DbUpdate(step));
            Assert.True(db.ColumnExists("T_Test_Step", "Remark"));
            // FC was added to the table made by the first step, because the cursor walks every
            // user table.
            Assert.True(db.ColumnExists("T_Test_Step", "FC"));
            // A step that fails is reported, not thrown.
            Assert.Equal(-999, db.ExecuteSqlTran_DbUpdate(new List<string> { "ALTER TABLE T_Missing ADD X int" }));
        }
    }
}

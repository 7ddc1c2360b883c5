// Stand-in for the application's web service: the SQLite database behind it, with views that
// answer SQL Server's catalog queries (sysobjects, syscolumns, sys.columns, sys.objects ...).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace ZrWebApiServer
{
    /// <summary>
    /// Owns the SQLite connection; runs each piece of work in its own transaction, one at a time.
    /// </summary>
    public class SqlEngine : IDisposable
    {
        private readonly SqliteConnection conn;
        private readonly object gate = new object();

        private const string userObjects =
            "SELECT rowid AS id, name COLLATE NOCASE AS name, type, sql FROM sqlite_master " +
            "WHERE type IN ('table','view') AND name NOT LIKE 'sqlite!_%' ESCAPE '!' AND substr(name, 1, 2) <> '__' " +
            "AND name NOT IN ('sysobjects','syscolumns','syscomments','sysindexes','systypes') AND name NOT LIKE 'sys.%' AND name NOT LIKE 'INFORMATION!_SCHEMA.%' ESCAPE '!'";

        /// <summary>
        /// These views give less than SQL Server's catalog. Every table and view has the same fixed
        /// crdate, and modify_date always equals it. Precision and scale in sys.columns are always
        /// 0, where SQL Server gives them per type (10 for int). sysindexes and sys.indexes list
        /// only indexes made by CREATE INDEX, all nonclustered with is_primary_key 0, and SQL
        /// Server also lists primary keys and each table's heap or clustered index. sys.schemas
        /// holds only dbo. CHARACTER_MAXIMUM_LENGTH of nvarchar(max) comes out as 0 (-1 divided by
        /// 2 truncates), where SQL Server gives -1.
        /// </summary>
        private static readonly string[][] catalogViews =
        {
            new[] { "__userobjects", userObjects },
            new[] { "sysobjects",
                "SELECT id, name, (CASE type WHEN 'table' THEN 'U' ELSE 'V' END) COLLATE NOCASE AS xtype, (CASE type WHEN 'table' THEN 'U' ELSE 'V' END) COLLATE NOCASE AS type, " +
                "0 AS uid, 0 AS parent_obj, 0 AS status, 0 AS category, '2000-01-01 00:00:00.000' AS crdate, '2000-01-01 00:00:00.000' AS refdate FROM \"__userobjects\" " +
                "UNION ALL SELECT 1000000 + rowid, name, type COLLATE NOCASE, type COLLATE NOCASE, 0, 0, 0, 0, created, created FROM \"__objects\"" },
            new[] { "syscolumns",
                "SELECT o.id AS id, p.name COLLATE NOCASE AS name, p.cid + 1 AS colid, p.cid + 1 AS colorder, __xtype(p.type) AS xtype, " +
                "__xtype(p.type) AS xusertype, __collength(p.type) AS length, CASE WHEN p.\"notnull\" THEN 0 ELSE 1 END AS isnullable, " +
                "__basetype(p.type) AS typename, p.dflt_value AS cdefault FROM \"__userobjects\" o JOIN pragma_table_info(o.name) p" },
            // The type names of syscolumns.xtype/xusertype (the ids __xtype gives).
            new[] { "systypes",
                "SELECT column1 COLLATE NOCASE AS name, column2 AS xtype, column2 AS xusertype FROM (VALUES ('image', 34), ('text', 35), ('uniqueidentifier', 36), ('date', 40), ('time', 41), ('datetime2', 42), ('tinyint', 48), ('smallint', 52), ('int', 56), ('smalldatetime', 58), ('real', 59), ('money', 60), ('datetime', 61), ('float', 62), ('ntext', 99), ('bit', 104), ('decimal', 106), ('numeric', 108), ('smallmoney', 122), ('bigint', 127), ('varbinary', 165), ('varchar', 167), ('binary', 173), ('char', 175), ('timestamp', 189), ('nvarchar', 231), ('nchar', 239), ('xml', 241))" },
            new[] { "sysindexes",
                "SELECT t.rowid AS id, substr(i.name, length(i.tbl_name) + 2) COLLATE NOCASE AS name, i.rowid AS indid, 0 AS status " +
                "FROM sqlite_master i JOIN sqlite_master t ON t.type = 'table' AND t.name = i.tbl_name WHERE i.type = 'index' AND i.sql IS NOT NULL" },
            new[] { "syscomments",
                "SELECT id, sql AS text FROM \"__userobjects\" WHERE type = 'view' UNION ALL SELECT 1000000 + rowid, definition FROM \"__objects\"" },
            new[] { "sys.columns",
                "SELECT o.id AS object_id, p.name COLLATE NOCASE AS name, p.cid + 1 AS column_id, __xtype(p.type) AS system_type_id, " +
                "__xtype(p.type) AS user_type_id, __collength(p.type) AS max_length, 0 AS precision, 0 AS scale, " +
                "CASE WHEN p.\"notnull\" THEN 0 ELSE 1 END AS is_nullable, " +
                "(SELECT count(*) FROM sqlite_master t WHERE t.type = 'trigger' AND t.tbl_name = o.name AND t.name = o.name || '__identity_' || p.name) AS is_identity, " +
                "0 AS is_computed, CASE WHEN p.dflt_value IS NULL THEN 0 ELSE o.id * 10000 + p.cid + 1 END AS default_object_id, NULL AS collation_name FROM \"__userobjects\" o JOIN pragma_table_info(o.name) p" },
            new[] { "sys.objects",
                "SELECT id AS object_id, name, NULL AS principal_id, 1 AS schema_id, 0 AS parent_object_id, xtype AS type, " +
                "(CASE xtype WHEN 'U' THEN 'USER_TABLE' WHEN 'V' THEN 'VIEW' WHEN 'P' THEN 'SQL_STORED_PROCEDURE' WHEN 'FN' THEN 'SQL_SCALAR_FUNCTION' " +
                "WHEN 'TR' THEN 'SQL_TRIGGER' ELSE xtype END) COLLATE NOCASE AS type_desc, crdate AS create_date, crdate AS modify_date, 0 AS is_ms_shipped FROM sysobjects" },
            new[] { "sys.tables", "SELECT object_id, name, principal_id, schema_id, parent_object_id, type, type_desc, create_date, modify_date, is_ms_shipped FROM \"sys.objects\" WHERE type = 'U'" },
            new[] { "sys.views", "SELECT object_id, name, principal_id, schema_id, parent_object_id, type, type_desc, create_date, modify_date, is_ms_shipped FROM \"sys.objects\" WHERE type = 'V'" },
            new[] { "sys.procedures", "SELECT object_id, name, principal_id, schema_id, parent_object_id, type, type_desc, create_date, modify_date, is_ms_shipped FROM \"sys.objects\" WHERE type = 'P'" },
            new[] { "sys.schemas", "SELECT 1 AS schema_id, 'dbo' AS name, 1 AS principal_id" },
            new[] { "sys.indexes",
                "SELECT t.rowid AS object_id, substr(i.name, length(i.tbl_name) + 2) COLLATE NOCASE AS name, i.rowid AS index_id, 2 AS type, " +
                "'NONCLUSTERED' AS type_desc, CASE WHEN i.sql LIKE 'CREATE UNIQUE%' THEN 1 ELSE 0 END AS is_unique, 0 AS is_primary_key " +
                "FROM sqlite_master i JOIN sqlite_master t ON t.type = 'table' AND t.name = i.tbl_name WHERE i.type = 'index' AND i.sql IS NOT NULL" },
            new[] { "sys.default_constraints",
                "SELECT o.id * 10000 + p.cid + 1 AS object_id, __dfname(o.sql, o.name, p.name) COLLATE NOCASE AS name, o.id AS parent_object_id, p.cid + 1 AS parent_column_id, " +
                "'(' || p.dflt_value || ')' AS definition, 'D' AS type FROM \"__userobjects\" o JOIN pragma_table_info(o.name) p WHERE o.type = 'table' AND p.dflt_value IS NOT NULL" },
            new[] { "sys.extended_properties",
                "SELECT 1 AS class, (SELECT o.id FROM \"__userobjects\" o WHERE o.name = e.level1name) AS major_id, " +
                "CASE WHEN e.level2name IS NULL THEN 0 ELSE (SELECT p.cid + 1 FROM \"__userobjects\" o JOIN pragma_table_info(o.name) p " +
                "WHERE o.name = e.level1name AND p.name = e.level2name COLLATE NOCASE) END AS minor_id, e.name AS name, e.value AS value FROM \"__extprops\" e" },
            new[] { "INFORMATION_SCHEMA.TABLES",
                "SELECT 'ObbeVik' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, CASE type WHEN 'table' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE FROM \"__userobjects\"" },
            new[] { "INFORMATION_SCHEMA.COLUMNS",
                "SELECT 'ObbeVik' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, o.name AS TABLE_NAME, p.name COLLATE NOCASE AS COLUMN_NAME, " +
                "p.cid + 1 AS ORDINAL_POSITION, p.dflt_value AS COLUMN_DEFAULT, CASE WHEN p.\"notnull\" THEN 'NO' ELSE 'YES' END AS IS_NULLABLE, " +
                "__basetype(p.type) AS DATA_TYPE, CASE WHEN __xtype(p.type) IN (167, 175, 35) THEN __collength(p.type) " +
                "WHEN __xtype(p.type) IN (231, 239, 99) THEN __collength(p.type) / 2 ELSE NULL END AS CHARACTER_MAXIMUM_LENGTH " +
                "FROM \"__userobjects\" o JOIN pragma_table_info(o.name) p" }
        };

        static SqlEngine()
        {
            SqlFunctions.Register();
        }

        public SqlEngine(string dbPath)
        {
            var dir = Path.GetDirectoryName(Path.GetFullPath(dbPath));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            conn = new SqliteConnection("Data Source=" + dbPath + ";Version=3;Pooling=False;");
            conn.Open();
            using (var cmd = conn.CreateCommand())
            {
                var sb = new StringBuilder();
                // created is declared DATETIME so that sysobjects.crdate reads back as a date.
                sb.Append("CREATE TABLE IF NOT EXISTS \"__objects\" (name TEXT COLLATE NOCASE PRIMARY KEY, type TEXT, definition TEXT, created DATETIME DEFAULT (getdate()));");
                sb.Append("CREATE TABLE IF NOT EXISTS \"__extprops\" (name TEXT COLLATE NOCASE, value, level0type TEXT, level0name TEXT, level1type TEXT, level1name TEXT COLLATE NOCASE, level2type TEXT, level2name TEXT COLLATE NOCASE);");
                foreach (var v in catalogViews.Reverse()) sb.Append("DROP VIEW IF EXISTS " + Tok.QuoteName(v[0]) + ";");
                foreach (var v in catalogViews) sb.Append("CREATE VIEW " + Tok.QuoteName(v[0]) + " AS " + v[1] + ";");
                cmd.CommandText = sb.ToString();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs the work in one transaction: committed when it ends normally, rolled back when it throws.
        /// </summary>
        public T Run<T>(Func<SqlSession, T> work)
        {
            // Work runs one piece at a time under this lock, whereas SQL Server serves its
            // sessions side by side.
            lock (gate)
            {
                // The whole piece of work shares one transaction, so a failing statement also
                // rolls back every statement before it. SQL Server, outside an explicit
                // transaction, commits each statement on its own.
                var tx = conn.BeginTransaction();
                try
                {
                    var r = work(new SqlSession(conn, tx));
                    tx.Commit();
                    return r;
                }
                catch
                {
                    try
                    {
                        tx.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                    throw;
                }
                finally
                {
                    SqlFunctions.PendingError = null;
                    tx.Dispose();
                    dropTempTables();
                }
            }
        }

        /// <summary>
        /// #temp tables last for one request, as they last for one connection in SQL Server.
        /// </summary>
        private void dropTempTables()
        {
            try
            {
                var names = new List<string>();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "SELECT name FROM sqlite_temp_master WHERE type = 'table'";
                    using (var r = cmd.ExecuteReader())
                        while (r.Read()) names.Add(r.GetString(0));
                }
                foreach (var n in names)
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "DROP TABLE temp." + Tok.QuoteName(n);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Dropping temp tables: " + e.Message);
            }
        }

        /// <summary>
        /// Runs the *.sql files of a folder in name order (each split at GO lines).
        /// </summary>
        public void LoadSchema(string folder)
        {
            foreach (var file in Directory.GetFiles(folder, "*.sql").OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal))
            {
                string text = File.ReadAllText(file, Encoding.UTF8);
                Run(s =>
                {
                    s.Execute(text);
                    return 0;
                });
                Console.WriteLine("Schema loaded: " + Path.GetFileName(file));
            }
        }

        public void Dispose()
        {
            conn.Dispose();
        }
    }
}

// Stand-in for the application's web service: SQL Server's CREATE/ALTER/DROP, EXEC and the
// system procedures the program uses, carried out on SQLite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ZrWebApiServer
{
    public partial class SqlSession
    {
        /// <summary>
        /// Carries out SQL Server's CREATE, ALTER, DROP and EXEC on SQLite. T-SQL column and
        /// constraint text is parsed into ColumnDef and rendered again in SQLite's dialect, and
        /// triggers are added for identity, bit and date columns. Any table change that SQLite's
        /// own ALTER TABLE cannot make goes through rebuild. That method recreates the table from
        /// its stored CREATE text and copies the rows by rowid. Procedures, functions and triggers
        /// are only stored as text in __objects, and EXEC of a procedure or of dynamic SQL runs the
        /// text through nested in a fresh variable scope. Unlike SQL Server, this stub never
        /// enforces foreign keys, and it accepts several statements without doing anything.
        /// </summary>
        private static readonly HashSet<string> charTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "char", "varchar", "nchar", "nvarchar", "text", "ntext", "sysname", "uniqueidentifier", "xml"
        };

        private static readonly HashSet<string> columnConstraintWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "CONSTRAINT", "NOT", "NULL", "PRIMARY", "UNIQUE", "CHECK", "REFERENCES", "IDENTITY", "COLLATE",
            "ROWGUIDCOL", "FOREIGN", "DEFAULT", "SPARSE", "FILESTREAM", "PERSISTED", "WITH", "ON", "MASKED"
        };

        #region column definitions

        /// <summary>
        /// A column definition read from T-SQL (or from the stand-in's own CREATE TABLE text).
        /// </summary>
        private class ColumnDef
        {
            public string Name;
            public string Type;
            public bool NotNull;
            public bool Identity;
            public string DefaultName;
            public List<Node> Default;
            public List<string> Others = new List<string>();
            public List<Node> Computed;

            public string BaseType
            {
                get
                {
                    if (Type == null) return "";
                    int p = Type.IndexOf('(');
                    return (p < 0 ? Type : Type.Substring(0, p)).Trim();
                }
            }

            /// <summary>
            /// The definition in SQLite's dialect; identity columns stay nullable so that the
            /// trigger can fill them.
            /// </summary>
            public string Render()
            {
                var parts = new List<string> { Tok.QuoteName(Name) };
                if (Computed != null)
                {
                    parts.Add("AS (" + TSqlRewriter.RewriteText(Computed) + ")");
                    return string.Join(" ", parts);
                }
                if (!string.IsNullOrEmpty(Type)) parts.Add(Type);
                // Every character column gets NOCASE, and any COLLATE clause in the T-SQL is
                // skipped by parseColumn. SQL Server instead uses the collation the column
                // declares, so a column declared with a case-sensitive collation still compares
                // 'A' and 'a' as equal here.
                if (charTypes.Contains(BaseType)) parts.Add("COLLATE NOCASE");
                if (NotNull && !Identity) parts.Add("NOT NULL");
                if (Default != null)
                {
                    if (DefaultName != null) parts.Add("CONSTRAINT " + Tok.QuoteName(DefaultName));
                    parts.Add("DEFAULT (" + TSqlRewriter.RewriteText(Default) + ")");
                }
                parts.AddRange(Others);
                return string.Join(" ", parts);
            }

            /// <summary>
            /// True when the default calls a function (SQLite's ADD COLUMN takes constants only).
            /// </summary>
            public bool DefaultIsCall
            {
                get { return Default != null && hasCall(Default); }
            }

            private static bool hasCall(List<Node> nodes)
            {
                for (int i = 0; i < nodes.Count; i++)
                {
                    if (nodes[i].IsGroup)
                    {
                        if (i > 0 && nodes[i - 1].IsKind(TokKind.Word)) return true;
                        if (hasCall(nodes[i].Items)) return true;
                    }
                    else if (nodes[i].Is("CURRENT_TIMESTAMP")) return true;
                }
                return false;
            }
        }

        private static string typeText(List<Node> nodes)
        {
            var sb = new System.Text.StringBuilder();
            foreach (var n in nodes)
            {
                if (n.IsGroup)
                {
                    var args = TSql.SplitCommas(n.Items).Select(p => TSql.Render(p)).ToList();
                    if (args.Count == 1 && args[0].Equals("max", StringComparison.OrdinalIgnoreCase)) continue;
                    sb.Append("(" + string.Join(",", args) + ")");
                }
                else
                {
                    if (sb.Length > 0) sb.Append(' ');
                    sb.Append(n.Tok.Text.ToLowerInvariant());
                }
            }
            return sb.ToString();
        }

        private static ColumnDef parseColumn(List<Node> item)
        {
            var c = new ColumnDef { Name = item[0].Name };
            if (c.Name == null) throw new SqlStandInException("Incorrect syntax near '" + TSql.Render(item) + "'.");
            int i = 1;
            if (i < item.Count && item[i].Is("AS"))
            {
                c.Computed = item.Skip(i + 1).TakeWhile(n => !n.Is("PERSISTED")).ToList();
                return c;
            }
            var type = new List<Node>();
            while (i < item.Count && !(item[i].Tok != null && item[i].Tok.Kind == TokKind.Word && columnConstraintWords.Contains(item[i].Tok.Text)))
            {
                if (item[i].Tok != null && item[i].Tok.Kind == TokKind.Dot) type.Clear();
                else type.Add(item[i]);
                i++;
            }
            c.Type = typeText(type);
            string pendingName = null;
            while (i < item.Count)
            {
                var n = item[i];
                if (n.Is("CONSTRAINT"))
                {
                    pendingName = item[i + 1].Name;
                    i += 2;
                    continue;
                }
                if (n.Is("IDENTITY"))
                {
                    c.Identity = true;
                    i++;
                    // The seed and increment of IDENTITY(seed, increment) are skipped, and the
                    // values follow SQLite's rowid. In SQL Server, IDENTITY(100,10) gives 100,
                    // 110, 120; here the same column is filled from the rowid, as identityTrigger
                    // shows.
                    if (i < item.Count && item[i].IsGroup) i++;
                    continue;
                }
                if (n.Is("NOT") && i + 1 < item.Count && item[i + 1].Is("NULL"))
                {
                    c.NotNull = true;
                    i += 2;
                    continue;
                }
                if (n.Is("NOT") && i + 1 < item.Count && item[i + 1].Is("FOR"))
                {
                    i += 3; // NOT FOR REPLICATION
                    continue;
                }
                if (n.Is("NULL"))
                {
                    c.NotNull = false;
                    i++;
                    continue;
                }
                if (n.Is("DEFAULT"))
                {
                    i++;
                    var d = new List<Node>();
                    // NULL after the default's value is the column's nullability (DEFAULT ((0)) NULL).
                    while (i < item.Count && !(item[i].Tok != null && item[i].Tok.Kind == TokKind.Word && columnConstraintWords.Contains(item[i].Tok.Text) && (!item[i].Is("NULL") || d.Count > 0)))
                        d.Add(item[i++]);
                    c.Default = d;
                    c.DefaultName = pendingName;
                    pendingName = null;
                    continue;
                }
                if (n.Is("PRIMARY"))
                {
                    i += 2;
                    while (i < item.Count && item[i].Is("CLUSTERED", "NONCLUSTERED", "ASC", "DESC")) i++;
                    c.Others.Add((pendingName != null ? "CONSTRAINT " + Tok.QuoteName(pendingName) + " " : "") + "PRIMARY KEY");
                    pendingName = null;
                    continue;
                }
                if (n.Is("UNIQUE"))
                {
                    i++;
                    while (i < item.Count && item[i].Is("CLUSTERED", "NONCLUSTERED")) i++;
                    c.Others.Add((pendingName != null ? "CONSTRAINT " + Tok.QuoteName(pendingName) + " " : "") + "UNIQUE");
                    pendingName = null;
                    continue;
                }
                if (n.Is("CHECK") && i + 1 < item.Count && item[i + 1].IsGroup)
                {
                    c.Others.Add((pendingName != null ? "CONSTRAINT " + Tok.QuoteName(pendingName) + " " : "") + "CHECK (" + TSqlRewriter.RewriteText(item[i + 1].Items) + ")");
                    pendingName = null;
                    i += 2;
                    continue;
                }
                if (n.Is("FOREIGN") || n.Is("REFERENCES"))
                {
                    // Foreign keys are not enforced by the stand-in.
                    i++;
                    while (i < item.Count && !(item[i].Tok != null && item[i].Tok.Kind == TokKind.Word && columnConstraintWords.Contains(item[i].Tok.Text) && !item[i].Is("ON"))) i++;
                    continue;
                }
                if (n.Is("COLLATE"))
                {
                    i += 2;
                    continue;
                }
                if (n.Is("WITH") || n.Is("ON"))
                {
                    i++;
                    if (i < item.Count) i++;
                    continue;
                }
                i++;
            }
            return c;
        }

        /// <summary>
        /// A table constraint in SQLite's dialect, or null when the stand-in keeps none for it.
        /// </summary>
        private string parseTableConstraint(List<Node> item, string table, List<string> indexes)
        {
            string name = null;
            int i = 0;
            if (item[0].Is("CONSTRAINT"))
            {
                name = item[1].Name;
                i = 2;
            }
            string prefix = name != null ? "CONSTRAINT " + Tok.QuoteName(name) + " " : "";
            if (item[i].Is("PRIMARY") || item[i].Is("UNIQUE"))
            {
                bool pk = item[i].Is("PRIMARY");
                var cols = item.Skip(i).FirstOrDefault(n => n.IsGroup);
                if (cols == null) throw new SqlStandInException("Incorrect syntax near '" + TSql.Render(item) + "'.");
                return prefix + (pk ? "PRIMARY KEY" : "UNIQUE") + " (" + columnList(cols.Items) + ")";
            }
            if (item[i].Is("CHECK"))
                return prefix + "CHECK (" + TSqlRewriter.RewriteText(item[i + 1].Items) + ")";
            if (item[i].Is("INDEX"))
            {
                string ix = item[i + 1].Name;
                bool unique = item.Skip(i).Any(n => n.Is("UNIQUE"));
                var cols = item.Skip(i).FirstOrDefault(n => n.IsGroup);
                indexes.Add("CREATE " + (unique ? "UNIQUE " : "") + "INDEX " + Tok.QuoteName(table + "." + ix) + " ON " + Tok.QuoteName(table) + " (" + columnList(cols.Items) + ")");
                return null;
            }
            // FOREIGN KEY: not enforced by the stand-in.
            return null;
        }

        private static string columnList(List<Node> items)
        {
            return string.Join(", ", TSql.SplitCommas(items).Select(p =>
            {
                var name = p.First(n => n.Name != null).Name;
                var dir = p.Any(n => n.Is("DESC")) ? " DESC" : "";
                return Tok.QuoteName(name) + dir;
            }));
        }

        private static bool isTableConstraint(List<Node> item)
        {
            return item.Count > 0 && item[0].Is("CONSTRAINT", "PRIMARY", "UNIQUE", "CHECK", "FOREIGN", "INDEX");
        }

        private string identityTrigger(string table, string column)
        {
            return "CREATE TRIGGER " + Tok.QuoteName(table + "__identity_" + column) + " AFTER INSERT ON " + Tok.QuoteName(table) +
                   " FOR EACH ROW WHEN NEW." + Tok.QuoteName(column) + " IS NULL BEGIN UPDATE " + Tok.QuoteName(table) + " SET " +
                   Tok.QuoteName(column) + " = NEW._rowid_ WHERE _rowid_ = NEW._rowid_; END";
        }

        /// <summary>
        /// SQL Server stores the text 'True'/'False' given to a bit column as 1/0: these triggers do
        /// the same after each INSERT and each UPDATE of the column.
        /// </summary>
        private void bitTriggers(string table, string column)
        {
            string c = "NEW." + Tok.QuoteName(column);
            foreach (var on in new[] { "INSERT", "UPDATE OF " + Tok.QuoteName(column) })
            {
                string name = Tok.QuoteName(table + "__bit_" + on.Substring(0, 3).ToLowerInvariant() + "_" + column);
                run("DROP TRIGGER IF EXISTS " + name);
                run("CREATE TRIGGER " + name + " AFTER " + on + " ON " + Tok.QuoteName(table) + " FOR EACH ROW WHEN lower(" + c + ") IN ('true', 'false') BEGIN UPDATE " +
                    Tok.QuoteName(table) + " SET " + Tok.QuoteName(column) + " = (lower(" + c + ") = 'true') WHERE _rowid_ = NEW._rowid_; END");
            }
        }

        private static readonly HashSet<string> dateTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "datetime", "datetime2", "smalldatetime", "date"
        };

        /// <summary>
        /// SQL Server holds a date in a date column whatever text was written to it ('2026-12-14
        /// 00:00:00'): these triggers store such text in the stand-in's one date form
        /// (SqlValues.DateFormat) after each INSERT and each UPDATE of the column, so that MAX(),
        /// CASE ... over the column read back as dates and compare and sort as dates.
        /// </summary>
        private void dateTriggers(string table, string column)
        {
            string c = "NEW." + Tok.QuoteName(column);
            foreach (var on in new[] { "INSERT", "UPDATE OF " + Tok.QuoteName(column) })
            {
                string name = Tok.QuoteName(table + "__date_" + on.Substring(0, 3).ToLowerInvariant() + "_" + column);
                run("DROP TRIGGER IF EXISTS " + name);
                run("CREATE TRIGGER " + name + " AFTER " + on + " ON " + Tok.QuoteName(table) + " FOR EACH ROW WHEN typeof(" + c + ") = 'text' AND " + c +
                    " NOT GLOB '[0-9][0-9][0-9][0-9]-[0-9][0-9]-[0-9][0-9] [0-9][0-9]:[0-9][0-9]:[0-9][0-9].[0-9][0-9][0-9]' BEGIN UPDATE " +
                    Tok.QuoteName(table) + " SET " + Tok.QuoteName(column) + " = __convert('datetime', " + c + ") WHERE _rowid_ = NEW._rowid_; END");
            }
        }

        /// <summary>
        /// Reads the object name that follows position i (dbo. and brackets dropped).
        /// </summary>
        private static string objectName(List<Node> nodes, ref int i)
        {
            string name = null;
            while (i < nodes.Count)
            {
                var n = nodes[i];
                if (n.IsKind(TokKind.Word) || n.IsKind(TokKind.Quoted))
                {
                    name = n.Tok.Text;
                    i++;
                    if (i < nodes.Count && nodes[i].IsKind(TokKind.Dot))
                    {
                        i++;
                        continue;
                    }
                    break;
                }
                if (n.IsKind(TokKind.Dot))
                {
                    i++;
                    continue;
                }
                break;
            }
            if (name == null) throw new SqlStandInException("Incorrect syntax: an object name was expected.");
            return name;
        }

        /// <summary>
        /// The name SQLite keeps for a table (found ignoring case), or null.
        /// </summary>
        private string realTable(string name)
        {
            var t = queryArgs("SELECT name FROM sqlite_master WHERE type = 'table' AND name = @p0 COLLATE NOCASE", name);
            if (t.Rows.Count == 0)
                t = queryArgs("SELECT name FROM sqlite_temp_master WHERE type = 'table' AND name = @p0 COLLATE NOCASE", name);
            return t.Rows.Count == 0 ? null : t.Rows[0][0].ToString();
        }

        #endregion

        #region CREATE

        private void create(List<Node> nodes)
        {
            int i = 1;
            if (nodes.Count > 2 && nodes[1].Is("OR") && nodes[2].Is("ALTER")) i = 3;
            bool unique = false;
            while (i < nodes.Count && nodes[i].Is("UNIQUE", "CLUSTERED", "NONCLUSTERED"))
            {
                if (nodes[i].Is("UNIQUE")) unique = true;
                i++;
            }
            var what = nodes[i];
            if (what.Is("TABLE")) createTable(nodes, i + 1);
            else if (what.Is("INDEX")) createIndex(nodes, i + 1, unique);
            else if (what.Is("VIEW")) createView(nodes, i + 1, i == 3);
            else if (what.Is("PROC", "PROCEDURE")) storeRoutine(nodes, i + 1, "P", i == 3);
            else if (what.Is("FUNCTION")) storeRoutine(nodes, i + 1, "FN", i == 3);
            else if (what.Is("TRIGGER")) storeRoutine(nodes, i + 1, "TR", i == 3);
            else if (what.Is("STATISTICS")) return;
            else throw new SqlStandInException("CREATE " + what.Tok + " is not supported by the stand-in.");
        }

        private void createTable(List<Node> nodes, int i)
        {
            string table = objectName(nodes, ref i);
            if (i >= nodes.Count || !nodes[i].IsGroup) throw new SqlStandInException("Incorrect syntax near '" + table + "'.");
            bool temp = table.StartsWith("#");
            var defs = new List<string>();
            var identity = new List<string>();
            var bits = new List<string>();
            var dates = new List<string>();
            var indexes = new List<string>();
            foreach (var item in TSql.SplitCommas(nodes[i].Items))
            {
                if (item.Count == 0) continue;
                if (isTableConstraint(item))
                {
                    var c = parseTableConstraint(item, table, indexes);
                    if (c != null) defs.Add(c);
                    continue;
                }
                var col = parseColumn(item);
                if (col.Identity) identity.Add(col.Name);
                if (col.BaseType == "bit") bits.Add(col.Name);
                if (dateTypes.Contains(col.BaseType)) dates.Add(col.Name);
                defs.Add(col.Render());
            }
            if (realTable(table) != null)
                throw new SqlStandInException("There is already an object named '" + table + "' in the database.");
            run("CREATE " + (temp ? "TEMP " : "") + "TABLE " + Tok.QuoteName(table) + " (\n    " + string.Join(",\n    ", defs) + "\n)");
            foreach (var c in identity) run(identityTrigger(table, c));
            foreach (var c in bits) bitTriggers(table, c);
            foreach (var c in dates) dateTriggers(table, c);
            foreach (var ix in indexes) run(ix);
        }

        private void createIndex(List<Node> nodes, int i, bool unique)
        {
            string name = objectName(nodes, ref i);
            if (!nodes[i].Is("ON")) throw new SqlStandInException("Incorrect syntax near '" + name + "'.");
            i++;
            string table = objectName(nodes, ref i);
            var cols = nodes[i];
            string where = "";
            int w = nodes.FindIndex(i, n => n.Is("WHERE"));
            if (w > 0)
            {
                var cond = nodes.Skip(w + 1).TakeWhile(n => !n.Is("WITH") && !n.Is("ON")).ToList();
                where = " WHERE " + TSqlRewriter.RewriteText(cond);
            }
            string real = realTable(table) ?? table;
            run("CREATE " + (unique ? "UNIQUE " : "") + "INDEX " + Tok.QuoteName(real + "." + name) + " ON " + Tok.QuoteName(real) + " (" + columnList(cols.Items) + ")" + where);
        }

        private void createView(List<Node> nodes, int i, bool orAlter)
        {
            string name = objectName(nodes, ref i);
            string columns = "";
            if (i < nodes.Count && nodes[i].IsGroup)
            {
                columns = " (" + columnList(nodes[i].Items) + ")";
                i++;
            }
            while (i < nodes.Count && !nodes[i].Is("AS")) i++;
            var body = nodes.Skip(i + 1).ToList();
            var r = TSqlRewriter.Rewrite(body);
            if (orAlter) run("DROP VIEW IF EXISTS " + Tok.QuoteName(name));
            run("CREATE VIEW " + Tok.QuoteName(name) + columns + " AS " + TSql.Render(r));
        }

        /// <summary>
        /// Stored procedures, functions and triggers: kept by name (so that OBJECT_ID and
        /// sysobjects find them and EXEC runs procedures), as T-SQL text.
        /// </summary>
        private void storeRoutine(List<Node> nodes, int i, string type, bool replace)
        {
            string name = objectName(nodes, ref i);
            bool exists = scalarLong("SELECT count(*) FROM \"__objects\" WHERE name = @p0 COLLATE NOCASE", name) > 0;
            if (exists && !replace) throw new SqlStandInException("There is already an object named '" + name + "' in the database.");
            string text = TSql.Render(nodes);
            runArgs("DELETE FROM \"__objects\" WHERE name = @p0 COLLATE NOCASE", name);
            runArgs("INSERT INTO \"__objects\" (name, type, definition) VALUES (@p0, @p1, @p2)", name, type, text);
        }

        #endregion

        #region ALTER

        private void alter(List<Node> nodes)
        {
            var what = nodes[1];
            if (what.Is("VIEW"))
            {
                createView(nodes, 2, true);
                return;
            }
            if (what.Is("PROC", "PROCEDURE", "FUNCTION", "TRIGGER"))
            {
                storeRoutine(nodes, 2, what.Is("FUNCTION") ? "FN" : what.Is("TRIGGER") ? "TR" : "P", true);
                return;
            }
            // ALTER INDEX, ALTER DATABASE and ALTER AUTHORIZATION do nothing here, while SQL
            // Server carries them out. For example, ALTER INDEX ... DISABLE makes an index
            // unusable in SQL Server, but here the index stays in use.
            if (what.Is("INDEX", "DATABASE", "AUTHORIZATION")) return;
            if (!what.Is("TABLE")) throw new SqlStandInException("ALTER " + what.Tok + " is not supported by the stand-in.");
            int i = 2;
            string name = objectName(nodes, ref i);
            string table = realTable(name);
            if (table == null) throw new SqlStandInException("Cannot find the object \"" + name + "\" because it does not exist or you do not have permissions.");
            // WITH NOCHECK is skipped. In SQL Server it lets a new CHECK constraint be added
            // without testing the rows already in the table. Here the constraint is added through
            // rebuild, whose INSERT copies the old rows into a table that already has the CHECK,
            // so existing rows that fail it make the ALTER fail.
            if (i < nodes.Count && nodes[i].Is("WITH") && i + 1 < nodes.Count && nodes[i + 1].Is("CHECK", "NOCHECK")) i += 2;
            var action = nodes[i];
            if (action.Is("ADD")) alterAdd(table, nodes.Skip(i + 1).ToList());
            else if (action.Is("ALTER") && nodes[i + 1].Is("COLUMN")) alterColumn(table, nodes.Skip(i + 2).ToList());
            else if (action.Is("DROP")) alterDrop(table, nodes.Skip(i + 1).ToList());
            else if (action.Is("CHECK", "NOCHECK", "ENABLE", "DISABLE", "SET", "REBUILD", "SWITCH")) return;
            else throw new SqlStandInException("ALTER TABLE ... " + action.Tok + " is not supported by the stand-in.");
        }

        private void alterAdd(string table, List<Node> rest)
        {
            foreach (var item in TSql.SplitCommas(rest))
            {
                if (item.Count == 0) continue;
                if (isTableConstraint(item) || item[0].Is("DEFAULT")) addConstraint(table, item);
                else addColumn(table, item);
            }
        }

        private void addColumn(string table, List<Node> item)
        {
            var col = parseColumn(item);
            if (columnIndex(table, col.Name) >= 0)
                throw new SqlStandInException("Column names in each table must be unique. Column name '" + col.Name + "' in table '" + table + "' is specified more than once.");
            bool needsRebuild = col.Identity || col.DefaultIsCall || col.Others.Any(o => o.Contains("PRIMARY KEY") || o.Contains("UNIQUE"));
            if (col.NotNull && col.Default == null && !col.Identity)
            {
                if (scalarLong("SELECT count(*) FROM " + Tok.QuoteName(table)) > 0)
                    throw new SqlStandInException("ALTER TABLE only allows columns to be added that can contain nulls, or have a DEFAULT definition specified, or the column being added is an identity or timestamp column, or alternatively if none of the previous conditions are satisfied the table must be empty to allow addition of this column. Column '" + col.Name + "' cannot be added to non-empty table '" + table + "' because it does not satisfy these conditions.");
                needsRebuild = true;
            }
            if (!needsRebuild)
            {
                run("ALTER TABLE " + Tok.QuoteName(table) + " ADD COLUMN " + col.Render());
                if (col.BaseType == "bit") bitTriggers(table, col.Name);
                if (dateTypes.Contains(col.BaseType)) dateTriggers(table, col.Name);
                return;
            }
            rebuild(table, elements =>
            {
                // Column definitions come before the table constraints.
                int at = elements.FindIndex(isTableConstraint);
                elements.Insert(at < 0 ? elements.Count : at, TSql.Parse(col.Render()));
                return elements;
            });
            if (col.Identity)
            {
                run("UPDATE " + Tok.QuoteName(table) + " SET " + Tok.QuoteName(col.Name) + " = _rowid_");
                run(identityTrigger(table, col.Name));
            }
            else if (col.Default != null)
            {
                // Existing rows take the default, as SQL Server gives them to a NOT NULL column.
                run("UPDATE " + Tok.QuoteName(table) + " SET " + Tok.QuoteName(col.Name) + " = (" + TSqlRewriter.RewriteText(col.Default) + ")");
            }
            if (col.BaseType == "bit") bitTriggers(table, col.Name);
            if (dateTypes.Contains(col.BaseType)) dateTriggers(table, col.Name);
        }

        private void addConstraint(string table, List<Node> item)
        {
            string name = null;
            int i = 0;
            if (item[0].Is("CONSTRAINT"))
            {
                name = item[1].Name;
                i = 2;
            }
            if (item[i].Is("DEFAULT"))
            {
                int forAt = item.FindIndex(i, n => n.Is("FOR"));
                var expr = item.Skip(i + 1).Take(forAt - i - 1).ToList();
                string column = item[forAt + 1].Name;
                if (columnIndex(table, column) < 0) throw new SqlStandInException("Invalid column name '" + column + "'.");
                rebuild(table, elements =>
                {
                    for (int k = 0; k < elements.Count; k++)
                    {
                        if (isTableConstraint(elements[k]) || !string.Equals(elements[k][0].Name, column, StringComparison.OrdinalIgnoreCase)) continue;
                        var col = parseColumn(elements[k]);
                        if (col.Default != null) throw new SqlStandInException("Column already has a DEFAULT bound to it.");
                        col.Default = expr;
                        col.DefaultName = name;
                        elements[k] = TSql.Parse(col.Render());
                    }
                    return elements;
                });
                return;
            }
            if (item[i].Is("UNIQUE"))
            {
                var cols = item.Skip(i).First(n => n.IsGroup);
                run("CREATE UNIQUE INDEX " + Tok.QuoteName(table + "." + (name ?? "UQ_" + Guid.NewGuid().ToString("N"))) + " ON " + Tok.QuoteName(table) + " (" + columnList(cols.Items) + ")");
                return;
            }
            // ADD FOREIGN KEY returns without any change. SQL Server would test the existing rows
            // against the referenced table, fail the statement on a violation, and enforce the key
            // from then on.
            if (item[i].Is("FOREIGN")) return; // not enforced by the stand-in
            var indexes = new List<string>();
            string def = parseTableConstraint(item, table, indexes);
            if (def == null) return;
            rebuild(table, elements =>
            {
                if (item[i].Is("PRIMARY") && elements.Any(e => TSql.Render(e).Contains("PRIMARY KEY")))
                    throw new SqlStandInException("Table '" + table + "' already has a primary key defined on it.");
                elements.Add(TSql.Parse(def));
                return elements;
            });
        }

        private void alterColumn(string table, List<Node> rest)
        {
            string column = rest[0].Name;
            if (columnIndex(table, column) < 0) throw new SqlStandInException("Invalid column name '" + column + "'.");
            // ALTER COLUMN ... ADD or DROP (ROWGUIDCOL, PERSISTED and the like) returns without
            // changing the column, while SQL Server applies the change.
            if (rest.Count > 1 && rest[1].Is("ADD", "DROP")) return; // ALTER COLUMN c ADD/DROP ROWGUIDCOL, PERSISTED ...
            var newCol = parseColumn(rest);
            rebuild(table, elements =>
            {
                for (int k = 0; k < elements.Count; k++)
                {
                    if (isTableConstraint(elements[k]) || !string.Equals(elements[k][0].Name, column, StringComparison.OrdinalIgnoreCase)) continue;
                    var col = parseColumn(elements[k]);
                    col.Type = newCol.Type;
                    col.NotNull = newCol.NotNull;
                    elements[k] = TSql.Parse(col.Render());
                }
                return elements;
            });
            if (newCol.BaseType == "bit") bitTriggers(table, column);
            if (dateTypes.Contains(newCol.BaseType)) dateTriggers(table, column);
        }

        private void alterDrop(string table, List<Node> rest)
        {
            int i = 0;
            bool column = false;
            if (rest[i].Is("COLUMN"))
            {
                column = true;
                i++;
            }
            else if (rest[i].Is("CONSTRAINT")) i++;
            bool ifExists = false;
            if (i + 1 < rest.Count && rest[i].Is("IF") && rest[i + 1].Is("EXISTS"))
            {
                ifExists = true;
                i += 2;
            }
            foreach (var part in TSql.SplitCommas(rest.Skip(i).ToList()))
            {
                var p = part.ToList();
                if (p.Count > 0 && p[0].Is("COLUMN"))
                {
                    column = true;
                    p.RemoveAt(0);
                }
                else if (p.Count > 0 && p[0].Is("CONSTRAINT"))
                {
                    column = false;
                    p.RemoveAt(0);
                }
                if (p.Count == 0) continue;
                string name = p[0].Name;
                if (column) dropColumn(table, name, ifExists);
                else dropConstraint(table, name, ifExists);
            }
        }

        private void dropColumn(string table, string column, bool ifExists)
        {
            if (columnIndex(table, column) < 0)
            {
                if (ifExists) return;
                throw new SqlStandInException("ALTER TABLE DROP COLUMN failed because column '" + column + "' does not exist in table '" + table + "'.");
            }
            // Indexes on the column go with it; its identity trigger too.
            foreach (DataRow r in queryArgs("SELECT name, sql FROM sqlite_master WHERE type IN ('index','trigger') AND tbl_name = @p0 AND sql IS NOT NULL", table).Rows)
            {
                var sql = r["sql"].ToString();
                if (TSql.Lex(sql).Any(t => (t.Kind == TokKind.Quoted || t.Kind == TokKind.Word) && string.Equals(t.Text, column, StringComparison.OrdinalIgnoreCase)))
                    run((sql.StartsWith("CREATE TRIGGER", StringComparison.OrdinalIgnoreCase) ? "DROP TRIGGER " : "DROP INDEX ") + Tok.QuoteName(r["name"].ToString()));
            }
            rebuild(table, elements => elements.Where(e => isTableConstraint(e) || !string.Equals(e[0].Name, column, StringComparison.OrdinalIgnoreCase)).ToList());
        }

        private void dropConstraint(string table, string name, bool ifExists)
        {
            bool found = false;
            // An unnamed default goes by the name sys.default_constraints gives it: DF__table__column.
            string dfPrefix = "DF__" + table + "__";
            if (name.StartsWith(dfPrefix, StringComparison.OrdinalIgnoreCase))
            {
                string column = name.Substring(dfPrefix.Length);
                rebuild(table, elements =>
                {
                    for (int k = 0; k < elements.Count; k++)
                    {
                        if (isTableConstraint(elements[k]) || !string.Equals(elements[k][0].Name, column, StringComparison.OrdinalIgnoreCase)) continue;
                        var col = parseColumn(elements[k]);
                        if (col.Default == null || col.DefaultName != null) continue;
                        col.Default = null;
                        elements[k] = TSql.Parse(col.Render());
                        found = true;
                    }
                    return elements;
                });
                if (found) return;
            }
            foreach (DataRow r in queryArgs("SELECT name FROM sqlite_master WHERE type = 'index' AND tbl_name = @p0 AND name = @p1 COLLATE NOCASE", table, table + "." + name).Rows)
            {
                run("DROP INDEX " + Tok.QuoteName(r[0].ToString()));
                found = true;
            }
            if (found) return;
            rebuild(table, elements =>
            {
                var list = new List<List<Node>>();
                foreach (var e in elements)
                {
                    if (e.Count > 1 && e[0].Is("CONSTRAINT") && string.Equals(e[1].Name, name, StringComparison.OrdinalIgnoreCase))
                    {
                        found = true;
                        continue;
                    }
                    if (!isTableConstraint(e))
                    {
                        int at = e.FindIndex(n => n.Is("CONSTRAINT"));
                        if (at > 0 && string.Equals(e[at + 1].Name, name, StringComparison.OrdinalIgnoreCase))
                        {
                            var col = parseColumn(e);
                            if (col.DefaultName != null && col.DefaultName.Equals(name, StringComparison.OrdinalIgnoreCase))
                            {
                                col.Default = null;
                                col.DefaultName = null;
                            }
                            else
                            {
                                col.Others = col.Others.Where(o => !o.StartsWith("CONSTRAINT " + Tok.QuoteName(name), StringComparison.OrdinalIgnoreCase)).ToList();
                            }
                            list.Add(TSql.Parse(col.Render()));
                            found = true;
                            continue;
                        }
                    }
                    list.Add(e);
                }
                if (!found)
                {
                    if (ifExists) return elements;
                    throw new SqlStandInException("'" + name + "' is not a constraint.");
                }
                return list;
            });
        }

        private int columnIndex(string table, string column)
        {
            var t = query("PRAGMA table_info(" + Tok.QuoteName(table) + ")");
            for (int i = 0; i < t.Rows.Count; i++)
                if (string.Equals(t.Rows[i]["name"].ToString(), column, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }

        /// <summary>
        /// Builds the table anew with changed column and constraint definitions, keeping its rows
        /// (with their rowids, which identity columns follow), indexes and triggers.
        /// </summary>
        private void rebuild(string table, Func<List<List<Node>>, List<List<Node>>> change)
        {
            string sql = queryArgs("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @p0", table).Rows[0][0].ToString();
            var nodes = TSql.Parse(sql);
            var group = nodes.First(n => n.IsGroup);
            var elements = change(TSql.SplitCommas(group.Items).Where(e => e.Count > 0).ToList());
            var deps = queryArgs("SELECT sql FROM sqlite_master WHERE type IN ('index','trigger') AND tbl_name = @p0 AND sql IS NOT NULL", table);
            var oldCols = query("PRAGMA table_info(" + Tok.QuoteName(table) + ")").Rows.Cast<DataRow>().Select(r => r["name"].ToString()).ToList();
            const string tmp = "__zr_rebuild";
            run("PRAGMA legacy_alter_table = ON");
            try
            {
                run("DROP TABLE IF EXISTS " + Tok.QuoteName(tmp));
                run("CREATE TABLE " + Tok.QuoteName(tmp) + " (\n    " + string.Join(",\n    ", elements.Select(e => TSql.Render(e))) + "\n)");
                var newCols = query("PRAGMA table_info(" + Tok.QuoteName(tmp) + ")").Rows.Cast<DataRow>().Select(r => r["name"].ToString()).ToList();
                var common = oldCols.Where(c => newCols.Any(n => n.Equals(c, StringComparison.OrdinalIgnoreCase))).Select(Tok.QuoteName).ToList();
                string list = string.Join(", ", common);
                run("INSERT INTO " + Tok.QuoteName(tmp) + " (_rowid_" + (common.Count > 0 ? ", " + list : "") + ") SELECT _rowid_" + (common.Count > 0 ? ", " + list : "") + " FROM " + Tok.QuoteName(table));
                run("DROP TABLE " + Tok.QuoteName(table));
                run("ALTER TABLE " + Tok.QuoteName(tmp) + " RENAME TO " + Tok.QuoteName(table));
                foreach (DataRow d in deps.Rows)
                {
                    string dsql = d[0].ToString();
                    run("SAVEPOINT zr_dep");
                    try
                    {
                        run(dsql);
                        run("RELEASE zr_dep");
                    }
                    catch (Exception)
                    {
                        // An index or trigger on a column that is gone is dropped with it.
                        run("ROLLBACK TO zr_dep");
                        run("RELEASE zr_dep");
                    }
                }
            }
            finally
            {
                run("PRAGMA legacy_alter_table = OFF");
            }
        }

        #endregion

        #region DROP

        private void drop(List<Node> nodes)
        {
            var what = nodes[1];
            int i = 2;
            bool ifExists = false;
            if (i + 1 < nodes.Count && nodes[i].Is("IF") && nodes[i + 1].Is("EXISTS"))
            {
                ifExists = true;
                i += 2;
            }
            var names = TSql.SplitCommas(nodes.Skip(i).ToList());
            foreach (var part in names)
            {
                if (part.Count == 0) continue;
                if (what.Is("TABLE"))
                {
                    int k = 0;
                    string name = objectName(part, ref k);
                    string real = realTable(name);
                    if (real == null)
                    {
                        if (ifExists) continue;
                        throw new SqlStandInException("Cannot drop the table '" + name + "', because it does not exist or you do not have permission.");
                    }
                    run("DROP TABLE " + Tok.QuoteName(real));
                }
                else if (what.Is("VIEW"))
                {
                    int k = 0;
                    string name = objectName(part, ref k);
                    run("DROP VIEW " + (ifExists ? "IF EXISTS " : "") + Tok.QuoteName(name));
                }
                else if (what.Is("INDEX"))
                {
                    // DROP INDEX ix ON t, or DROP INDEX t.ix
                    string ix, table;
                    int on = part.FindIndex(n => n.Is("ON"));
                    if (on > 0)
                    {
                        int k = 0;
                        ix = objectName(part, ref k);
                        k = on + 1;
                        table = objectName(part, ref k);
                    }
                    else
                    {
                        var namesIn = part.Where(n => n.Name != null).Select(n => n.Name).ToList();
                        ix = namesIn.Last();
                        table = namesIn.Count > 1 ? namesIn[namesIn.Count - 2] : "";
                    }
                    string real = realTable(table) ?? table;
                    var found = queryArgs("SELECT name FROM sqlite_master WHERE type = 'index' AND name = @p0 COLLATE NOCASE", real + "." + ix);
                    if (found.Rows.Count == 0)
                    {
                        if (ifExists) continue;
                        throw new SqlStandInException("Cannot drop the index '" + table + "." + ix + "', because it does not exist or you do not have permission.");
                    }
                    run("DROP INDEX " + Tok.QuoteName(found.Rows[0][0].ToString()));
                }
                else if (what.Is("PROC", "PROCEDURE", "FUNCTION", "TRIGGER"))
                {
                    int k = 0;
                    string name = objectName(part, ref k);
                    if (scalarLong("SELECT count(*) FROM \"__objects\" WHERE name = @p0 COLLATE NOCASE", name) == 0)
                    {
                        if (ifExists) continue;
                        throw new SqlStandInException("Cannot drop the " + what.Tok.Text.ToLowerInvariant() + " '" + name + "', because it does not exist or you do not have permission.");
                    }
                    runArgs("DELETE FROM \"__objects\" WHERE name = @p0 COLLATE NOCASE", name);
                }
                else if (what.Is("STATISTICS", "TYPE", "SYNONYM"))
                {
                    // DROP STATISTICS, DROP TYPE and DROP SYNONYM are skipped without looking for
                    // the object. Dropping a type or synonym that does not exist therefore raises
                    // no error here, while SQL Server reports one unless IF EXISTS is given.
                    continue;
                }
                else throw new SqlStandInException("DROP " + what.Tok + " is not supported by the stand-in.");
            }
        }

        #endregion

        #region EXEC

        private void execute(List<Node> nodes)
        {
            if (nodes.Count > 1 && nodes[1].IsGroup)
            {
                // EXEC ('...' + @x): dynamic SQL.
                string text = TSql.Invariant(evalExpr(nodes[1].Items));
                nested(text, null);
                return;
            }
            int i = 1;
            string ret = null;
            if (i + 1 < nodes.Count && nodes[i].Tok != null && nodes[i].Tok.Text.StartsWith("@") && nodes[i + 1].IsOp("="))
            {
                ret = nodes[i].Tok.Text;
                i += 2;
            }
            string name = objectName(nodes, ref i);
            var args = TSql.SplitCommas(nodes.Skip(i).ToList()).Where(a => a.Count > 0).ToList();
            var named = new Dictionary<string, List<Node>>(StringComparer.OrdinalIgnoreCase);
            var positional = new List<List<Node>>();
            var outputs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var a in args)
            {
                var arg = a;
                bool output = arg.Count > 1 && arg[arg.Count - 1].Is("OUTPUT", "OUT");
                if (output) arg = arg.Take(arg.Count - 1).ToList();
                if (arg.Count > 2 && arg[0].Tok != null && arg[0].Tok.Text.StartsWith("@") && arg[1].IsOp("="))
                {
                    named[arg[0].Tok.Text] = arg.Skip(2).ToList();
                    if (output) outputs[arg[0].Tok.Text] = arg[2].Tok != null ? arg[2].Tok.Text : null;
                }
                else
                {
                    if (output && arg[0].Tok != null) outputs["#" + positional.Count] = arg[0].Tok.Text;
                    positional.Add(arg);
                }
            }
            string lower = name.ToLowerInvariant();
            switch (lower)
            {
                case "sp_executesql":
                    {
                        var stmt = named.ContainsKey("@stmt") ? named["@stmt"] : positional.Count > 0 ? positional[0] : null;
                        if (stmt == null) throw new SqlStandInException("Procedure 'sp_executesql' expects parameter '@statement'.");
                        string text = TSql.Invariant(evalExpr(stmt));
                        var ps = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        var declared = new List<string>();
                        var decl = named.ContainsKey("@params") ? named["@params"] : positional.Count > 1 ? positional[1] : null;
                        if (decl != null)
                        {
                            string d = TSql.Invariant(evalExpr(decl));
                            foreach (var p in TSql.SplitCommas(TSql.Parse(d)))
                                if (p.Count > 0) declared.Add(p[0].Tok.Text);
                        }
                        int pos = 0;
                        foreach (var a in positional.Skip(2))
                        {
                            if (pos < declared.Count) ps[declared[pos]] = evalExpr(a);
                            pos++;
                        }
                        foreach (var kv in named)
                            if (!kv.Key.Equals("@stmt", StringComparison.OrdinalIgnoreCase) && !kv.Key.Equals("@params", StringComparison.OrdinalIgnoreCase))
                                ps[kv.Key] = evalExpr(kv.Value);
                        nested(text, ps);
                        return;
                    }
                case "sp_addextendedproperty":
                case "sp_updateextendedproperty":
                case "sp_dropextendedproperty":
                    extendedProperty(lower, named, positional);
                    return;
                case "sp_rename":
                    {
                        string from = TSql.Invariant(evalExpr(named.ContainsKey("@objname") ? named["@objname"] : positional[0]));
                        string to = TSql.Invariant(evalExpr(named.ContainsKey("@newname") ? named["@newname"] : positional[1]));
                        var typeArg = named.ContainsKey("@objtype") ? named["@objtype"] : positional.Count > 2 ? positional[2] : null;
                        string type = typeArg == null ? "" : TSql.Invariant(evalExpr(typeArg));
                        var parts = TSql.Lex(from).Where(t => t.Kind == TokKind.Word || t.Kind == TokKind.Quoted).Select(t => t.Text).Where(t => !t.Equals("dbo", StringComparison.OrdinalIgnoreCase)).ToList();
                        // Only tables and columns can be renamed here, because realTable looks
                        // only for objects of type 'table'. Given a view, procedure or function
                        // name, this stub raises "No item by the name of ...", whereas SQL Server
                        // renames the object. An index given as 'table.index' takes the column
                        // branch and fails there.
                        if (type.Equals("COLUMN", StringComparison.OrdinalIgnoreCase) || parts.Count == 2)
                        {
                            string table = realTable(parts[0]);
                            if (table == null || columnIndex(table, parts[1]) < 0) throw new SqlStandInException("Either the parameter @objname is ambiguous or the claimed @objtype (COLUMN) is wrong.");
                            run("ALTER TABLE " + Tok.QuoteName(table) + " RENAME COLUMN " + Tok.QuoteName(parts[1]) + " TO " + Tok.QuoteName(TSql.ObjectName(to)));
                        }
                        else
                        {
                            string table = realTable(parts[0]);
                            if (table == null) throw new SqlStandInException("No item by the name of '" + from + "' could be found in the current database.");
                            run("ALTER TABLE " + Tok.QuoteName(table) + " RENAME TO " + Tok.QuoteName(TSql.ObjectName(to)));
                        }
                        return;
                    }
            }
            runProcedure(name, named, positional, outputs, ret);
        }

        /// <summary>
        /// Runs T-SQL text in its own variable scope, as EXEC and sp_executesql do.
        /// </summary>
        private void nested(string sql, Dictionary<string, object> parameters)
        {
            if (++depth > 32) throw new SqlStandInException("Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).");
            var saved = vars;
            vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            try
            {
                if (parameters != null)
                    foreach (var p in parameters) vars[p.Key] = p.Value;
                foreach (var batch in TSqlParser.SplitGo(sql))
                {
                    var stmts = TSqlParser.ParseBatch(batch);
                    hoistDeclarations(stmts);
                    try
                    {
                        foreach (var s in stmts) exec(s);
                    }
                    catch (ReturnSignal)
                    {
                    }
                }
            }
            finally
            {
                vars = saved;
                depth--;
            }
        }

        private void extendedProperty(string proc, Dictionary<string, List<Node>> named, List<List<Node>> positional)
        {
            string[] keys = { "@name", "@value", "@level0type", "@level0name", "@level1type", "@level1name", "@level2type", "@level2name" };
            if (proc == "sp_dropextendedproperty")
                keys = new[] { "@name", "@level0type", "@level0name", "@level1type", "@level1name", "@level2type", "@level2name" };
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int k = 0; k < keys.Length; k++)
            {
                List<Node> e;
                if (named.TryGetValue(keys[k], out e) || (k < positional.Count && (e = positional[k]) != null))
                    values[keys[k]] = evalExpr(e);
                else values[keys[k]] = DBNull.Value;
            }
            if (!values.ContainsKey("@value")) values["@value"] = DBNull.Value;
            object[] where = { values["@name"], values["@level1name"], values["@level2name"] };
            // Every call first deletes any property with the same name and level names. As a
            // result, sp_addextendedproperty on an existing property replaces its value, and
            // sp_updateextendedproperty on a missing one creates it. sp_dropextendedproperty on a
            // missing one succeeds silently. SQL Server raises an error in all three cases.
            runArgs("DELETE FROM \"__extprops\" WHERE name = @p0 AND ifnull(level1name,'') = ifnull(@p1,'') COLLATE NOCASE AND ifnull(level2name,'') = ifnull(@p2,'') COLLATE NOCASE", where);
            if (proc == "sp_dropextendedproperty") return;
            runArgs("INSERT INTO \"__extprops\" (name, value, level0type, level0name, level1type, level1name, level2type, level2name) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                values["@name"], SqlValues.ToSqlite(values["@value"]), values["@level0type"], values["@level0name"], values["@level1type"], values["@level1name"], values["@level2type"], values["@level2name"]);
        }

        #endregion
    }
}

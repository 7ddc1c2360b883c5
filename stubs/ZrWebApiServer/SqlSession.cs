// Stand-in for the application's web service: runs T-SQL batches on SQLite inside one
// transaction per request, keeping T-SQL variables, cursors and the row counts SQL Server reports.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Mono.Data.Sqlite;

namespace ZrWebApiServer
{
    /// <summary>
    /// One request's work on the database: its transaction, variables and result sets.
    /// </summary>
    public partial class SqlSession
    {
        private readonly SqliteConnection conn;
        private readonly SqliteTransaction tx;
        private Dictionary<string, object> vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, List<Node>> cursorQueries = new Dictionary<string, List<Node>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Tuple<DataTable, int>> cursors = new Dictionary<string, Tuple<DataTable, int>>(StringComparer.OrdinalIgnoreCase);
        private int savepoints;
        private int depth;
        private long lastRowCount;
        private long fetchStatus = -1;
        private bool noCount;
        private string lastError;

        /// <summary>
        /// The result sets of the SELECT statements run so far.
        /// </summary>
        public List<DataTable> Results { get; } = new List<DataTable>();

        /// <summary>
        /// Rows changed by INSERT/UPDATE/DELETE so far, or -1 when none ran (as ExecuteNonQuery).
        /// </summary>
        public int RowsAffected { get; private set; } = -1;

        public SqlSession(SqliteConnection conn, SqliteTransaction tx)
        {
            this.conn = conn;
            this.tx = tx;
        }

        /// <summary>
        /// Runs a T-SQL text (batches split at GO) with the given parameter values.
        /// </summary>
        public void Execute(string sql, IDictionary<string, object> parameters = null)
        {
            if (parameters != null)
            {
                foreach (var p in parameters)
                    vars[p.Key.StartsWith("@") ? p.Key : "@" + p.Key] = p.Value;
            }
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

        #region control flow

        /// <summary>
        /// A variable is known to the whole batch from its DECLARE on, even when the DECLARE sits
        /// in a branch that does not run (T-SQL declares at compile time); it starts as NULL.
        /// </summary>
        private void hoistDeclarations(IEnumerable<Stmt> stmts)
        {
            foreach (var s in stmts)
            {
                if (s == null) continue;
                if (s.Kind == StmtKind.Simple)
                {
                    if (s.Nodes.Count > 1 && s.Nodes[0].Is("DECLARE"))
                    {
                        foreach (var part in TSql.SplitCommas(s.Nodes.Skip(1).ToList()))
                        {
                            if (part.Count == 0 || part[0].Tok == null || !part[0].Tok.Text.StartsWith("@")) continue;
                            if (part.Any(n => n.Is("CURSOR", "TABLE"))) continue;
                            if (!vars.ContainsKey(part[0].Tok.Text)) vars[part[0].Tok.Text] = DBNull.Value;
                        }
                    }
                    continue;
                }
                if (s.Body != null) hoistDeclarations(s.Body);
                if (s.Catch != null) hoistDeclarations(s.Catch);
                hoistDeclarations(new[] { s.Then, s.Else });
            }
        }

        private class ReturnSignal : Exception { }
        private class BreakSignal : Exception { }
        private class ContinueSignal : Exception { }

        private void exec(Stmt s)
        {
            switch (s.Kind)
            {
                case StmtKind.Block:
                    foreach (var b in s.Body) exec(b);
                    break;
                case StmtKind.If:
                    if (evalBool(s.Nodes)) exec(s.Then);
                    else if (s.Else != null) exec(s.Else);
                    break;
                case StmtKind.While:
                    {
                        int guard = 0;
                        while (evalBool(s.Nodes))
                        {
                            // This stub stops any WHILE loop after a million passes with an error,
                            // unlike SQL Server, which sets no limit on iterations.
                            if (++guard > 1000000) throw new SqlStandInException("WHILE loop did not end.");
                            try
                            {
                                exec(s.Then);
                            }
                            catch (BreakSignal)
                            {
                                break;
                            }
                            catch (ContinueSignal)
                            {
                            }
                        }
                        break;
                    }
                case StmtKind.TryCatch:
                    {
                        // When the TRY block fails, this stub rolls back everything the block
                        // changed before the CATCH runs. SQL Server does not undo the TRY block's
                        // earlier work on its own; that is left to the CATCH code.
                        string sp = "zr_try_" + (++savepoints);
                        run("SAVEPOINT " + sp);
                        try
                        {
                            foreach (var b in s.Body) exec(b);
                            run("RELEASE " + sp);
                        }
                        catch (Exception e) when (!(e is ReturnSignal || e is BreakSignal || e is ContinueSignal))
                        {
                            run("ROLLBACK TO " + sp);
                            run("RELEASE " + sp);
                            lastError = e.Message;
                            SqlFunctions.LastError = e.Message;
                            foreach (var b in s.Catch) exec(b);
                        }
                        break;
                    }
                default:
                    simple(s.Nodes);
                    break;
            }
        }

        private bool evalBool(List<Node> cond)
        {
            var v = scalar("SELECT CASE WHEN " + TSqlRewriter.RewriteText(cond) + " THEN 1 ELSE 0 END", TSqlRewriter.Rewrite(cond));
            return Convert.ToInt64(v) == 1;
        }

        /// <summary>
        /// The value of a T-SQL expression.
        /// </summary>
        private object evalExpr(List<Node> expr)
        {
            var r = TSqlRewriter.Rewrite(expr);
            return scalar("SELECT " + TSql.Render(r), r);
        }

        #endregion

        #region statements

        private void simple(List<Node> nodes)
        {
            if (nodes.Count == 0) return;
            var first = nodes[0];
            string u = first.Tok != null && first.Tok.Kind == TokKind.Word ? first.Tok.Upper : "";
            switch (u)
            {
                case "SET": set(nodes); return;
                case "DECLARE": declare(nodes); return;
                case "PRINT":
                case "USE":
                case "GRANT":
                case "DENY":
                case "REVOKE":
                case "WAITFOR":
                case "SAVE":
                // GOTO is ignored in this stub, so execution goes on with the next statement,
                // unlike SQL Server, which jumps to the label.
                case "GOTO":
                // BEGIN TRANSACTION, COMMIT and ROLLBACK do nothing in this stub, so a ROLLBACK
                // does not undo earlier statements. In SQL Server, ROLLBACK undoes the open
                // transaction's work.
                case "BEGIN":
                case "COMMIT":
                case "ROLLBACK":
                case "CHECKPOINT":
                case "DBCC":
                    return;
                case "RETURN": throw new ReturnSignal();
                case "BREAK": throw new BreakSignal();
                case "CONTINUE": throw new ContinueSignal();
                case "RAISERROR": raiserror(nodes); return;
                case "THROW":
                    // A bare THROW only raises an error with the last caught message, without the
                    // original error number or state that SQL Server's rethrow keeps.
                    if (nodes.Count == 1) throw new SqlStandInException(lastError ?? "THROW");
                    {
                        var parts = TSql.SplitCommas(nodes.Skip(1).ToList());
                        throw new SqlStandInException(TSql.Invariant(parts.Count > 1 ? evalExpr(parts[1]) : evalExpr(parts[0])));
                    }
                case "EXEC":
                case "EXECUTE": execute(nodes); return;
                case "CREATE": create(nodes); return;
                case "ALTER": alter(nodes); return;
                case "DROP": drop(nodes); return;
                case "TRUNCATE":
                    {
                        var rest = nodes.Skip(1).SkipWhile(n => n.Is("TABLE")).ToList();
                        var q = new List<Node> { Node.W("DELETE"), Node.W("FROM") };
                        q.AddRange(rest);
                        dml(q);
                        return;
                    }
                case "OPEN": openCursor(nodes); return;
                case "FETCH": fetch(nodes); return;
                case "CLOSE": cursors.Remove(nodes.Last().Name ?? ""); return;
                case "DEALLOCATE":
                    cursors.Remove(nodes.Last().Name ?? "");
                    cursorQueries.Remove(nodes.Last().Name ?? "");
                    return;
                case "MERGE": throw new SqlStandInException("MERGE is not supported by the stand-in.");
                case "SELECT": select(nodes); return;
                default: dml(nodes); return;
            }
        }

        private void raiserror(List<Node> nodes)
        {
            var args = nodes.Count > 1 && nodes[1].IsGroup ? TSql.SplitCommas(nodes[1].Items) : TSql.SplitCommas(nodes.Skip(1).ToList());
            string msg = TSql.Invariant(evalExpr(args[0]));
            long severity = args.Count > 1 ? Convert.ToInt64(evalExpr(args[1]), CultureInfo.InvariantCulture) : 16;
            if (severity >= 11) throw new SqlStandInException(msg);
        }

        private void set(List<Node> nodes)
        {
            if (nodes.Count < 2) return;
            var target = nodes[1].Tok;
            if (target != null && target.Is("NOCOUNT") && nodes.Count > 2)
            {
                // With NOCOUNT ON, changed rows are not counted (ExecuteNonQuery gives -1).
                noCount = nodes[2].Is("ON");
                return;
            }
            if (target == null || !target.Text.StartsWith("@"))
                return; // SET ANSI_NULLS ON, SET IDENTITY_INSERT ..., SET XACT_ABORT ...
            if (nodes.Count < 4) throw new SqlStandInException("Incorrect syntax near '" + target.Text + "'.");
            var op = nodes[2].Tok;
            var expr = nodes.Skip(3).ToList();
            if (expr.Count > 0 && expr[0].Is("CURSOR"))
            {
                int forAt = expr.FindIndex(n => n.Is("FOR"));
                cursorQueries[target.Text] = expr.Skip(forAt + 1).ToList();
                return;
            }
            object value = evalExpr(expr);
            if (op != null && op.Text.Length == 2 && op.Text[1] == '=')
            {
                object old = vars.ContainsKey(target.Text) ? vars[target.Text] : DBNull.Value;
                value = SqlValues.Arith(op.Text[0], old, value);
            }
            assign(target.Text, value);
        }

        private void assign(string name, object value)
        {
            if (!vars.ContainsKey(name)) throw new SqlStandInException("Must declare the scalar variable \"" + name + "\".");
            vars[name] = value;
        }

        private void declare(List<Node> nodes)
        {
            foreach (var part in TSql.SplitCommas(nodes.Skip(1).ToList()))
            {
                if (part.Count == 0) continue;
                string name = part[0].Tok == null ? null : part[0].Tok.Text;
                int k = 1;
                if (k < part.Count && part[k].Is("AS")) k++;
                if (k < part.Count && part[k].Is("CURSOR", "INSENSITIVE", "SCROLL") || (k < part.Count && part.Skip(k).Any(n => n.Is("CURSOR")) && part.Any(n => n.Is("FOR"))))
                {
                    int forAt = part.FindIndex(n => n.Is("FOR"));
                    cursorQueries[name] = part.Skip(forAt + 1).ToList();
                    continue;
                }
                if (k < part.Count && part[k].Is("TABLE"))
                    throw new SqlStandInException("Table variables are not supported by the stand-in.");
                int eq = part.FindIndex(n => n.IsOp("="));
                vars[name] = eq > 0 ? evalExpr(part.Skip(eq + 1).ToList()) : DBNull.Value;
            }
        }

        private void openCursor(List<Node> nodes)
        {
            string name = nodes.Last().Name;
            List<Node> q;
            if (name == null || !cursorQueries.TryGetValue(name, out q))
                throw new SqlStandInException("A cursor with the name '" + name + "' does not exist.");
            var r = TSqlRewriter.Rewrite(q);
            var table = query(TSql.Render(r), r);
            cursors[name] = Tuple.Create(table, -1);
        }

        private void fetch(List<Node> nodes)
        {
            int fromAt = nodes.FindIndex(n => n.Is("FROM"));
            int intoAt = nodes.FindIndex(n => n.Is("INTO"));
            string name = nodes[fromAt < 0 ? 1 : fromAt + 1].Name;
            if (name != null && name.Equals("GLOBAL", StringComparison.OrdinalIgnoreCase)) name = nodes[fromAt + 2].Name;
            Tuple<DataTable, int> c;
            if (name == null || !cursors.TryGetValue(name, out c))
                throw new SqlStandInException("A cursor with the name '" + name + "' does not exist.");
            // Every FETCH moves one row forward, whatever direction word it names. SQL Server also
            // honours PRIOR, FIRST, LAST, ABSOLUTE and RELATIVE on scroll cursors.
            int row = c.Item2 + 1;
            cursors[name] = Tuple.Create(c.Item1, row);
            if (row >= c.Item1.Rows.Count)
            {
                fetchStatus = -1;
                return;
            }
            fetchStatus = 0;
            if (intoAt > 0)
            {
                var targets = TSql.SplitCommas(nodes.Skip(intoAt + 1).ToList());
                for (int i = 0; i < targets.Count && i < c.Item1.Columns.Count; i++)
                    assign(targets[i][0].Tok.Text, c.Item1.Rows[row][i]);
            }
        }

        /// <summary>
        /// SELECT: plain, with variable assignment (SELECT @x = ...), or SELECT ... INTO table.
        /// </summary>
        private void select(List<Node> nodes)
        {
            int k = 1;
            if (k < nodes.Count && nodes[k].Is("DISTINCT", "ALL")) k++;
            if (k < nodes.Count && nodes[k].Is("TOP")) k += 2;
            int from = indexOfTop(nodes, "FROM", k);
            int into = indexOfTop(nodes, "INTO", k);
            int listEnd = from < 0 ? nodes.Count : from;
            if (into > 0 && (from < 0 || into < from))
            {
                // SELECT cols INTO new_table FROM ...
                int nameEnd = into + 1;
                while (nameEnd < nodes.Count && (nodes[nameEnd].IsKind(TokKind.Word) || nodes[nameEnd].IsKind(TokKind.Quoted) || nodes[nameEnd].IsKind(TokKind.Dot)) && !nodes[nameEnd].Is("FROM")) nameEnd++;
                string table = TSql.ObjectName(TSql.Render(nodes.Skip(into + 1).Take(nameEnd - into - 1)));
                var q = nodes.Take(into).Concat(nodes.Skip(nameEnd)).ToList();
                var r = TSqlRewriter.Rewrite(q);
                bool temp = table.StartsWith("#");
                run("CREATE " + (temp ? "TEMP " : "") + "TABLE " + Tok.QuoteName(table) + " AS " + TSql.Render(r), r);
                RowsAffected = Math.Max(RowsAffected, 0) + (int)scalarLong("SELECT count(*) FROM " + Tok.QuoteName(table));
                return;
            }
            var items = TSql.SplitCommas(nodes.Skip(k).Take(listEnd - k).ToList());
            if (items.Count > 0 && items[0].Count > 1 && items[0][0].Tok != null && items[0][0].Tok.Text.StartsWith("@") &&
                !items[0][0].Tok.Text.StartsWith("@@") && items[0][1].Tok != null && items[0][1].Tok.Kind == TokKind.Op && items[0][1].Tok.Text.EndsWith("="))
            {
                // SELECT @a = expr, @b = expr FROM ...: the last row's values are kept.
                var names = new List<string>();
                var ops = new List<string>();
                var exprs = new List<List<Node>>();
                foreach (var it in items)
                {
                    names.Add(it[0].Tok.Text);
                    ops.Add(it[1].Tok.Text);
                    exprs.Add(it.Skip(2).ToList());
                }
                var q = nodes.Take(k).ToList();
                q.AddRange(TSql.JoinCommas(exprs));
                q.AddRange(nodes.Skip(listEnd));
                var r = TSqlRewriter.Rewrite(q);
                var t = query(TSql.Render(r), r);
                if (t.Rows.Count > 0)
                {
                    var row = t.Rows[t.Rows.Count - 1];
                    for (int i = 0; i < names.Count; i++)
                    {
                        object v = row[i];
                        if (ops[i].Length == 2)
                            v = SqlValues.Arith(ops[i][0], vars.ContainsKey(names[i]) ? vars[names[i]] : DBNull.Value, v);
                        assign(names[i], v);
                    }
                }
                lastRowCount = t.Rows.Count;
                return;
            }
            var rw = TSqlRewriter.Rewrite(nodes);
            var result = query(TSql.Render(rw), rw);
            Results.Add(result);
            lastRowCount = result.Rows.Count;
        }

        private static int indexOfTop(List<Node> nodes, string word, int start)
        {
            for (int i = start; i < nodes.Count; i++)
                if (nodes[i].Is(word)) return i;
            return -1;
        }

        /// <summary>
        /// INSERT, UPDATE, DELETE and anything else that runs as it is after rewriting.
        /// </summary>
        private void dml(List<Node> nodes)
        {
            var first = nodes[0];
            if (first.Is("INSERT") && nodes.Count > 1 && !nodes[1].Is("INTO"))
                nodes.Insert(1, Node.W("INTO"));
            if (first.Is("INSERT"))
            {
                int sel = indexOfTop(nodes, "EXEC", 2);
                if (sel < 0) sel = indexOfTop(nodes, "EXECUTE", 2);
                if (sel > 0) throw new SqlStandInException("INSERT ... EXEC is not supported by the stand-in.");
            }
            if (first.Is("UPDATE")) nodes = DmlRewriter.Update(nodes);
            else if (first.Is("DELETE")) nodes = DmlRewriter.Delete(nodes);
            var r = TSqlRewriter.Rewrite(nodes);
            string sql = TSql.Render(r);
            using (var cmd = command(sql, r))
            using (var reader = cmd.ExecuteReader())
            {
                if (reader.FieldCount > 0)
                {
                    var t = ResultReader.Read(reader);
                    SqlFunctions.Check();
                    Results.Add(t);
                    lastRowCount = t.Rows.Count;
                    return;
                }
                SqlFunctions.Check();
                int n = reader.RecordsAffected;
                if (first.Is("INSERT", "UPDATE", "DELETE", "WITH"))
                {
                    if (n >= 0 && !noCount)
                        RowsAffected = Math.Max(RowsAffected, 0) + n;
                    lastRowCount = Math.Max(n, 0);
                }
            }
        }

        #endregion

        #region running SQLite

        private SqliteCommand command(string sql, List<Node> nodes)
        {
            SqlFunctions.PendingError = null;
            var cmd = conn.CreateCommand();
            cmd.Transaction = tx;
            cmd.CommandText = sql;
            if (nodes != null)
            {
                var seen = new HashSet<string>(StringComparer.Ordinal);
                collectVariables(nodes, seen);
                foreach (var name in seen)
                {
                    object v;
                    if (name.Equals("@__rowcount", StringComparison.OrdinalIgnoreCase)) v = lastRowCount;
                    else if (name.Equals("@__fetch_status", StringComparison.OrdinalIgnoreCase)) v = fetchStatus;
                    else if (name.Equals("@__error", StringComparison.OrdinalIgnoreCase)) v = 0L;
                    else if (!vars.TryGetValue(name, out v))
                        throw new SqlStandInException("Must declare the scalar variable \"" + name + "\".");
                    cmd.Parameters.Add(new SqliteParameter(name, SqlValues.ToSqlite(v)));
                }
            }
            return cmd;
        }

        private static void collectVariables(List<Node> nodes, HashSet<string> names)
        {
            foreach (var n in nodes)
            {
                if (n.IsGroup) collectVariables(n.Items, names);
                else if (n.Tok.Kind == TokKind.Word && n.Tok.Text.StartsWith("@") && !n.Tok.Text.StartsWith("@@") && n.Tok.Text.Length > 1)
                    names.Add(n.Tok.Text);
            }
        }

        /// <summary>
        /// Runs SQLite text that gives no rows.
        /// </summary>
        internal void run(string sql, List<Node> nodes = null)
        {
            using (var cmd = command(sql, nodes))
                cmd.ExecuteNonQuery();
            SqlFunctions.Check();
        }

        internal DataTable query(string sql, List<Node> nodes = null)
        {
            DataTable t;
            using (var cmd = command(sql, nodes))
            using (var reader = cmd.ExecuteReader())
                t = ResultReader.Read(reader);
            SqlFunctions.Check();
            return t;
        }

        internal object scalar(string sql, List<Node> nodes = null)
        {
            object v;
            using (var cmd = command(sql, nodes))
            using (var reader = cmd.ExecuteReader())
                v = !reader.Read() || reader.FieldCount == 0 ? DBNull.Value : ResultReader.Raw(reader, 0);
            SqlFunctions.Check();
            return v;
        }

        internal long scalarLong(string sql, params object[] args)
        {
            using (var cmd = conn.CreateCommand())
            {
                cmd.Transaction = tx;
                cmd.CommandText = sql;
                for (int i = 0; i < args.Length; i++) cmd.Parameters.Add(new SqliteParameter("@p" + i, args[i]));
                var v = cmd.ExecuteScalar();
                return v == null || v is DBNull ? 0 : Convert.ToInt64(v, CultureInfo.InvariantCulture);
            }
        }

        internal DataTable queryArgs(string sql, params object[] args)
        {
            using (var cmd = conn.CreateCommand())
            {
                cmd.Transaction = tx;
                cmd.CommandText = sql;
                for (int i = 0; i < args.Length; i++) cmd.Parameters.Add(new SqliteParameter("@p" + i, args[i]));
                using (var reader = cmd.ExecuteReader())
                    return ResultReader.Read(reader);
            }
        }

        internal void runArgs(string sql, params object[] args)
        {
            using (var cmd = conn.CreateCommand())
            {
                cmd.Transaction = tx;
                cmd.CommandText = sql;
                for (int i = 0; i < args.Length; i++) cmd.Parameters.Add(new SqliteParameter("@p" + i, args[i]));
                cmd.ExecuteNonQuery();
            }
        }

        #endregion
    }
}

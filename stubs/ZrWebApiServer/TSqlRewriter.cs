// Stand-in for the application's web service: rewrites the SQL Server forms found in expressions
// and queries (TOP, ISNULL, GETDATE(), [dbo]., [names], CONVERT/CAST, OBJECT_ID, "+" between
// strings, FOR XML PATH('') ...) into SQLite's dialect.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZrWebApiServer
{
    /// <summary>
    /// Expression and query rewriting from T-SQL to SQLite.
    /// </summary>
    public static class TSqlRewriter
    {
        private static readonly HashSet<string> hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "NOLOCK", "READPAST", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "TABLOCK", "TABLOCKX", "NOWAIT",
            "PAGLOCK", "READCOMMITTED", "READUNCOMMITTED", "REPEATABLEREAD", "SERIALIZABLE", "XLOCK", "INDEX",
            "FORCESEEK", "FORCESCAN"
        };

        private static readonly HashSet<string> datePartFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "DATEADD", "DATEDIFF", "DATEPART", "DATENAME", "DATEDIFF_BIG"
        };

        /// <summary>
        /// Rewrites one statement or expression.
        /// </summary>
        public static List<Node> Rewrite(List<Node> nodes)
        {
            return structure(tokens(nodes));
        }

        public static string RewriteText(List<Node> nodes)
        {
            return TSql.Render(Rewrite(nodes));
        }

        /// <summary>
        /// Builds nodes from SQL text in which the words __ARG0, __ARG1 ... stand for the given
        /// node lists.
        /// </summary>
        public static List<Node> Template(string sql, params List<Node>[] args)
        {
            return substitute(TSql.Parse(sql), args);
        }

        private static List<Node> substitute(List<Node> nodes, List<Node>[] args)
        {
            var r = new List<Node>();
            foreach (var n in nodes)
            {
                if (n.IsGroup)
                {
                    r.Add(Node.Group(substitute(n.Items, args)));
                    continue;
                }
                if (n.Tok.Kind == TokKind.Word && n.Tok.Text.StartsWith("__ARG", StringComparison.Ordinal))
                {
                    int k = int.Parse(n.Tok.Text.Substring(5));
                    r.AddRange(args[k]);
                    continue;
                }
                r.Add(n);
            }
            return r;
        }

        #region token forms

        private static List<Node> tokens(List<Node> nodes)
        {
            var r = new List<Node>();
            for (int i = 0; i < nodes.Count; i++)
            {
                var n = nodes[i];
                var next = i + 1 < nodes.Count ? nodes[i + 1] : null;
                if (n.IsGroup)
                {
                    // Table hints written as "(NOLOCK)" after a table name.
                    if (n.Items.Count > 0 && n.Items[0].Tok != null && n.Items[0].Tok.Kind == TokKind.Word && hints.Contains(n.Items[0].Tok.Text) &&
                        r.Count > 0 && (r[r.Count - 1].IsKind(TokKind.Word) || r[r.Count - 1].IsKind(TokKind.Quoted)) && !r[r.Count - 1].Is("WITH"))
                        continue;
                    r.Add(Node.Group(tokens(n.Items)));
                    continue;
                }
                var t = n.Tok;
                // [dbo].X, dbo.X, DB.dbo.X
                if ((t.Kind == TokKind.Word || t.Kind == TokKind.Quoted) && string.Equals(t.Text, "dbo", StringComparison.OrdinalIgnoreCase) &&
                    next != null && next.IsKind(TokKind.Dot))
                {
                    if (r.Count >= 2 && r[r.Count - 1].IsKind(TokKind.Dot) && (r[r.Count - 2].IsKind(TokKind.Word) || r[r.Count - 2].IsKind(TokKind.Quoted)) &&
                        !(r.Count >= 3 && r[r.Count - 3].IsKind(TokKind.Dot)))
                        r.RemoveRange(r.Count - 2, 2);
                    i++;
                    continue;
                }
                // A date range bound written in the client's short date form ('12/14/2026',
                // '2026/12/14'): SQL Server reads it as a date; the stand-in stores dates as
                // 'yyyy-MM-dd HH:mm:ss.fff', so the bound is compared in that form.
                DateTime shortDate;
                if (t.Kind == TokKind.String && r.Count > 0 && (r[r.Count - 1].IsOp(">=") || r[r.Count - 1].IsOp("<=") || r[r.Count - 1].IsOp(">") || r[r.Count - 1].IsOp("<")) &&
                    t.Text.Contains("/") && DateTime.TryParseExact(t.Text.Trim(), new[] { "M/d/yyyy", "yyyy/M/d", "M/d/yyyy H:mm:ss", "yyyy/M/d H:mm:ss" },
                        System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out shortDate))
                {
                    r.Add(Node.S(shortDate.ToString(shortDate.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)));
                    continue;
                }
                // LIKE 'T[_]Log[_]%': SQLite's LIKE has no bracket classes, so a class of one
                // character ([_], [%], [[]) becomes that character, escaped with ESCAPE '!'.
                if (t.Kind == TokKind.String && t.Text.Contains("[") && r.Count > 0 && r[r.Count - 1].Is("LIKE") &&
                    (next == null || !(next.Is("ESCAPE") || next.IsKind(TokKind.Op))))
                {
                    r.Add(Node.S(System.Text.RegularExpressions.Regex.Replace(t.Text, @"\[(.)\]|!",
                        m => m.Value == "!" ? "!!" : ("%_!".Contains(m.Groups[1].Value) ? "!" : "") + m.Groups[1].Value)));
                    r.Add(Node.W("ESCAPE"));
                    r.Add(Node.S("!"));
                    continue;
                }
                if (t.Kind == TokKind.Dot && next != null && next.IsKind(TokKind.Dot) && r.Count > 0)
                {
                    // DB..X
                    r.RemoveAt(r.Count - 1);
                    i++;
                    continue;
                }
                // sys.columns, INFORMATION_SCHEMA.COLUMNS: views of the stand-in with those names.
                if (t.Kind == TokKind.Word && (t.Is("sys") || t.Is("INFORMATION_SCHEMA")) && next != null && next.IsKind(TokKind.Dot) &&
                    i + 2 < nodes.Count && nodes[i + 2].Name != null)
                {
                    string view = t.Is("sys") ? "sys." + nodes[i + 2].Name.ToLowerInvariant() : "INFORMATION_SCHEMA." + nodes[i + 2].Name.ToUpperInvariant();
                    if (t.Is("sys") && (view == "sys.sysobjects" || view == "sys.syscolumns" || view == "sys.syscomments"))
                        view = view.Substring(4);
                    r.Add(Node.Q(view));
                    i += 2;
                    continue;
                }
                if (t.Kind == TokKind.Word && hints.Contains("NOLOCK") && t.Is("WITH") && next != null && next.IsGroup && next.Items.Count > 0 &&
                    next.Items[0].Tok != null && next.Items[0].Tok.Kind == TokKind.Word && hints.Contains(next.Items[0].Tok.Text))
                {
                    i++;
                    continue;
                }
                if (t.Kind == TokKind.Word)
                {
                    string u = t.Upper;
                    bool call = next != null && next.IsGroup;
                    if (u.StartsWith("@@", StringComparison.Ordinal))
                    {
                        switch (u)
                        {
                            case "@@IDENTITY": r.AddRange(Template("last_insert_rowid()")); continue;
                            case "@@ROWCOUNT": r.Add(Node.W("@__rowcount")); continue;
                            case "@@FETCH_STATUS": r.Add(Node.W("@__fetch_status")); continue;
                            case "@@ERROR": r.Add(Node.W("@__error")); continue;
                            // @@TRANCOUNT is always 1 here, whereas SQL Server gives the number of
                            // open transactions on the connection, which is 0 outside a
                            // transaction.
                            case "@@TRANCOUNT": r.Add(new Node(new Tok(TokKind.Number, "1"))); continue;
                            // @@SPID is always 1 here, whereas SQL Server gives the session id of
                            // the current connection, so it differs between connections.
                            case "@@SPID": r.Add(new Node(new Tok(TokKind.Number, "1"))); continue;
                            // @@VERSION and @@SERVERNAME give fixed text here, not the server's
                            // version string and instance name as in SQL Server.
                            case "@@VERSION": r.Add(Node.S("ZrWebApiServer stand-in on SQLite")); continue;
                            case "@@SERVERNAME": r.Add(Node.S("127.0.0.1")); continue;
                        }
                    }
                    if (u == "CURRENT_TIMESTAMP" && !call)
                    {
                        r.AddRange(Template("getdate()"));
                        continue;
                    }
                    if (call)
                    {
                        var args = next.Items;
                        switch (u)
                        {
                            case "ISNULL":
                                r.Add(Node.W("ifnull"));
                                continue;
                            case "GETDATE":
                            case "SYSDATETIME":
                                r.Add(Node.W("getdate"));
                                continue;
                            case "GETUTCDATE":
                            case "SYSUTCDATETIME":
                                r.Add(Node.W("getutcdate"));
                                continue;
                            // The argument list is skipped (i++), so IDENT_CURRENT ignores its
                            // table name and gives the connection's last inserted rowid. SQL
                            // Server's IDENT_CURRENT('t') gives the last identity value generated
                            // for table t in any session.
                            case "SCOPE_IDENTITY":
                            case "IDENT_CURRENT":
                                r.AddRange(Template("last_insert_rowid()"));
                                i++;
                                continue;
                            case "COUNT_BIG":
                                r.Add(Node.W("count"));
                                continue;
                            case "LEFT":
                            case "RIGHT":
                                // LEFT and RIGHT are join words to SQLite, so the functions go by other names.
                                r.Add(Node.W(u == "LEFT" ? "__left" : "__right"));
                                continue;
                            case "CONVERT":
                            case "TRY_CONVERT":
                                {
                                    var parts = TSql.SplitCommas(args);
                                    var inner = new List<List<Node>> { new List<Node> { Node.S(typeText(parts[0])) } };
                                    foreach (var p in parts.Skip(1)) inner.Add(tokens(p));
                                    r.Add(Node.W(u == "CONVERT" ? "__convert" : "__tryconvert"));
                                    r.Add(Node.Group(TSql.JoinCommas(inner)));
                                    i++;
                                    continue;
                                }
                            case "CAST":
                            case "TRY_CAST":
                                {
                                    int asAt = args.FindLastIndex(x => x.Is("AS"));
                                    if (asAt > 0)
                                    {
                                        var expr = tokens(args.Take(asAt).ToList());
                                        var type = typeText(args.Skip(asAt + 1).ToList());
                                        r.Add(Node.W(u == "CAST" ? "__convert" : "__tryconvert"));
                                        r.Add(Node.Group(TSql.JoinCommas(new[] { new List<Node> { Node.S(type) }, expr })));
                                        i++;
                                        continue;
                                    }
                                    break;
                                }
                            case "OBJECT_ID":
                                {
                                    var parts = TSql.SplitCommas(args).Select(tokens).ToList();
                                    // The catalog columns are renamed so that names in the argument still
                                    // refer to the outer query.
                                    List<Node> g = parts.Count > 1
                                        ? Template("SELECT __oid FROM (SELECT id AS __oid, name AS __oname, xtype AS __otype FROM sysobjects) WHERE __oname = __objname(__ARG0) AND __otype = __objtype(__ARG1)", parts[0], parts[1])
                                        : Template("SELECT __oid FROM (SELECT id AS __oid, name AS __oname FROM sysobjects) WHERE __oname = __objname(__ARG0)", parts[0]);
                                    r.Add(Node.Group(g));
                                    i++;
                                    continue;
                                }
                            case "OBJECT_NAME":
                                {
                                    r.Add(Node.Group(Template("SELECT __oname FROM (SELECT id AS __oid, name AS __oname FROM sysobjects) WHERE __oid = (__ARG0)", tokens(args))));
                                    i++;
                                    continue;
                                }
                            case "OBJECTPROPERTY":
                                {
                                    var parts = TSql.SplitCommas(args).Select(tokens).ToList();
                                    string prop = parts.Count > 1 && parts[1].Count == 1 && parts[1][0].IsKind(TokKind.String) ? parts[1][0].Tok.Text : "";
                                    string xtype = null;
                                    if (prop.Equals("IsUserTable", StringComparison.OrdinalIgnoreCase) || prop.Equals("IsTable", StringComparison.OrdinalIgnoreCase)) xtype = "U";
                                    else if (prop.Equals("IsView", StringComparison.OrdinalIgnoreCase)) xtype = "V";
                                    else if (prop.Equals("IsProcedure", StringComparison.OrdinalIgnoreCase)) xtype = "P";
                                    else if (prop.Equals("IsTrigger", StringComparison.OrdinalIgnoreCase)) xtype = "TR";
                                    // Any property other than the four table, view, procedure and
                                    // trigger tests gives 0 here, whereas SQL Server gives that
                                    // property's actual value, or NULL for an unknown property or
                                    // object.
                                    if (xtype == null)
                                        r.Add(new Node(new Tok(TokKind.Number, "0")));
                                    else
                                        r.Add(Node.Group(Template("SELECT count(*) FROM (SELECT id AS __oid FROM sysobjects WHERE xtype = '" + xtype + "') WHERE __oid = (__ARG0)", parts[0])));
                                    i++;
                                    continue;
                                }
                            case "COLUMNPROPERTY":
                                {
                                    // COLUMNPROPERTY(id, column, 'PRECISION'): the column's length as syscolumns
                                    // gives it; other properties give 0.
                                    var parts = TSql.SplitCommas(args).Select(tokens).ToList();
                                    string prop = parts.Count > 2 && parts[2].Count == 1 && parts[2][0].IsKind(TokKind.String) ? parts[2][0].Tok.Text : "";
                                    if (parts.Count == 3 && prop.Equals("PRECISION", StringComparison.OrdinalIgnoreCase))
                                        r.Add(Node.Group(Template("SELECT __clen FROM (SELECT c.length AS __clen, c.name AS __cname, c.id AS __cid FROM syscolumns c) WHERE __cid = (__ARG0) AND __cname = (__ARG1)", parts[0], parts[1])));
                                    else
                                        r.Add(new Node(new Tok(TokKind.Number, "0")));
                                    i++;
                                    continue;
                                }
                            case "COL_LENGTH":
                                {
                                    var parts = TSql.SplitCommas(args).Select(tokens).ToList();
                                    if (parts.Count == 2)
                                    {
                                        r.Add(Node.Group(Template("SELECT __clen FROM (SELECT c.length AS __clen, c.name AS __cname, o.name AS __oname FROM syscolumns c JOIN sysobjects o ON o.id = c.id) WHERE __oname = __objname(__ARG0) AND __cname = __ARG1", parts[0], parts[1])));
                                        i++;
                                        continue;
                                    }
                                    break;
                                }
                        }
                        if (datePartFunctions.Contains(u) && args.Count > 0 && args[0].Tok != null && (args[0].Tok.Kind == TokKind.Word || args[0].Tok.Kind == TokKind.Quoted))
                        {
                            var items = tokens(args);
                            items[0] = Node.S(args[0].Tok.Text);
                            r.Add(Node.W(t.Text));
                            r.Add(Node.Group(items));
                            i++;
                            continue;
                        }
                    }
                }
                r.Add(n);
            }
            return r;
        }

        /// <summary>
        /// The text of a type name such as [nvarchar](50) or varchar(max).
        /// </summary>
        private static string typeText(List<Node> nodes)
        {
            var parts = new List<string>();
            foreach (var n in nodes)
            {
                if (n.IsGroup) parts.Add("(" + string.Join(",", TSql.SplitCommas(n.Items).Select(p => TSql.Render(p).ToLowerInvariant())) + ")");
                else parts.Add((parts.Count > 0 ? " " : "") + n.Tok.Text.ToLowerInvariant());
            }
            return string.Concat(parts).Trim();
        }

        #endregion

        #region structure

        private static List<Node> structure(List<Node> nodes)
        {
            var list = new List<Node>(nodes.Count);
            foreach (var n in nodes)
                list.Add(n.IsGroup ? Node.Group(structure(n.Items)) : n);

            // (SELECT ... FOR XML PATH(''), TYPE).value('.', 'nvarchar(max)')
            for (int i = 0; i + 3 < list.Count; i++)
            {
                if (list[i].IsGroup && list[i + 1].IsKind(TokKind.Dot) && list[i + 2].Is("value") && list[i + 3].IsGroup)
                    list.RemoveRange(i + 1, 3);
            }

            list = outerApply(list);
            list = selectAliases(list);
            list = orderByNames(list);
            list = top(list);
            list = chains(list);
            list = forXmlPath(list);
            return list;
        }

        /// <summary>
        /// FROM a OUTER APPLY (SELECT TOP 1 x, y FROM b WHERE ...) t (SQLite has no APPLY): the
        /// clause goes, and each t.x becomes the scalar subquery (SELECT x FROM b WHERE ... LIMIT 1),
        /// which gives NULL where the applied query has no row, as OUTER APPLY does; with
        /// SELECT TOP 1 * every t.x is read so. CROSS APPLY keeps only the rows for which the
        /// applied query has a row: its clause becomes JOIN (SELECT 1) ON EXISTS (the query).
        /// </summary>
        private static List<Node> outerApply(List<Node> list)
        {
            for (int i = 0; i + 3 < list.Count; i++)
            {
                if (!list[i].Is("OUTER", "CROSS") || !list[i + 1].Is("APPLY") || !list[i + 2].IsGroup) continue;
                var sub = list[i + 2].Items;
                int aliasAt = list[i + 3].Is("AS") ? i + 4 : i + 3;
                if (aliasAt >= list.Count || list[aliasAt].Name == null) continue;
                int from = sub.FindIndex(x => x.Is("FROM"));
                int limit = sub.FindLastIndex(x => x.Is("LIMIT"));
                // Only a query of one row (TOP 1, already LIMIT 1 here) is a plain scalar per column.
                if (!sub.Count.Equals(0) && sub[0].Is("SELECT") && from > 1 && limit > from && limit + 1 < sub.Count && sub[limit + 1].Tok != null && sub[limit + 1].Tok.Text == "1")
                {
                    var columns = new Dictionary<string, List<Node>>(StringComparer.OrdinalIgnoreCase);
                    foreach (var c in TSql.SplitCommas(sub.Skip(1).Take(from - 1).ToList()))
                    {
                        int asAt = c.FindLastIndex(x => x.Is("AS"));
                        string name = asAt >= 0 && asAt + 1 < c.Count ? c[asAt + 1].Name : c[c.Count - 1].Name;
                        var expr = asAt >= 0 ? c.Take(asAt).ToList() : c;
                        if (name == null) continue;
                        var scalar = new List<Node> { Node.W("SELECT") };
                        scalar.AddRange(expr);
                        scalar.AddRange(sub.Skip(from));
                        columns[name] = scalar;
                    }
                    string alias = list[aliasAt].Name;
                    bool cross = list[i].Is("CROSS");
                    list.RemoveRange(i, aliasAt - i + 1);
                    if (cross) list.InsertRange(i, Template("JOIN (SELECT 1) ON EXISTS __ARG0", new List<Node> { Node.Group(sub) }));
                    list = replaceApplied(list, alias, columns, from == 2 && sub[1].IsOp("*") ? sub.Skip(from).ToList() : null);
                    i--;
                    continue;
                }
                var joined = decorrelate(sub, list[aliasAt]);
                if (joined == null) continue;
                if (list[i].Is("OUTER")) joined.Insert(0, Node.W("LEFT"));
                list.RemoveRange(i, aliasAt - i + 1);
                list.InsertRange(i, joined);
            }
            return list;
        }

        /// <summary>
        /// An applied query that groups and is tied to the outer rows only by equalities of its
        /// WHERE (... WHERE k = a.k AND x = 0 GROUP BY g) does not depend on the outer row otherwise:
        /// the equalities go, their inner sides are selected as __apply0, __apply1 ... and grouped
        /// by too, and the clause becomes JOIN (the query) t ON t.__apply0 = a.k ... (LEFT JOIN for
        /// OUTER APPLY); null for any other form.
        /// </summary>
        private static List<Node> decorrelate(List<Node> sub, Node alias)
        {
            int from = sub.FindIndex(x => x.Is("FROM"));
            int where = sub.FindIndex(x => x.Is("WHERE"));
            int group = sub.FindIndex(x => x.Is("GROUP"));
            if (sub.Count == 0 || !sub[0].Is("SELECT") || from < 1 || where < from || group < where ||
                sub.Skip(where).Take(group - where).Any(x => x.Is("OR", "CASE", "BETWEEN"))) return null;
            // Names of the query's own FROM; a qualifier not among them is the outer query's.
            var own = new HashSet<string>(sub.Skip(from).Take(where - from).Where(x => x.Name != null).Select(x => x.Name), StringComparer.OrdinalIgnoreCase);
            Func<List<Node>, bool> outer = null;
            outer = ns => ns.Where((x, k) => x.IsGroup ? outer(x.Items) : x.Name != null && !own.Contains(x.Name) && k + 1 < ns.Count && ns[k + 1].IsKind(TokKind.Dot)).Any();
            var keep = new List<List<Node>>();
            var keys = new List<List<Node>>();
            var on = new List<Node>();
            var conj = new List<Node>();
            foreach (var n in sub.Skip(where + 1).Take(group - where - 1).Concat(new[] { Node.W("AND") }))
            {
                if (!n.Is("AND")) { conj.Add(n); continue; }
                int eq = conj.FindIndex(x => x.IsOp("="));
                var left = conj.Take(Math.Max(eq, 0)).ToList();
                var right = conj.Skip(eq + 1).ToList();
                bool outerLeft = outer(left);
                if (!outer(conj)) keep.Add(conj);
                else if (eq > 0 && (outerLeft ? left.Count == 3 && !outer(right) : right.Count == 3))
                {
                    keys.Add(outerLeft ? right : left);
                    if (on.Count > 0) on.Add(Node.W("AND"));
                    on.AddRange(new[] { alias, new Node(new Tok(TokKind.Dot, ".")), Node.W("__apply" + (keys.Count - 1)), new Node(new Tok(TokKind.Op, "=")) });
                    on.AddRange(outerLeft ? left : right);
                }
                else return null;
                conj = new List<Node>();
            }
            if (keys.Count == 0) return null;
            int groupEnd = sub.FindIndex(group, x => x.Is("HAVING", "ORDER", "LIMIT"));
            if (groupEnd < 0) groupEnd = sub.Count;
            var q = sub.Take(from).ToList();
            for (int k = 0; k < keys.Count; k++)
                q.AddRange(new[] { Node.Comma() }.Concat(keys[k]).Concat(new[] { Node.W("AS"), Node.W("__apply" + k) }));
            q.AddRange(sub.Skip(from).Take(where - from));
            if (keep.Count > 0) q.Add(Node.W("WHERE"));
            for (int k = 0; k < keep.Count; k++)
                q.AddRange(k == 0 ? keep[k] : new[] { Node.W("AND") }.Concat(keep[k]));
            q.AddRange(sub.Skip(group).Take(groupEnd - group));
            foreach (var key in keys) q.AddRange(new[] { Node.Comma() }.Concat(key));
            q.AddRange(sub.Skip(groupEnd));
            if (outer(q)) return null;
            var r = new List<Node> { Node.W("JOIN"), Node.Group(q), alias, Node.W("ON") };
            r.AddRange(on);
            return r;
        }

        private static List<Node> replaceApplied(List<Node> nodes, string alias, Dictionary<string, List<Node>> columns, List<Node> starFrom)
        {
            var r = new List<Node>();
            for (int i = 0; i < nodes.Count; i++)
            {
                var n = nodes[i];
                if (n.IsGroup)
                {
                    r.Add(Node.Group(replaceApplied(n.Items, alias, columns, starFrom)));
                    continue;
                }
                if (n.Name != null && string.Equals(n.Name, alias, StringComparison.OrdinalIgnoreCase) && i + 2 < nodes.Count &&
                    nodes[i + 1].IsKind(TokKind.Dot) && nodes[i + 2].Name != null && (columns.ContainsKey(nodes[i + 2].Name) || starFrom != null))
                {
                    r.Add(Node.Group(columns.ContainsKey(nodes[i + 2].Name) ? columns[nodes[i + 2].Name] : new[] { Node.W("SELECT"), nodes[i + 2] }.Concat(starFrom)));
                    i += 2;
                    continue;
                }
                r.Add(n);
            }
            return r;
        }

        /// <summary>
        /// A column written "name = expr" in a SELECT list (T-SQL's alias form) becomes
        /// "expr AS name"; "@variable = expr" stays an assignment.
        /// </summary>
        private static List<Node> selectAliases(List<Node> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (!list[i].Is("SELECT")) continue;
                int start = i + 1;
                int end = start;
                while (end < list.Count && !list[end].Is("FROM", "INTO", "WHERE", "UNION", "ORDER", "GROUP", "HAVING", "EXCEPT", "INTERSECT", "SELECT") &&
                    !list[end].IsKind(TokKind.Semicolon))
                    end++;
                var items = TSql.SplitCommas(list.Skip(start).Take(end - start).ToList());
                if (!items.Any(c => c.Count > 2 && c[0].Name != null && !c[0].Name.StartsWith("@", StringComparison.Ordinal) && c[1].IsOp("="))) continue;
                var columns = items.Select(c =>
                {
                    if (c.Count <= 2 || c[0].Name == null || c[0].Name.StartsWith("@", StringComparison.Ordinal) || !c[1].IsOp("=")) return c;
                    var moved = c.Skip(2).ToList();
                    moved.Add(Node.W("AS"));
                    moved.Add(Node.Q(c[0].Name));
                    return moved;
                }).ToList();
                var joined = TSql.JoinCommas(columns);
                list.RemoveRange(start, end - start);
                list.InsertRange(start, joined);
                i = start + joined.Count - 1;
            }
            return list;
        }

        /// <summary>
        /// ORDER BY name where one column of the select list is t.name: SQL Server sorts by that
        /// column; SQLite looks a bare name up in the joined tables first (ambiguous where two have
        /// it), so the column is given "AS name", which SQLite's ORDER BY reads before the tables.
        /// </summary>
        private static List<Node> orderByNames(List<Node> list)
        {
            int sel = list.FindIndex(x => x.Is("SELECT"));
            int from = list.FindIndex(x => x.Is("FROM"));
            int order = list.FindIndex(x => x.Is("ORDER"));
            if (sel < 0 || from < sel || order < from || list.Any(x => x.Is("UNION", "EXCEPT", "INTERSECT"))) return list;
            int end = list.FindIndex(order, x => x.Is("LIMIT", "OFFSET", "FOR", "OPTION") || x.IsKind(TokKind.Semicolon));
            if (end < 0) end = list.Count;
            var items = TSql.SplitCommas(list.Skip(sel + 1).Take(from - sel - 1).ToList());
            foreach (var term in TSql.SplitCommas(list.Skip(order + 2).Take(end - order - 2).ToList()))
            {
                if (term.Count == 0 || term[0].Name == null || term.Count > 2 || term.Count == 2 && !term[1].Is("ASC", "DESC")) continue;
                var named = items.Where(c => c.Count > 0 && string.Equals(c[c.Count - 1].Name, term[0].Name, StringComparison.OrdinalIgnoreCase)).ToList();
                if (named.Count != 1 || named[0].Count < 3 || !named[0][named[0].Count - 2].IsKind(TokKind.Dot)) continue;
                var column = named[0][named[0].Count - 1];
                named[0].AddRange(new[] { Node.W("AS"), new Node(new Tok(column.Tok.Kind, column.Tok.Text)) });
                var joined = TSql.JoinCommas(items);
                list.RemoveRange(sel + 1, from - sel - 1);
                list.InsertRange(sel + 1, joined);
                return orderByNames(list);
            }
            return list;
        }

        /// <summary>
        /// SELECT [DISTINCT] TOP n ... becomes SELECT ... LIMIT n.
        /// </summary>
        private static List<Node> top(List<Node> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (!list[i].Is("SELECT")) continue;
                int k = i + 1;
                if (k < list.Count && list[k].Is("DISTINCT", "ALL")) k++;
                if (k >= list.Count || !list[k].Is("TOP")) continue;
                int s = k;
                k++;
                if (k >= list.Count) break;
                var limit = new List<Node> { list[k] };
                if (list[k].IsGroup) limit = list[k].Items;
                k++;
                bool percent = false;
                // With PERCENT, the TOP clause is removed and no LIMIT is added, so every row is
                // returned. SQL Server returns only that percentage of the rows.
                if (k < list.Count && list[k].Is("PERCENT")) { percent = true; k++; }
                // WITH TIES is dropped, so LIMIT n returns exactly n rows, whereas SQL Server also
                // returns the further rows that tie with the last one on the ORDER BY.
                if (k + 1 < list.Count && list[k].Is("WITH") && list[k + 1].Is("TIES")) k += 2;
                list.RemoveRange(s, k - s);
                if (!percent)
                {
                    int end = list.Count;
                    while (end > 0 && list[end - 1].IsKind(TokKind.Semicolon)) end--;
                    var add = new List<Node> { Node.W("LIMIT") };
                    add.AddRange(limit);
                    // SELECT TOP n ... UNION ALL SELECT TOP m ...: each TOP limits its own SELECT; the
                    // last one ends at the ORDER BY, which sorts the whole.
                    int union = list.FindIndex(i, x => x.Is("UNION", "EXCEPT", "INTERSECT"));
                    if (union < 0 && list.FindLastIndex(i, x => x.Is("UNION", "EXCEPT", "INTERSECT")) >= 0)
                        union = list.FindIndex(i, x => x.Is("ORDER")) > i ? list.FindIndex(i, x => x.Is("ORDER")) : end;
                    if (union > i)
                    {
                        var first = list.GetRange(i, union - i);
                        first.AddRange(add);
                        list.RemoveRange(i, union - i);
                        list.InsertRange(i, Template("SELECT * FROM __ARG0", new List<Node> { Node.Group(first) }));
                    }
                    else list.InsertRange(end, add);
                }
            }
            return list;
        }

        /// <summary>
        /// SELECT expr FROM ... FOR XML PATH('') becomes a group_concat over the rows.
        /// </summary>
        private static List<Node> forXmlPath(List<Node> list)
        {
            int f = -1;
            for (int i = 0; i + 2 < list.Count; i++)
            {
                if (list[i].Is("FOR") && list[i + 1].Is("XML") && list[i + 2].Is("PATH"))
                {
                    f = i;
                    break;
                }
            }
            if (f < 0) return list;
            int sel = list.FindIndex(x => x.Is("SELECT"));
            int from = list.FindIndex(x => x.Is("FROM"));
            if (sel < 0 || sel > f) return list;
            int end = f + 3;
            if (end < list.Count && list[end].IsGroup) end++;
            while (end + 1 < list.Count && list[end].IsKind(TokKind.Comma) && list[end + 1].Is("TYPE", "ROOT", "ELEMENTS"))
            {
                end += 2;
                if (end < list.Count && list[end].IsGroup) end++;
            }
            List<Node> expr;
            List<Node> rest;
            if (from > sel && from < f)
            {
                expr = list.Skip(sel + 1).Take(from - sel - 1).ToList();
                rest = list.Skip(from).Take(f - from).ToList();
            }
            else
            {
                expr = list.Skip(sel + 1).Take(f - sel - 1).ToList();
                rest = new List<Node>();
            }
            int asAt = expr.FindLastIndex(x => x.Is("AS"));
            // The column alias is dropped here. In SQL Server, an alias such as AS x makes FOR XML
            // PATH wrap each value in <x>...</x> unless the alias is [text()] or unnamed.
            if (asAt > 0) expr = expr.Take(asAt).ToList();
            var inner = new List<Node> { Node.W("SELECT") };
            inner.AddRange(expr);
            inner.Add(Node.W("AS"));
            inner.Add(Node.W("__v"));
            inner.AddRange(rest);
            // The values are joined as they are. Without ", TYPE).value(...)", SQL Server's FOR
            // XML PATH('') returns XML text with & < > escaped as entities, and a non-empty
            // PATH('row') wraps each row in <row>; neither happens here.
            var repl = Template("SELECT group_concat(__v, '') FROM __ARG0", new List<Node> { Node.Group(inner) });
            var r = list.Take(sel).ToList();
            r.AddRange(repl);
            r.AddRange(list.Skip(end));
            return r;
        }

        /// <summary>
        /// Rewrites a + b (SQL Server's "+" adds numbers and joins strings) as __add(a, b), and
        /// a - b as __sub(a, b) (a date minus a number of days stays a date).
        /// </summary>
        private static List<Node> chains(List<Node> list)
        {
            var r = new List<Node>();
            var seg = new List<Node>();
            for (int i = 0; i < list.Count; i++)
            {
                var n = list[i];
                if (n.Is("CASE"))
                {
                    int depth = 0, j = i;
                    for (; j < list.Count; j++)
                    {
                        if (list[j].Is("CASE")) depth++;
                        else if (list[j].Is("END"))
                        {
                            depth--;
                            if (depth == 0) break;
                        }
                    }
                    if (j >= list.Count) j = list.Count - 1;
                    var inner = chains(list.Skip(i + 1).Take(j - i - 1).ToList());
                    seg.Add(n);
                    seg.AddRange(inner);
                    if (list[j].Is("END")) seg.Add(list[j]);
                    i = j;
                    continue;
                }
                if (isStopper(n, i + 1 < list.Count ? list[i + 1] : null))
                {
                    flush(seg, r);
                    r.Add(n);
                    continue;
                }
                seg.Add(n);
            }
            flush(seg, r);
            return r;
        }

        private static bool isStopper(Node n, Node next)
        {
            if (n.IsGroup) return false;
            var t = n.Tok;
            switch (t.Kind)
            {
                case TokKind.Comma:
                case TokKind.Semicolon:
                    return true;
                case TokKind.Op:
                    return !(t.Text == "+" || t.Text == "-" || t.Text == "*" || t.Text == "/" || t.Text == "%");
                case TokKind.Word:
                    if (t.Is("NULL")) return false;
                    if (t.Is("LEFT", "RIGHT") && next != null && next.IsGroup) return false;
                    return TSql.isKeyword(t.Text);
                default:
                    return false;
            }
        }

        private static void flush(List<Node> seg, List<Node> r)
        {
            // A column alias written without AS (SELECT MAX(n)+1 MaxSerialNum) stays outside the call.
            if (seg.Count > 2 && (seg[seg.Count - 1].IsKind(TokKind.Word) || seg[seg.Count - 1].IsKind(TokKind.Quoted))
                && (seg[seg.Count - 2].IsGroup || !(isOperator(seg[seg.Count - 2]) || seg[seg.Count - 2].IsKind(TokKind.Dot))))
            {
                var alias = seg[seg.Count - 1];
                seg.RemoveAt(seg.Count - 1);
                flush(seg, r);
                r.Add(alias);
                return;
            }
            if (seg.Count == 0) return;
            var pieces = new List<List<Node>>();
            var ops = new List<string>();
            var cur = new List<Node>();
            bool hasOp = false;
            for (int i = 0; i < seg.Count; i++)
            {
                var n = seg[i];
                bool binary = (n.IsOp("+") || n.IsOp("-")) && cur.Count > 0 && !isOperator(cur[cur.Count - 1]);
                if (binary)
                {
                    hasOp = true;
                    pieces.Add(cur);
                    ops.Add(n.Tok.Text);
                    cur = new List<Node>();
                    continue;
                }
                cur.Add(n);
            }
            pieces.Add(cur);
            if (!hasOp || pieces.Any(p => p.Count == 0))
            {
                r.AddRange(seg);
                seg.Clear();
                return;
            }
            // Left to right, as SQL Server groups a + b - c.
            var acc = pieces[0];
            for (int k = 0; k < ops.Count; k++)
            {
                var args = new List<Node>(acc);
                args.Add(Node.Comma());
                args.AddRange(pieces[k + 1]);
                acc = new List<Node> { Node.W(ops[k] == "+" ? "__add" : "__sub"), Node.Group(args) };
            }
            r.AddRange(acc);
            seg.Clear();
        }

        private static bool isOperator(Node n)
        {
            return n.Tok != null && n.Tok.Kind == TokKind.Op;
        }

        #endregion
    }
}

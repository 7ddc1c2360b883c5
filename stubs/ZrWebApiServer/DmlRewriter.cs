// Stand-in for the application's web service: rewrites SQL Server's UPDATE ... FROM and
// DELETE alias FROM ... joins into forms SQLite runs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZrWebApiServer
{
    /// <summary>
    /// UPDATE and DELETE shapes of T-SQL.
    /// </summary>
    public static class DmlRewriter
    {
        private static int indexOf(List<Node> nodes, string word, int start)
        {
            for (int i = Math.Max(start, 0); i < nodes.Count; i++)
                if (nodes[i].Is(word)) return i;
            return -1;
        }

        private static string lastName(IEnumerable<Node> nodes)
        {
            string name = null;
            foreach (var n in nodes)
            {
                if (n.Is("WITH")) break;
                if (n.IsKind(TokKind.Word) || n.IsKind(TokKind.Quoted)) name = n.Tok.Text;
            }
            return name;
        }

        /// <summary>
        /// Finds the table behind a name used as UPDATE/DELETE target in a FROM clause: its real
        /// name and the name it is called by (alias or itself).
        /// </summary>
        private static Tuple<string, string> findTarget(List<Node> from, string target)
        {
            for (int i = 0; i < from.Count; i++)
            {
                bool start = i == 0 || from[i - 1].Is("JOIN") || from[i - 1].IsKind(TokKind.Comma) || from[i - 1].Is("APPLY");
                if (!start || from[i].IsGroup || from[i].Name == null) continue;
                int j = i;
                string obj = from[j].Name;
                while (j + 2 < from.Count && from[j + 1].IsKind(TokKind.Dot) && from[j + 2].Name != null)
                {
                    j += 2;
                    obj = from[j].Name;
                }
                j++;
                if (j < from.Count && from[j].Is("AS")) j++;
                string alias = null;
                if (j < from.Count && (from[j].IsKind(TokKind.Quoted) || (from[j].IsKind(TokKind.Word) && !TSql.isKeyword(from[j].Tok.Text) && !from[j].Is("WITH"))))
                    alias = from[j].Name;
                if (alias != null && alias.Equals(target, StringComparison.OrdinalIgnoreCase)) return Tuple.Create(obj, alias);
                if (alias == null && obj.Equals(target, StringComparison.OrdinalIgnoreCase)) return Tuple.Create(obj, obj);
            }
            return null;
        }

        public static List<Node> Update(List<Node> nodes)
        {
            int setAt = indexOf(nodes, "SET", 1);
            if (setAt < 0) return nodes;
            int fromAt = indexOf(nodes, "FROM", setAt);
            int whereAt = indexOf(nodes, "WHERE", fromAt > 0 ? fromAt : setAt);
            int optionAt = indexOf(nodes, "OPTION", setAt);
            int end = optionAt > 0 ? optionAt : nodes.Count;
            int listEnd = fromAt > 0 ? fromAt : whereAt > 0 ? whereAt : end;
            var targetNodes = nodes.Skip(1).Take(setAt - 1).ToList();
            // UPDATE TOP is rejected here with an exception, although SQL Server itself runs
            // UPDATE TOP (n) statements.
            if (targetNodes.Count > 0 && targetNodes[0].Is("TOP"))
                throw new SqlStandInException("UPDATE TOP is not supported by the stand-in.");
            string target = lastName(targetNodes);
            var cols = new List<List<Node>>();
            var exprs = new List<List<Node>>();
            foreach (var a in TSql.SplitCommas(nodes.Skip(setAt + 1).Take(listEnd - setAt - 1).ToList()))
            {
                int eq = a.FindIndex(n => n.IsKind(TokKind.Op) && n.Tok.Text.EndsWith("="));
                if (eq <= 0) throw new SqlStandInException("Incorrect syntax near 'SET'.");
                var col = new List<Node> { a[eq - 1] };
                var expr = a.Skip(eq + 1).ToList();
                string op = a[eq].Tok.Text;
                if (op.Length == 2)
                {
                    var e = a.Take(eq).ToList();
                    e.Add(new Node(new Tok(TokKind.Op, op.Substring(0, 1))));
                    e.Add(Node.Group(expr));
                    expr = e;
                }
                cols.Add(col);
                exprs.Add(expr);
            }
            var where = whereAt > 0 ? nodes.Skip(whereAt + 1).Take(end - whereAt - 1).ToList() : null;
            var r = new List<Node> { Node.W("UPDATE") };
            if (fromAt < 0)
            {
                r.AddRange(targetNodes);
                r.Add(Node.W("SET"));
                r.AddRange(TSql.JoinCommas(cols.Select((c, i) => c.Concat(new[] { new Node(new Tok(TokKind.Op, "=")) }).Concat(exprs[i]).ToList())));
                if (where != null)
                {
                    r.Add(Node.W("WHERE"));
                    r.AddRange(where);
                }
                return r;
            }
            var from = nodes.Skip(fromAt + 1).Take((whereAt > 0 ? whereAt : end) - fromAt - 1).ToList();
            var found = findTarget(from, target);
            if (found == null)
            {
                // UPDATE T SET ... FROM other WHERE ...: SQLite's UPDATE ... FROM takes it as it is.
                r.AddRange(targetNodes);
                r.Add(Node.W("SET"));
                r.AddRange(TSql.JoinCommas(cols.Select((c, i) => c.Concat(new[] { new Node(new Tok(TokKind.Op, "=")) }).Concat(exprs[i]).ToList())));
                r.Add(Node.W("FROM"));
                r.AddRange(from);
                if (where != null)
                {
                    r.Add(Node.W("WHERE"));
                    r.AddRange(where);
                }
                return r;
            }
            // UPDATE a SET ... FROM T a JOIN ...: each row of T takes the values its joined row gives.
            var corr = Node.Q(found.Item2);
            var sub = new List<Node> { Node.W("SELECT") };
            sub.AddRange(TSql.JoinCommas(exprs));
            sub.Add(Node.W("FROM"));
            sub.AddRange(from);
            sub.Add(Node.W("WHERE"));
            if (where != null)
            {
                sub.Add(Node.Group(where));
                sub.Add(Node.W("AND"));
            }
            sub.AddRange(new[] { corr, new Node(new Tok(TokKind.Dot, ".")), Node.W("_rowid_"), new Node(new Tok(TokKind.Op, "=")), Node.Q("__u"), new Node(new Tok(TokKind.Dot, ".")), Node.W("_rowid_") });
            r.Add(Node.Q(found.Item1));
            r.Add(Node.W("AS"));
            r.Add(Node.Q("__u"));
            r.Add(Node.W("SET"));
            if (cols.Count == 1) r.AddRange(cols[0]);
            else r.Add(Node.Group(TSql.JoinCommas(cols)));
            r.Add(new Node(new Tok(TokKind.Op, "=")));
            r.Add(Node.Group(sub));
            r.AddRange(new[] { Node.W("WHERE"), Node.Q("__u"), new Node(new Tok(TokKind.Dot, ".")), Node.W("_rowid_"), Node.W("IN") });
            r.Add(Node.Group(rowids(corr, from, where)));
            return r;
        }

        private static List<Node> rowids(Node corr, List<Node> from, List<Node> where)
        {
            var ids = new List<Node> { Node.W("SELECT"), corr, new Node(new Tok(TokKind.Dot, ".")), Node.W("_rowid_"), Node.W("FROM") };
            ids.AddRange(from);
            if (where != null)
            {
                ids.Add(Node.W("WHERE"));
                ids.AddRange(where);
            }
            return ids;
        }

        public static List<Node> Delete(List<Node> nodes)
        {
            int k = 1;
            // DELETE TOP is rejected here with an exception, although SQL Server itself runs
            // DELETE TOP (n) statements.
            if (k < nodes.Count && nodes[k].Is("TOP"))
                throw new SqlStandInException("DELETE TOP is not supported by the stand-in.");
            if (k < nodes.Count && nodes[k].Is("FROM")) k++;
            int fromAt = indexOf(nodes, "FROM", k);
            int whereAt = indexOf(nodes, "WHERE", fromAt > 0 ? fromAt : k);
            int optionAt = indexOf(nodes, "OPTION", k);
            int end = optionAt > 0 ? optionAt : nodes.Count;
            var targetNodes = nodes.Skip(k).Take((fromAt > 0 ? fromAt : whereAt > 0 ? whereAt : end) - k).ToList();
            var where = whereAt > 0 ? nodes.Skip(whereAt + 1).Take(end - whereAt - 1).ToList() : null;
            var r = new List<Node> { Node.W("DELETE"), Node.W("FROM") };
            if (fromAt < 0)
            {
                r.AddRange(targetNodes);
                if (where != null)
                {
                    r.Add(Node.W("WHERE"));
                    r.AddRange(where);
                }
                return r;
            }
            string target = lastName(targetNodes);
            var from = nodes.Skip(fromAt + 1).Take((whereAt > 0 ? whereAt : end) - fromAt - 1).ToList();
            var found = findTarget(from, target);
            if (found == null)
            {
                r.AddRange(targetNodes);
                r.Add(Node.W("WHERE"));
                r.Add(Node.W("EXISTS"));
                var sub = new List<Node> { Node.W("SELECT"), new Node(new Tok(TokKind.Number, "1")), Node.W("FROM") };
                sub.AddRange(from);
                if (where != null)
                {
                    sub.Add(Node.W("WHERE"));
                    sub.AddRange(where);
                }
                r.Add(Node.Group(sub));
                return r;
            }
            r.Add(Node.Q(found.Item1));
            r.AddRange(new[] { Node.W("WHERE"), Node.W("_rowid_"), Node.W("IN") });
            r.Add(Node.Group(rowids(Node.Q(found.Item2), from, where)));
            return r;
        }
    }
}

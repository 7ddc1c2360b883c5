// Stand-in for the application's web service: reads the SQL Server (T-SQL) text the program sends
// into tokens and bracket groups, so that it can be rewritten for SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace ZrWebApiServer
{
    /// <summary>
    /// Kinds of T-SQL tokens.
    /// </summary>
    public enum TokKind
    {
        Word,
        Quoted,
        String,
        Number,
        Blob,
        Op,
        Open,
        Close,
        Comma,
        Semicolon,
        Dot
    }

    /// <summary>
    /// One T-SQL token. Words keep their text; quoted names and strings keep their inner value.
    /// </summary>
    public class Tok
    {
        public TokKind Kind;
        public string Text;

        public Tok(TokKind kind, string text)
        {
            Kind = kind;
            Text = text;
        }

        public static Tok W(string text) { return new Tok(TokKind.Word, text); }
        public static Tok Q(string name) { return new Tok(TokKind.Quoted, name); }
        public static Tok S(string value) { return new Tok(TokKind.String, value); }

        /// <summary>
        /// True for a word equal (ignoring case) to one of the given keywords.
        /// </summary>
        public bool Is(params string[] words)
        {
            if (Kind != TokKind.Word) return false;
            foreach (var w in words)
                if (string.Equals(Text, w, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        public bool IsOp(string op)
        {
            return Kind == TokKind.Op && Text == op;
        }

        /// <summary>
        /// The name of a word or quoted name, else null.
        /// </summary>
        public string Name
        {
            get { return Kind == TokKind.Word || Kind == TokKind.Quoted ? Text : null; }
        }

        public string Upper
        {
            get { return Kind == TokKind.Word ? Text.ToUpperInvariant() : null; }
        }

        /// <summary>
        /// The token written in SQLite's dialect.
        /// </summary>
        public string Render()
        {
            switch (Kind)
            {
                case TokKind.Quoted: return QuoteName(Text);
                case TokKind.String: return "'" + Text.Replace("'", "''") + "'";
                case TokKind.Blob: return "X'" + Text + "'";
                case TokKind.Word: return Text.StartsWith("#") ? QuoteName(Text) : Text; // #temp tables
                default: return Text;
            }
        }

        public static string QuoteName(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        public override string ToString()
        {
            return Render();
        }
    }

    /// <summary>
    /// A node of a statement: a token, or a bracket group "( ... )" holding nodes.
    /// </summary>
    public class Node
    {
        public Tok Tok;
        public List<Node> Items;

        public Node(Tok tok) { Tok = tok; }
        public Node(List<Node> items) { Items = items; }

        public bool IsGroup { get { return Items != null; } }

        public bool Is(params string[] words) { return Tok != null && Tok.Is(words); }
        public bool IsOp(string op) { return Tok != null && Tok.IsOp(op); }
        public bool IsKind(TokKind k) { return Tok != null && Tok.Kind == k; }
        public string Name { get { return Tok == null ? null : Tok.Name; } }

        public static Node W(string text) { return new Node(Tok.W(text)); }
        public static Node Q(string name) { return new Node(Tok.Q(name)); }
        public static Node S(string value) { return new Node(Tok.S(value)); }
        public static Node Comma() { return new Node(new Tok(TokKind.Comma, ",")); }
        public static Node Group(IEnumerable<Node> items) { return new Node(items.ToList()); }

        public override string ToString()
        {
            return TSql.Render(new List<Node> { this });
        }
    }

    /// <summary>
    /// Lexing, grouping and rendering of T-SQL.
    /// </summary>
    public static class TSql
    {
        /// <summary>
        /// Splits T-SQL text into tokens, dropping comments and white space.
        /// </summary>
        public static List<Tok> Lex(string sql)
        {
            var list = new List<Tok>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && sql[i + 1] == '-')
                {
                    while (i < n && sql[i] != '\n') i++;
                    continue;
                }
                if (c == '/' && i + 1 < n && sql[i + 1] == '*')
                {
                    int depth = 0;
                    do
                    {
                        if (i + 1 < n && sql[i] == '/' && sql[i + 1] == '*') { depth++; i += 2; }
                        else if (i + 1 < n && sql[i] == '*' && sql[i + 1] == '/') { depth--; i += 2; }
                        else i++;
                    } while (i < n && depth > 0);
                    continue;
                }
                if ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\'')
                {
                    i++;
                    c = '\'';
                }
                if (c == '\'')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (sql[i] == '\'')
                        {
                            if (i + 1 < n && sql[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(sql[i++]);
                    }
                    list.Add(new Tok(TokKind.String, sb.ToString()));
                    continue;
                }
                if (c == '[')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (sql[i] == ']')
                        {
                            if (i + 1 < n && sql[i + 1] == ']') { sb.Append(']'); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(sql[i++]);
                    }
                    // SQL Server ignores trailing spaces in a name ([T_CHK_BetonRebound ]).
                    list.Add(new Tok(TokKind.Quoted, sb.ToString().TrimEnd(' ')));
                    continue;
                }
                if (c == '"')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (sql[i] == '"')
                        {
                            if (i + 1 < n && sql[i + 1] == '"') { sb.Append('"'); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(sql[i++]);
                    }
                    list.Add(new Tok(TokKind.Quoted, sb.ToString()));
                    continue;
                }
                if (c == '0' && i + 1 < n && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                {
                    int s = i + 2;
                    i = s;
                    while (i < n && Uri.IsHexDigit(sql[i])) i++;
                    string hex = sql.Substring(s, i - s);
                    if (hex.Length % 2 == 1) hex = "0" + hex;
                    list.Add(new Tok(TokKind.Blob, hex));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    int s = i;
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n &&
                        (char.IsDigit(sql[i + 1]) || ((sql[i + 1] == '+' || sql[i + 1] == '-') && i + 2 < n && char.IsDigit(sql[i + 2]))))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(sql[i])) i++;
                    }
                    list.Add(new Tok(TokKind.Number, sql.Substring(s, i - s)));
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '@' || c == '#' || c > 127)
                {
                    int s = i;
                    i++;
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$' || (sql[i] > 127 && !char.IsWhiteSpace(sql[i]) && !char.IsPunctuation(sql[i])))) i++;
                    list.Add(new Tok(TokKind.Word, sql.Substring(s, i - s)));
                    continue;
                }
                switch (c)
                {
                    case '(': list.Add(new Tok(TokKind.Open, "(")); i++; continue;
                    case ')': list.Add(new Tok(TokKind.Close, ")")); i++; continue;
                    case ',': list.Add(new Tok(TokKind.Comma, ",")); i++; continue;
                    case ';': list.Add(new Tok(TokKind.Semicolon, ";")); i++; continue;
                    case '.': list.Add(new Tok(TokKind.Dot, ".")); i++; continue;
                }
                string two = i + 1 < n ? sql.Substring(i, 2) : null;
                if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" ||
                    two == "||" || two == "+=" || two == "-=" || two == "*=" || two == "/=" || two == "==")
                {
                    list.Add(new Tok(TokKind.Op, two));
                    i += 2;
                    continue;
                }
                list.Add(new Tok(TokKind.Op, c.ToString()));
                i++;
            }
            return list;
        }

        /// <summary>
        /// Turns tokens into nodes, each bracket pair becoming one group.
        /// </summary>
        public static List<Node> Group(List<Tok> toks)
        {
            int pos = 0;
            var r = group(toks, ref pos, false);
            while (pos < toks.Count)
            {
                // A stray ")" is kept as an operator so that the text still reaches SQLite.
                r.Add(new Node(new Tok(TokKind.Op, ")")));
                pos++;
                r.AddRange(group(toks, ref pos, false));
            }
            return r;
        }

        private static List<Node> group(List<Tok> toks, ref int pos, bool inner)
        {
            var list = new List<Node>();
            while (pos < toks.Count)
            {
                var t = toks[pos];
                if (t.Kind == TokKind.Open)
                {
                    pos++;
                    var items = group(toks, ref pos, true);
                    list.Add(new Node(items));
                    continue;
                }
                if (t.Kind == TokKind.Close)
                {
                    if (inner) pos++;
                    return list;
                }
                list.Add(new Node(t));
                pos++;
            }
            return list;
        }

        public static List<Node> Parse(string sql)
        {
            return Group(Lex(sql));
        }

        /// <summary>
        /// Writes nodes back as SQLite text.
        /// </summary>
        public static string Render(IEnumerable<Node> nodes)
        {
            var sb = new StringBuilder();
            render(nodes, sb);
            return sb.ToString();
        }

        private static void render(IEnumerable<Node> nodes, StringBuilder sb)
        {
            Node prev = null;
            foreach (var node in nodes)
            {
                bool space = sb.Length > 0 && prev != null;
                if (node.IsKind(TokKind.Dot) || node.IsKind(TokKind.Comma) || node.IsKind(TokKind.Semicolon)) space = false;
                if (prev != null && prev.IsKind(TokKind.Dot)) space = false;
                if (node.IsGroup && prev != null && prev.Tok != null && prev.Tok.Kind == TokKind.Word && !isKeyword(prev.Tok.Text)) space = false;
                if (space) sb.Append(' ');
                if (node.IsGroup)
                {
                    sb.Append('(');
                    render(node.Items, sb);
                    sb.Append(')');
                }
                else
                {
                    sb.Append(node.Tok.Render());
                }
                prev = node;
            }
        }

        private static readonly HashSet<string> keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "AS", "ON", "JOIN", "INNER", "OUTER", "CROSS",
            "FULL", "GROUP", "ORDER", "BY", "HAVING", "UNION", "ALL", "DISTINCT", "TOP", "CASE", "WHEN",
            "THEN", "ELSE", "END", "IS", "NULL", "LIKE", "IN", "BETWEEN", "EXISTS", "INTO", "VALUES", "SET",
            "UPDATE", "DELETE", "INSERT", "ASC", "DESC", "WITH", "LIMIT", "OFFSET", "ESCAPE", "COLLATE",
            "OVER", "PARTITION", "IF", "WHILE", "RETURN", "PRINT", "DECLARE", "EXEC", "EXECUTE", "TABLE",
            "CREATE", "ALTER", "DROP", "ADD", "COLUMN", "CONSTRAINT", "PRIMARY", "KEY", "DEFAULT",
            "REFERENCES", "FOREIGN", "UNIQUE", "CHECK", "INDEX", "VIEW", "PROCEDURE", "PROC", "EXCEPT",
            "INTERSECT", "BEGIN", "USING", "MATCHED", "OUTPUT", "FOR", "CURSOR", "FETCH", "NEXT", "OPEN",
            "CLOSE", "DEALLOCATE", "GO", "TRUNCATE", "MERGE", "RAISERROR", "THROW", "BREAK", "CONTINUE",
            "LEFT", "RIGHT"
        };

        public static bool isKeyword(string word)
        {
            return keywords.Contains(word);
        }

        /// <summary>
        /// Splits nodes at the top-level commas.
        /// </summary>
        public static List<List<Node>> SplitCommas(List<Node> nodes)
        {
            var r = new List<List<Node>>();
            var cur = new List<Node>();
            foreach (var n in nodes)
            {
                if (n.IsKind(TokKind.Comma))
                {
                    r.Add(cur);
                    cur = new List<Node>();
                }
                else cur.Add(n);
            }
            r.Add(cur);
            return r;
        }

        /// <summary>
        /// Joins lists of nodes with commas.
        /// </summary>
        public static List<Node> JoinCommas(IEnumerable<List<Node>> parts)
        {
            var r = new List<Node>();
            foreach (var p in parts)
            {
                if (r.Count > 0) r.Add(Node.Comma());
                r.AddRange(p);
            }
            return r;
        }

        /// <summary>
        /// Reads an object name such as [dbo].[T_X], dbo.T_X or N'[T_X]' and gives its last part.
        /// </summary>
        public static string ObjectName(string text)
        {
            if (text == null) return null;
            var toks = Lex(text);
            string last = text.Trim();
            foreach (var t in toks)
                if (t.Kind == TokKind.Word || t.Kind == TokKind.Quoted) last = t.Text;
            return last;
        }

        public static string Invariant(object o)
        {
            return Convert.ToString(o, CultureInfo.InvariantCulture);
        }
    }
}

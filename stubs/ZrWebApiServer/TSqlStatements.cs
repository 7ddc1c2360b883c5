// Stand-in for the application's web service: splits a T-SQL batch into statements and control
// flow (IF/ELSE, BEGIN/END, WHILE, TRY/CATCH), as SQL Server reads it, semicolons being optional.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace ZrWebApiServer
{
    public enum StmtKind
    {
        Simple,
        Block,
        If,
        While,
        TryCatch
    }

    /// <summary>
    /// One statement of a batch.
    /// </summary>
    public class Stmt
    {
        public StmtKind Kind;
        /// <summary>Tokens of a simple statement, or the condition of IF/WHILE.</summary>
        public List<Node> Nodes;
        public List<Stmt> Body;
        public Stmt Then;
        public Stmt Else;
        public List<Stmt> Catch;

        public override string ToString()
        {
            return Kind + ": " + (Nodes == null ? "" : TSql.Render(Nodes));
        }
    }

    /// <summary>
    /// Reads statements from grouped T-SQL nodes.
    /// </summary>
    public class TSqlParser
    {
        private static readonly HashSet<string> starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "IF", "BEGIN", "DECLARE",
            "SET", "EXEC", "EXECUTE", "PRINT", "WHILE", "RETURN", "TRUNCATE", "MERGE", "RAISERROR",
            "THROW", "BREAK", "CONTINUE", "USE", "OPEN", "CLOSE", "FETCH", "DEALLOCATE", "COMMIT",
            "ROLLBACK", "SAVE", "GRANT", "DENY", "REVOKE", "GOTO", "WAITFOR"
        };

        private readonly List<Node> nodes;
        private int pos;

        private TSqlParser(List<Node> nodes)
        {
            this.nodes = nodes;
        }

        /// <summary>
        /// Splits a text into batches at lines that hold only GO.
        /// </summary>
        public static List<string> SplitGo(string sql)
        {
            // Only a GO alone on its line, optionally followed by a semicolon, splits the text
            // here. SQL Server's client tools also accept a repeat count, as in GO 2, but such a
            // line is not matched here and stays inside the batch text.
            var parts = Regex.Split(sql, @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            return parts.Where(p => !string.IsNullOrWhiteSpace(p)).ToList();
        }

        public static List<Stmt> ParseBatch(string sql)
        {
            return ParseBatch(TSql.Parse(sql));
        }

        public static List<Stmt> ParseBatch(List<Node> nodes)
        {
            var p = new TSqlParser(nodes);
            var list = new List<Stmt>();
            while (true)
            {
                p.skipSemicolons();
                if (p.pos >= p.nodes.Count) break;
                // A stray END or ELSE at the top cannot start a statement.
                if (p.peek().Is("END", "ELSE"))
                    throw new SqlStandInException("Incorrect syntax near '" + p.peek().Tok.Text + "'.");
                list.Add(p.statement());
            }
            return list;
        }

        private Node peek(int k = 0)
        {
            return pos + k < nodes.Count ? nodes[pos + k] : null;
        }

        private void skipSemicolons()
        {
            while (pos < nodes.Count && nodes[pos].IsKind(TokKind.Semicolon)) pos++;
        }

        private Stmt statement()
        {
            skipSemicolons();
            var first = peek();
            if (first == null) return new Stmt { Kind = StmtKind.Block, Body = new List<Stmt>() };
            if (first.Is("IF"))
            {
                pos++;
                var cond = condition();
                var s = new Stmt { Kind = StmtKind.If, Nodes = cond, Then = statement() };
                int save = pos;
                skipSemicolons();
                if (peek() != null && peek().Is("ELSE"))
                {
                    pos++;
                    s.Else = statement();
                }
                else pos = save;
                return s;
            }
            if (first.Is("WHILE"))
            {
                pos++;
                var cond = condition();
                return new Stmt { Kind = StmtKind.While, Nodes = cond, Then = statement() };
            }
            if (first.Is("BEGIN"))
            {
                var next = peek(1);
                if (next != null && next.Is("TRY"))
                {
                    pos += 2;
                    var tryBody = block("TRY");
                    skipSemicolons();
                    List<Stmt> catchBody = new List<Stmt>();
                    if (peek() != null && peek().Is("BEGIN") && peek(1) != null && peek(1).Is("CATCH"))
                    {
                        pos += 2;
                        catchBody = block("CATCH");
                    }
                    // A TRY block with no BEGIN CATCH after it is kept here with an empty Catch
                    // list. SQL Server rejects such a batch, because END TRY must be followed at
                    // once by its CATCH block.
                    return new Stmt { Kind = StmtKind.TryCatch, Body = tryBody, Catch = catchBody };
                }
                if (next != null && next.Is("TRAN", "TRANSACTION", "DISTRIBUTED"))
                    return simple();
                pos++;
                return new Stmt { Kind = StmtKind.Block, Body = block(null) };
            }
            return simple();
        }

        /// <summary>
        /// Statements up to the END that closes the block (END TRY / END CATCH when named).
        /// </summary>
        private List<Stmt> block(string name)
        {
            var list = new List<Stmt>();
            while (true)
            {
                skipSemicolons();
                var t = peek();
                // If the input runs out before END, the block closes as if END were there, whereas
                // SQL Server refuses a BEGIN without its END. Likewise, when name is given, a
                // plain END is accepted without the TRY or CATCH after it, which SQL Server would
                // also refuse.
                if (t == null) break;
                if (t.Is("END"))
                {
                    pos++;
                    if (name != null && peek() != null && peek().Is(name)) pos++;
                    break;
                }
                list.Add(statement());
            }
            return list;
        }

        /// <summary>
        /// The condition of IF or WHILE: everything before the first word that starts a statement.
        /// </summary>
        private List<Node> condition()
        {
            var list = new List<Node>();
            while (pos < nodes.Count)
            {
                var n = nodes[pos];
                if (n.Tok != null && n.Tok.Kind == TokKind.Word && starters.Contains(n.Tok.Text)) break;
                if (n.IsKind(TokKind.Semicolon)) break;
                list.Add(n);
                pos++;
            }
            return list;
        }

        private Stmt simple()
        {
            var list = new List<Node>();
            string kind = peek().Tok != null ? peek().Tok.Upper : null;
            string second = peek(1) != null && peek(1).Tok != null ? peek(1).Tok.Upper : null;
            // Routines and views take the rest of the batch.
            if ((kind == "CREATE" || kind == "ALTER") && (second == "PROC" || second == "PROCEDURE" || second == "FUNCTION" ||
                second == "TRIGGER" || second == "VIEW" || second == "OR"))
            {
                while (pos < nodes.Count) list.Add(nodes[pos++]);
                return new Stmt { Kind = StmtKind.Simple, Nodes = list };
            }
            bool seenSet = false, seenValues = false, seenSelect = false, cteMain = false;
            int caseDepth = 0;
            list.Add(nodes[pos++]);
            while (pos < nodes.Count)
            {
                var n = nodes[pos];
                if (n.IsKind(TokKind.Semicolon)) { pos++; break; }
                if (n.Tok != null && n.Tok.Kind == TokKind.Word)
                {
                    string u = n.Tok.Upper;
                    if (u == "CASE") caseDepth++;
                    else if (u == "END")
                    {
                        if (caseDepth == 0) break;
                        caseDepth--;
                    }
                    else if (u == "ELSE" && caseDepth == 0) break;
                    else if (starters.Contains(u) && kind != "MERGE" && !continues(list, kind, u, ref seenSet, ref seenValues, ref seenSelect, ref cteMain))
                        break;
                    // WITH ... INSERT INTO ... SELECT: after its CTEs the statement goes on as its main word.
                    else if (kind == "WITH" && cteMain) kind = u;
                    if (u == "VALUES") seenValues = true;
                }
                list.Add(n);
                pos++;
            }
            return new Stmt { Kind = StmtKind.Simple, Nodes = list };
        }

        /// <summary>
        /// Whether a statement word inside a statement belongs to it (INSERT ... SELECT, UPDATE ...
        /// SET, UNION SELECT, ALTER TABLE ... ALTER COLUMN, DECLARE ... CURSOR FOR SELECT).
        /// </summary>
        private bool continues(List<Node> list, string kind, string word, ref bool seenSet, ref bool seenValues, ref bool seenSelect, ref bool cteMain)
        {
            var prev = list[list.Count - 1];
            var next = peek(1);
            if (word == "SELECT" && prev.Is("UNION", "ALL", "EXCEPT", "INTERSECT")) return true;
            if (kind == "WITH" && !cteMain && (word == "SELECT" || word == "INSERT" || word == "UPDATE" || word == "DELETE"))
            {
                cteMain = true;
                return true;
            }
            if (kind == "INSERT" && (word == "SELECT" || word == "EXEC" || word == "EXECUTE") && !seenValues && !seenSelect)
            {
                seenSelect = true;
                return true;
            }
            if (kind == "UPDATE" && word == "SET" && !seenSet)
            {
                seenSet = true;
                return true;
            }
            if (kind == "ALTER" && (word == "ALTER" || word == "DROP") && next != null && next.Is("COLUMN", "CONSTRAINT"))
                return true;
            if (kind == "DECLARE" && word == "SELECT" && prev.Is("FOR")) return true;
            if (kind == "SET" && word == "SELECT" && prev.IsOp("=")) return true;
            return false;
        }
    }

    /// <summary>
    /// A SQL error raised by the stand-in itself (the way SQL Server would refuse the statement).
    /// </summary>
    public class SqlStandInException : Exception
    {
        public SqlStandInException(string message) : base(message) { }
    }
}

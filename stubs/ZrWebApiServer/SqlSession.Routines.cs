// Stand-in for the application's web service: runs the stored procedures that the program's
// scripts create (kept as T-SQL text by the stand-in) with their parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ZrWebApiServer
{
    public partial class SqlSession
    {
        private class ReturnValueSignal : Exception
        {
        }

        /// <summary>
        /// Runs a stored procedure the way the program's ExecuteProcedure does: the inputs go to
        /// @inputValue, @inputValue1, ... and the result comes from the @outputValue output.
        /// </summary>
        public object ExecuteProcedure(string name, IList<string> inputs)
        {
            var named = new Dictionary<string, List<Node>>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < inputs.Count; i++)
                named["@inputValue" + (i == 0 ? "" : i.ToString())] = new List<Node> { inputs[i] == null ? Node.W("NULL") : Node.S(inputs[i]) };
            vars["@__out"] = DBNull.Value;
            named["@outputValue"] = new List<Node> { Node.W("@__out") };
            var outputs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "@outputValue", "@__out" } };
            runProcedure(name, named, new List<List<Node>>(), outputs, null);
            return vars["@__out"];
        }

        private void runProcedure(string name, Dictionary<string, List<Node>> named, List<List<Node>> positional, Dictionary<string, string> outputs, string ret)
        {
            var t = queryArgs("SELECT definition FROM \"__objects\" WHERE name = @p0 COLLATE NOCASE AND type = 'P'", name);
            if (t.Rows.Count == 0) throw new SqlStandInException("Could not find stored procedure '" + name + "'.");
            var nodes = TSql.Parse(t.Rows[0][0].ToString());
            int i = 0;
            while (i < nodes.Count && !nodes[i].Is("PROC", "PROCEDURE")) i++;
            i++;
            objectName(nodes, ref i);
            int asAt = i;
            while (asAt < nodes.Count && !nodes[asAt].Is("AS")) asAt++;
            var header = nodes.Skip(i).Take(asAt - i).ToList();
            if (header.Count == 1 && header[0].IsGroup) header = header[0].Items;
            int withAt = header.FindIndex(n => n.Is("WITH"));
            if (withAt >= 0) header = header.Take(withAt).ToList();
            var body = nodes.Skip(asAt + 1).ToList();

            var scope = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            var outNames = new List<Tuple<string, string>>();
            int pos = 0;
            foreach (var p in TSql.SplitCommas(header))
            {
                if (p.Count == 0) continue;
                string pname = p[0].Tok.Text;
                int eq = p.FindIndex(n => n.IsOp("="));
                bool isOut = p.Any(n => n.Is("OUTPUT", "OUT"));
                object value = DBNull.Value;
                List<Node> arg;
                if (named.TryGetValue(pname, out arg)) value = evalExpr(arg);
                else if (pos < positional.Count) value = evalExpr(positional[pos]);
                else if (eq > 0) value = evalExpr(p.Skip(eq + 1).TakeWhile(n => !n.Is("OUTPUT", "OUT", "READONLY")).ToList());
                else throw new SqlStandInException("Procedure or function '" + name + "' expects parameter '" + pname + "', which was not supplied.");
                string target;
                if (isOut && (outputs.TryGetValue(pname, out target) || outputs.TryGetValue("#" + pos, out target)) && target != null)
                    outNames.Add(Tuple.Create(pname, target));
                scope[pname] = value;
                pos++;
            }
            if (++depth > 32) throw new SqlStandInException("Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).");
            var saved = vars;
            vars = scope;
            try
            {
                try
                {
                    var stmts = TSqlParser.ParseBatch(body);
                    hoistDeclarations(stmts);
                    foreach (var s in stmts) exec(s);
                }
                catch (ReturnSignal)
                {
                }
            }
            finally
            {
                vars = saved;
                depth--;
            }
            foreach (var o in outNames)
                if (vars.ContainsKey(o.Item2)) vars[o.Item2] = scope[o.Item1];
            // The procedure's RETURN value is not kept, because ReturnSignal carries none. The
            // return variable is always set to 0 in this stub, unlike SQL Server, which stores the
            // integer given to RETURN.
            if (ret != null && vars.ContainsKey(ret)) vars[ret] = 0L;
        }
    }
}

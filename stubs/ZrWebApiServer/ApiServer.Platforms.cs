// Stand-in for the outside platforms' project services that 068_ZrProjectManage asks for
// projects: 智握 (/data/login, /data/contractList) and 海迈 (/api/login, /api/project/page,
// /api/contract/Page, /api/unit/page, /api/get/unitPageByEngineeringId, and for 040 /api/list/detectionTest) and 福建省厅
// (GET .../projectForSuper/search). A login with an account and a password
// gets a fresh token; the lists need an issued token and answer with the project, contract and
// units that the request's own filter names (ids not given are made from the names asked for).
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZrWebApiServer
{
    public partial class ApiServer
    {
        /// <summary>
        /// Tokens issued by the platforms' logins, with the account they were issued to.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> platformTokens = new ConcurrentDictionary<string, string>();

        private bool platformRoute(HttpListenerContext ctx, string[] parts)
        {
            if (parts.Length < 2) return false;
            string path = string.Join("/", parts).ToLowerInvariant();
            if (ctx.Request.HttpMethod == "GET" && path.EndsWith("projectforsuper/search")) return fjSearch(ctx);
            if (ctx.Request.HttpMethod != "POST") return false;
            if (path != "data/login" && path != "data/contractlist" && !path.StartsWith("api/")) return false;
            JObject body;
            try { body = JObject.Parse(Encoding.UTF8.GetString(readBody(ctx.Request))); }
            catch (JsonException) { body = new JObject(); }
            object answer;
            switch (path)
            {
                case "data/login":
                    answer = login((string)body["username"], (string)body["password"], t => new { code = 200, msg = t }, new { code = 500, msg = "用户名或密码错误" });
                    break;
                case "data/contractlist":
                    {
                        if (!platformTokens.ContainsKey((string)body["token"] ?? "")) { answer = new { code = 401, msg = "token无效", data = new object[0] }; break; }
                        string id = (string)body["id"], name = (string)body["name"];
                        answer = new { code = 200, msg = "ok", data = string.IsNullOrEmpty(id) && string.IsNullOrEmpty(name) ? new object[0] : new object[] { new { projectid = string.IsNullOrEmpty(id) ? madeId("ZW", name) : id, name = name ?? "" } } };
                        break;
                    }
                case "api/login":
                    {
                        string account = (string)body["account"];
                        answer = login(account, (string)body["password"], t => new { code = 1, message = "操作成功", data = new { token = t, unit = new { unitId = madeId("U", account), unitName = account, unitCode = account, unitType = "检测单位" } } }, new { code = -1, message = "账号或密码错误" });
                        break;
                    }
                default:
                    {
                        if (!platformTokens.ContainsKey(ctx.Request.Headers["Cookie"] ?? "")) { answer = new { code = -1, message = "token无效" }; break; }
                        var p = body["params"] as JObject ?? new JObject();
                        if (path == "api/project/page")
                        {
                            string name = (string)p["engineeringName"], code = (string)p["engineeringCode"], projectId = (string)p["projectId"];
                            var rows = string.IsNullOrEmpty(name) && string.IsNullOrEmpty(code) && string.IsNullOrEmpty(projectId) ? new object[0] : new object[] { new {
                                projectId = string.IsNullOrEmpty(projectId) ? madeId("P", name + code) : projectId, engineeringId = madeId("E", string.IsNullOrEmpty(projectId) ? name + code : projectId), engineeringCode = code ?? "", engineeringName = name ?? "", engineeringType = 1, projectStatus = 2 } };
                            answer = page(body, rows);
                        }
                        else if (path == "api/contract/page")
                        {
                            string projectId = (string)p["projectId"];
                            var rows = string.IsNullOrEmpty(projectId) ? new object[0] : new object[] { new {
                                projectId, contractId = madeId("C", projectId + p["contractCode"] + p["contractName"]), contractCode = (string)p["contractCode"] ?? "", contractName = (string)p["contractName"] ?? "" } };
                            answer = page(body, rows);
                        }
                        else if (path == "api/unit/page")
                        {
                            string name = (string)p["unitName"], code = (string)p["unitCode"];
                            var rows = string.IsNullOrEmpty(name) && string.IsNullOrEmpty(code) ? new object[0] : new object[] { new {
                                unitId = madeId("U", name + code), unitType = (string)p["unitType"], unitName = name ?? "", unitCode = string.IsNullOrEmpty(code) ? madeId("", name) : code } };
                            answer = page(body, rows);
                        }
                        else if (path == "api/get/unitpagebyengineeringid")
                        {
                            string e = (string)body["engineeringId"] ?? "";
                            Func<string, object[]> unit = role => string.IsNullOrEmpty(e) ? new object[0] : new object[] { new { id = madeId("U", e + role), unitName = role, unitCode = madeId("", e + role) } };
                            answer = new { code = 1, message = "操作成功", data = new Newtonsoft.Json.Linq.JObject(new[] { "检测单位", "施工单位", "委托单位", "监理单位", "建设单位" }.Select(r => new JProperty(r, JArray.FromObject(unit(r))))) };
                        }
                        else if (path == "api/list/detectiontest")
                        {
                            // The index of detection tests, made from the laboratory's own check classes
                            // (T_BASE_JCTreeForUser): one node per class, its check items as children.
                            var classes = runTables("SELECT ZRCode, Name FROM T_BASE_JCTreeForUser WHERE IsDel=0 AND ZRCode<>''").First();
                            var items = runTables("SELECT ZRCode, CheckItem FROM T_CK_CheckItem WHERE IsDel=0").First();
                            answer = new { code = 1, message = "操作成功", data = classes.Rows.Cast<System.Data.DataRow>().Select(c => {
                                string id = madeId("D", c["ZRCode"].ToString());
                                return new { id, name = c["Name"].ToString(), parentId = "0", childrenTestList = items.Rows.Cast<System.Data.DataRow>().Where(i => i["ZRCode"].ToString() == c["ZRCode"].ToString())
                                    .Select(i => new { id = madeId("T", c["ZRCode"] + "/" + i["CheckItem"]), name = i["CheckItem"].ToString(), parentId = id }).ToArray() };
                            }).ToArray() };
                        }
                        else return false;
                        break;
                    }
            }
            replyBytes(ctx, 200, "OK", "application/json; charset=utf-8", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer)));
            return true;
        }

        /// <summary>
        /// 福建省厅 project search (GET ...projectForSuper/search?ak&amp;ts&amp;token&amp;prjName=%name%...): needs
        /// ak, ts and token; answers with the project that the filters name.
        /// </summary>
        private bool fjSearch(HttpListenerContext ctx)
        {
            var qs = ctx.Request.QueryString;
            Func<string, string> f = k => (qs[k] ?? "").Trim('%');
            object answer;
            if (string.IsNullOrEmpty(qs["ak"]) || string.IsNullOrEmpty(qs["ts"]) || string.IsNullOrEmpty(qs["token"]))
                answer = new { result = false, message = "token无效" };
            else
            {
                var rows = f("prjName") == "" && f("provincePrjNum") == "" ? new object[0] : new object[] { new {
                    prjName = f("prjName"), provincePrjNum = f("provincePrjNum") == "" ? madeId("FJ", f("prjName")) : f("provincePrjNum"), proId = madeId("", f("prjName") + f("provincePrjNum")),
                    corpName = f("corpName"), consCorpNames = f("consCorpNames"), safeOrgName = f("safeOrgName"), qualityOrgName = f("qualityOrgName"), createDate = DateTime.Today.ToString("yyyy-MM-dd") } };
                answer = new { result = true, data = new { data = rows, total = rows.Length } };
            }
            replyBytes(ctx, 200, "OK", "application/json; charset=utf-8", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer)));
            return true;
        }

        private object login(string account, string password, Func<string, object> ok, object refused)
        {
            if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(password)) return refused;
            string token = Guid.NewGuid().ToString("N");
            platformTokens[token] = account;
            return ok(token);
        }

        private static object page(JObject body, object[] rows)
        {
            return new { code = 1, message = "操作成功", data = new { page = (int?)body["page"] ?? 1, size = (int?)body["size"] ?? rows.Length, total = rows.Length, rows } };
        }

        /// <summary>
        /// A stable id made from the name asked for.
        /// </summary>
        private static string madeId(string prefix, string name)
        {
            using (var md5 = MD5.Create())
                return prefix + string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(name ?? "")).Take(4).Select(b => b.ToString("X2")));
        }
    }
}

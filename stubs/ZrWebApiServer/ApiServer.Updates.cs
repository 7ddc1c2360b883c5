// Stand-in for the software update servers that ObbeVikUp (033_ObbeVikUp) asks: the enterprise
// server (/Api/Version/*, /Api/Down/*, no token) and the operations platform
// (/Api/ApiSoftVersion/*, /Api/ApiDown/*, signed with a token from /Api/ApiAccount/GetToken).
// The packages are real files of the updates folder: versions.json lists them
// ([{ "SoftType", "Version", "FileName", "UpdateRemark", "ReleaseTime" (UTC), "IsCanSkip",
// "IsAllPackage" }]) and the zips lie beside it; their MD5 is worked out from the file. Each
// download reported done is appended to downdone.log there.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace ZrWebApiServer
{
    public partial class ApiServer
    {
        /// <summary>
        /// Folder of versions.json and the update packages.
        /// </summary>
        public string UpdatesFolder { get; set; }

        private class UpdatePackage
        {
            public string SoftType { get; set; }
            public string Version { get; set; }
            public string FileName { get; set; }
            public string UpdateRemark { get; set; }
            public string ReleaseTime { get; set; }
            public bool IsCanSkip { get; set; }
            public bool IsAllPackage { get; set; }
        }

        private bool updateRoute(HttpListenerContext ctx, string controller, string action)
        {
            string c = controller.ToLowerInvariant(), a = action.ToLowerInvariant();
            bool platform = c == "apisoftversion" || c == "apidown";
            if (!platform && c != "version" && c != "down") return false;
            var q = ctx.Request.QueryString;
            if (platform)
            {
                // The platform signs the sorted query (key then value) with the token.
                var sorted = new SortedDictionary<string, string>();
                foreach (string k in q.AllKeys.Where(k => !string.IsNullOrEmpty(k))) sorted[k] = q[k];
                string refused = checkSignature(ctx.Request, string.Concat(sorted.Select(p => p.Key + p.Value)));
                if (refused != null)
                {
                    reply(ctx, 403, "Forbidden", new ZrResponseInfo { Code = 403, Message = refused });
                    return true;
                }
            }
            if ((c == "version" && a == "getallissusversion") || (c == "apisoftversion" && a == "getunupdateversion"))
            {
                Version from;
                if (!Version.TryParse(q["version"] ?? "", out from) || string.IsNullOrEmpty(q["softType"]))
                {
                    reply(ctx, 400, "Bad Request", new ZrResponseInfo { Code = 400, Message = BadRequest, Data = "version, softType" });
                    return true;
                }
                var list = new List<object>();
                int row = 0;
                foreach (var p in packages().Where(p => p.SoftType == q["softType"]).OrderBy(p => new Version(p.Version)))
                {
                    row++;
                    if (new Version(p.Version) <= from) continue;
                    string md5 = fileMd5(p.FileName);
                    if (md5 == null) continue;
                    if (platform)
                        list.Add(new { p.SoftType, SoftVersion = p.Version, ReleaseTime = p.ReleaseTime, p.UpdateRemark, p.IsCanSkip, Status = true, p.IsAllPackage, p.FileName, FileMD5 = md5 });
                    else
                        list.Add(new { RowID = row, p.Version, Name = p.FileName, p.UpdateRemark, p.IsCanSkip, Status = true, IssueDateTime = p.ReleaseTime, MD5 = md5, p.SoftType });
                }
                replyBytes(ctx, 200, "OK", "application/json; charset=utf-8", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(list)));
                return true;
            }
            var package = packages().FirstOrDefault(p => p.SoftType == q["softType"] && p.Version == q["version"]);
            if (a == "getfilezip")
            {
                string file = package == null ? null : packageFile(package.FileName);
                if (file == null || !File.Exists(file))
                {
                    reply(ctx, 404, "Not Found", new ZrResponseInfo { Code = 404, Message = "没有该版本的升级包：" + q["softType"] + " " + q["version"] });
                    return true;
                }
                replyBytes(ctx, 200, "OK", "application/x-zip-compressed", File.ReadAllBytes(file));
                return true;
            }
            if (a == "putdowndone")
            {
                if (package == null)
                {
                    reply(ctx, 200, "OK", new ZrResponseInfo { Code = 404, Message = "没有该版本：" + q["softType"] + " " + q["version"] });
                    return true;
                }
                string who = platform ? ctx.Request.Headers["appID"] : q["user"];
                string result = platform ? q["updateResult"] : "True";
                string line = string.Join("\t", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), q["ip"] ?? ctx.Request.RemoteEndPoint.Address.ToString(), who, package.SoftType, package.Version, result);
                lock (this) File.AppendAllText(Path.Combine(UpdatesFolder, "downdone.log"), line + Environment.NewLine, new UTF8Encoding(false));
                reply(ctx, 200, "OK", new ZrResponseInfo { Code = 200, Message = "ok", Data = package.Version });
                return true;
            }
            return false;
        }

        private List<UpdatePackage> packages()
        {
            string file = UpdatesFolder == null ? null : Path.Combine(UpdatesFolder, "versions.json");
            if (file == null || !File.Exists(file)) return new List<UpdatePackage>();
            return (JsonConvert.DeserializeObject<List<UpdatePackage>>(File.ReadAllText(file, Encoding.UTF8)) ?? new List<UpdatePackage>())
                .Where(p => p.Version != null && p.FileName != null && Version.TryParse(p.Version, out _)).ToList();
        }

        private string packageFile(string name)
        {
            string file = Path.Combine(UpdatesFolder, name);
            return insideFolder(UpdatesFolder, file) ? file : null;
        }

        /// <summary>
        /// The package's MD5 as the client's Hash.GetMD5FromFile writes it (lower-case hex), or
        /// null when the file is missing.
        /// </summary>
        private string fileMd5(string name)
        {
            string file = packageFile(name);
            if (file == null || !File.Exists(file)) return null;
            using (var md5 = MD5.Create())
            using (var s = File.OpenRead(file))
                return string.Concat(md5.ComputeHash(s).Select(b => b.ToString("x2")));
        }

        /// <summary>
        /// Like checkSignature, for requests whose signature also covers the data they carry.
        /// </summary>
        private string checkSignature(HttpListenerRequest req, string data)
        {
            string appId = req.Headers["appid"];
            if (string.IsNullOrEmpty(appId)) return "TOKEN失效";
            List<ZrToken> list;
            if (!tokens.TryGetValue(appId, out list)) return "TOKEN失效";
            string signature = req.Headers["signature"];
            string timeStamp = req.Headers["timestamp"] ?? "";
            string nonce = req.Headers["nonce"] ?? "";
            lock (list)
            {
                foreach (var t in list)
                {
                    if (t.ExpireTime < DateTime.UtcNow) continue;
                    string str = string.Concat((timeStamp + nonce + t.AppID + t.SignToken + data).OrderBy(ch => ch));
                    using (var md5 = MD5.Create())
                        if (signature == string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(str)).Select(b => b.ToString("X2")))) return null;
                }
            }
            return "HTTP请求不合法,请求参数可能被篡改";
        }
    }
}

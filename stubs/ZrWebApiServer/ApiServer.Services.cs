// Stand-in for the application's web service: the routes of ZrWebApi (062_ZrWebApi) besides the
// database ones. /Api/ApiObbeVik/* (a sample's pass, back, report and files, on the database's
// address), /Api/ApiAddData/* (the operations platform's uploads) and /Api/JalleLor/* (the
// supervision platform's uploads), each answered from what the request carries; the samples' files
// are served from the files folder (FilesFolder/ZRCode/ReportType/*) under /Files/.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZrWebApiServer
{
    public partial class ApiServer
    {
        /// <summary>
        /// Folder of the samples' files: ZRCode/ReportType/file.
        /// </summary>
        public string FilesFolder { get; set; }

        /// <summary>
        /// Where each sample stands after the passes and backs received: "FC|ZRCode|ReportID" to
        /// "AgeDay|Step".
        /// </summary>
        private readonly ConcurrentDictionary<string, string> sampleSteps = new ConcurrentDictionary<string, string>(StringComparer.Ordinal);

        private const string BadRequest = "请求参数不完整或不正确";

        private bool serviceRoute(HttpListenerContext ctx, string controller, string action)
        {
            switch (controller.ToLowerInvariant())
            {
                case "apiobbevik":
                case "apiadddata":
                    {
                        if (ctx.Request.HttpMethod != "POST")
                        {
                            reply(ctx, 405, "Method Not Allowed", new ZrResponseInfo { Code = 405, Message = "HTTP请求类型不合法" });
                            return true;
                        }
                        string refused = checkSignature(ctx.Request);
                        if (refused != null)
                        {
                            reply(ctx, 403, "Forbidden", new ZrResponseInfo { Code = 403, Message = refused });
                            return true;
                        }
                        JObject body;
                        try
                        {
                            body = JObject.Parse(Encoding.UTF8.GetString(readBody(ctx.Request)));
                        }
                        catch (JsonException)
                        {
                            reply(ctx, 200, "OK", new ZrResponseInfo { Code = 400, Message = BadRequest, Data = "body" });
                            return true;
                        }
                        object answer = controller.Equals("ApiAddData", StringComparison.OrdinalIgnoreCase) ? addData(action, body) : obbeVik(ctx, action, body);
                        if (answer == null) return false;
                        replyBytes(ctx, 200, "OK", "application/json; charset=utf-8", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer)));
                        return true;
                    }
                case "jallelor":
                    {
                        var answer = jalleLor(action, ctx.Request.QueryString);
                        if (answer == null) return false;
                        reply(ctx, 200, "OK", answer);
                        return true;
                    }
            }
            return updateRoute(ctx, controller, action);
        }

        private static string text(JToken o, string path)
        {
            var t = o.SelectToken(path);
            return t == null || t.Type == JTokenType.Null ? null : t.ToString();
        }

        private static ZrResponseInfo missing(string field)
        {
            return new ZrResponseInfo { Code = 400, Message = BadRequest, Data = field };
        }

        /// <summary>
        /// A sample's pass or back moves it to the step (and age) the request names; the report is
        /// made for a sample that has been passed or backed. GetSampleFile lists the sample's files.
        /// </summary>
        private object obbeVik(HttpListenerContext ctx, string action, JObject body)
        {
            string zrCode = text(body, "SampleKeyInfo.ZRCode");
            string reportId = text(body, "SampleKeyInfo.ReportID");
            string fc = text(body, "FC") ?? ctx.Request.Headers["fc"];
            string key = fc + "|" + zrCode + "|" + reportId;
            switch (action.ToLowerInvariant())
            {
                case "samplepass":
                case "sampleback":
                    {
                        bool pass = action.Equals("SamplePass", StringComparison.OrdinalIgnoreCase);
                        if (string.IsNullOrEmpty(zrCode)) return missing("SampleKeyInfo.ZRCode");
                        if (string.IsNullOrEmpty(reportId)) return missing("SampleKeyInfo.ReportID");
                        string step = text(body, pass ? "NextStep" : "PrevStep");
                        if (string.IsNullOrEmpty(step)) return missing(pass ? "NextStep" : "PrevStep");
                        if (!pass && string.IsNullOrEmpty(text(body, "Reason"))) return missing("Reason");
                        string ageDay = text(body, pass ? "NextAgeDay" : "PrevAgeDay");
                        if (string.IsNullOrEmpty(ageDay)) ageDay = text(body, "SampleFlowInfo.NowAgeDay");
                        sampleSteps[key] = ageDay + "|" + step;
                        return new ZrResponseInfo { Code = 200, Data = ageDay + "|" + step };
                    }
                case "createreport":
                    {
                        if (string.IsNullOrEmpty(reportId)) return missing("SampleKeyInfo.ReportID");
                        if (!body.Value<bool?>("IsCreateReport").GetValueOrDefault(true))
                            return new ZrResponseInfo { Code = 200, Message = "ok", Data = "" };
                        string at;
                        if (!sampleSteps.TryGetValue(key, out at))
                            return new ZrResponseInfo { Code = 404, Message = "没有该样品的流转记录：" + zrCode + " " + reportId };
                        return new ZrResponseInfo { Code = 200, Message = "ok", Data = reportId + "|" + at };
                    }
                case "getsamplefile":
                    {
                        string type = text(body, "ReportType");
                        if (string.IsNullOrEmpty(zrCode)) return missing("SampleKeyInfo.ZRCode");
                        if (string.IsNullOrEmpty(type)) return missing("ReportType");
                        string folder = Path.Combine(FilesFolder ?? "", zrCode, type);
                        if (!insideFolder(FilesFolder, folder) || !Directory.Exists(folder))
                            return new ZrResponseInfo { Code = 404, Message = "没有生成" + type };
                        string host = "http://" + ctx.Request.Url.Authority;
                        var list = Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal).Select(f => new
                        {
                            FileName = Path.GetFileName(f),
                            FileUrl = host + "/Files/" + Uri.EscapeDataString(zrCode) + "/" + Uri.EscapeDataString(type) + "/" + Uri.EscapeDataString(Path.GetFileName(f)),
                            FileType = type
                        }).ToList();
                        // Data is the list itself here: the client reads ZrResponseInfo<List<ZrResponseInfoFile>>.
                        return new { Code = 200, Message = "ok", Data = list };
                    }
            }
            return null;
        }

        /// <summary>
        /// The operations platform takes a trust (its ZRCode and sample), a program's exception, a
        /// client's registration code or its program version.
        /// </summary>
        private static ZrResponseInfo addData(string action, JObject body)
        {
            switch (action.ToLowerInvariant())
            {
                case "trust":
                    if (string.IsNullOrEmpty(text(body, "ZRCode"))) return missing("ZRCode");
                    if (string.IsNullOrEmpty(text(body, "OrgCode"))) return missing("OrgCode");
                    // the platform's record of the trust, written to the stand-in's output
                    Console.WriteLine("ApiAddData/Trust " + text(body, "ZRCode") + "|" + text(body, "SampleID") + "|" + text(body, "TrustID") + "|" + text(body, "ProjectName"));
                    return new ZrResponseInfo { Code = 200, Message = "ok", Data = text(body, "ZRCode") + "|" + text(body, "SampleID") };
                case "postexception":
                    if (string.IsNullOrEmpty(text(body, "MessageMD5"))) return missing("MessageMD5");
                    return new ZrResponseInfo { Code = 200, Message = "ok", Data = text(body, "MessageMD5") };
                case "postregistrationcodeinfo":
                case "postclientsoftversioninfo":
                    // a client's registration code (empty while unregistered) or its program version
                    if (string.IsNullOrEmpty(text(body, "OrgCode"))) return missing("OrgCode");
                    Console.WriteLine("ApiAddData/" + action + " " + text(body, "OrgCode") + "|" + text(body, "SoftType") + "|" + text(body, "Version") + text(body, "DueDate"));
                    return new ZrResponseInfo { Code = 200, Message = "ok", Data = text(body, "OrgCode") };
            }
            return null;
        }

        /// <summary>
        /// The supervision platform's uploads. The client reads a non-empty Message as the error.
        /// </summary>
        private static ZrResponseInfo jalleLor(string action, System.Collections.Specialized.NameValueCollection q)
        {
            switch (action.ToLowerInvariant())
            {
                case "uploadone":
                case "uploadonelater":
                    {
                        long dataId;
                        long.TryParse(q["dataid"], out dataId);
                        string reportId = q["reportid"];
                        if (dataId <= 0 && string.IsNullOrEmpty(reportId))
                            return new ZrResponseInfo { Code = 400, Message = BadRequest + "：dataid/reportid" };
                        string what = dataId > 0 ? "dataid " + dataId : "reportid " + reportId + " " + q["ageday"];
                        int later;
                        if (action.Equals("UploadOneLater", StringComparison.OrdinalIgnoreCase))
                        {
                            if (!int.TryParse(q["minutesLater"], out later) || later <= 0)
                                return new ZrResponseInfo { Code = 400, Message = BadRequest + "：minutesLater" };
                            return new ZrResponseInfo { Code = 200, Data = what + " 将于 " + later + " 分钟后上传" };
                        }
                        return new ZrResponseInfo { Code = 200, Data = what + " 已上传" };
                    }
                case "dataconform4classify":
                case "talmetordataconform":
                    {
                        if (string.IsNullOrEmpty(q["zrCode"])) return new ZrResponseInfo { Code = 400, Message = BadRequest + "：zrCode" };
                        if (string.IsNullOrEmpty(q["reportId"])) return new ZrResponseInfo { Code = 400, Message = BadRequest + "：reportId" };
                        string classify = q["dataConformClassify"];
                        return new ZrResponseInfo { Code = 200, Data = q["zrCode"] + "|" + q["reportId"] + "|" + q["ageday"] + (classify == null ? "" : "|" + classify) };
                    }
            }
            return null;
        }

        /// <summary>
        /// GET /Files/ZRCode/ReportType/name: a file of the files folder.
        /// </summary>
        private bool fileRoute(HttpListenerContext ctx, string[] parts)
        {
            if (parts.Length < 2 || !parts[0].Equals("Files", StringComparison.OrdinalIgnoreCase) || FilesFolder == null) return false;
            string file = Path.Combine(FilesFolder, Path.Combine(parts.Skip(1).Select(Uri.UnescapeDataString).ToArray()));
            if (!insideFolder(FilesFolder, file) || !File.Exists(file)) return false;
            replyBytes(ctx, 200, "OK", "application/octet-stream", File.ReadAllBytes(file));
            return true;
        }

        private static bool insideFolder(string folder, string path)
        {
            if (string.IsNullOrEmpty(folder)) return false;
            string full = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(full, StringComparison.Ordinal);
        }
    }
}

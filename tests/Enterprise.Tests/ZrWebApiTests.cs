/*
 * Calls ZrWebApi's client for the application service and for the supervision platform against the
 * HTTP service the fixture runs. The constructor points Runtime at the fixture's folder and caches
 * the service address under the "WebApi" key, which Helper.GetUrl needs to build its URLs. Sample
 * calls only succeed after a token has been fetched and its AppID and SignToken copied into
 * Runtime.Token. Dispose clears the token after each test. The platform tests instead set
 * JalleLor's static BaseUrl to the fixture's address.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BRARITOR;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using ObbeVik.OBVIVAN.Declare.Model;
using Xunit;
using ZrApplicationMap;
using ZrWebApi;

namespace Enterprise.Tests
{
    /// <summary>
    /// ZrWebApi's calls to the application service (the token, a sample's pass/back/report and
    /// files) and to the supervision platform, answered by the stand-in.
    /// </summary>
    public class ZrWebApiTests : IClassFixture<StandInFixture>, IDisposable
    {
        /// <summary>
        /// The fixture is kept for its Folder, where files are written, and its BaseAddress.
        /// </summary>
        private readonly StandInFixture standIn;

        /// <summary>
        /// Everything set here is static program state, and each test starts by setting it again.
        /// </summary>
        public ZrWebApiTests(StandInFixture standIn)
        {
            this.standIn = standIn;
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            // As the main program does before asking for its token: the service's address is cached.
            ZrCache.Helper.Set(ZrCache.Domain.NoDomain, "WebApi", Runtime.DBConnInfo.DBAddress, int.MaxValue);
        }

        // The token is the program's global state: later tests start unsigned again.
        public void Dispose() => Runtime.Token = new BRARITOR.DB.WebApi.ZrToken();

        /// <summary>
        /// Next and previous step are the same, so the step is the only thing that changes between
        /// calls.
        /// </summary>
        private static SampleFlowing flowing(string step)
        {
            return new SampleFlowing
            {
                SampleKeyInfo = new SampleKeyInfo { ZRCode = "WT-001", ReportID = "BG-001" },
                SampleFlowInfo = new SampleFlowInfo { NowAgeDay = "7d" },
                FC = "ZR001ZR",
                NextStep = step,
                PrevStep = step
            };
        }

        [Fact]
        public void SignedSampleFlowPassesBacksAndFindsItsFiles()
        {
            // The URL is built from the cached WebApi address, the controller, the action and the
            // query pairs.
            string url = Helper.GetUrl(CacheKeyEnum.WebApi, "ApiAccount", "GetToken", new Dictionary<string, string> { { "appID", "ZR001ZR" } });
            string error = null;
            // The error comes back through the ref argument, where null means success; .Result
            // blocks until the answer arrives.
            var token = Helper.GetHttpResponseMessageString<ZrTokenResultMessage>(new ZrRequestInfo { Url = url }, ref error).Result;
            Assert.Null(error);
            Runtime.Token.AppID = token.AppID;
            Runtime.Token.SignToken = token.SignToken;

            var api = new ZrWebApi.Sample();
            Assert.Equal("没有该样品的流转记录：WT-001 BG-001", api.CreateReport(flowing("校核")));
            Assert.Null(api.Flowing(flowing("校核"), true));
            Assert.Equal("请求参数不完整或不正确Reason", api.Flowing(flowing("试验"), false));

            // The file is placed under Files/WT-001/记录表 in the fixture folder so the service lists
            // it for this sample and report type.
            Directory.CreateDirectory(Path.Combine(standIn.Folder, "Files", "WT-001", "记录表"));
            File.WriteAllText(Path.Combine(standIn.Folder, "Files", "WT-001", "记录表", "记录.pdf"), "%PDF-1.4");
            var files = api.GetSampleFile(new SampleFile<BRARITOR.Model.Sample> { Sample = new BRARITOR.Model.Sample("WT-001", "", "", "", "ZR001ZR", ""), ReportType = "记录表" });
            // Item1 is the error (null here), and Item2 holds the file URLs, of which exactly one
            // is expected.
            Assert.Null(files.Item1);
            string copy = Path.Combine(standIn.Folder, "copy.pdf");
            Assert.Null(Helper.DownloadHttpFile(Assert.Single(files.Item2), copy));
            Assert.Equal("%PDF-1.4", File.ReadAllText(copy));
            // Without a file name the file is saved under its own name in the program's Temp folder.
            Assert.Null(Helper.GetHttpResponseMessageFileStream(new ZrRequestInfo { Url = Assert.Single(files.Item2) }));
            Assert.Equal("%PDF-1.4", File.ReadAllText(Path.Combine(standIn.Folder, "Temp", "记录.pdf")));

            // A fresh GUID is not a token the service issued, so the next call is answered with
            // Forbidden.
            Runtime.Token.SignToken = Guid.NewGuid();
            Assert.Equal("Forbidden", api.Flowing(flowing("批准"), true));
        }

        [Fact]
        public void SupervisionPlatformUploadsAReportAndRefusesNoIds()
        {
            JalleLor.BaseUrl = standIn.BaseAddress;
            var r = new JalleLor().UploadReportId("admin", "PC1", "BG-002", "28", 5);
            Assert.Null(r.Error);
            Assert.Equal("reportid BG-002 28 将于 5 分钟后上传", r.Result);
            // Zero for both ids is rejected, with the missing fields named in Error rather than in
            // Result.
            Assert.Equal("请求参数不完整或不正确：dataid/reportid", new JalleLor().UploadDataId("admin", "PC1", 0, 0).Error);
        }

        [Fact]
        public void SupervisionPlatformChecksManyReportsInARow()
        {
            JalleLor.BaseUrl = standIn.BaseAddress;
            // More checks than the pool of the platform's clients holds (21): each hands its client back.
            for (int i = 0; i < 25; i++)
            {
                var r = new JalleLor().TalmeTorDataConform("JC0001", "BG-" + i, "28", "ZR001ZR", null, "admin", "PC1");
                Assert.Null(r.Error);
                // The answer echoes the three values joined by "|", for example "JC0001|BG-3|28"
                // when i is 3.
                Assert.Equal("JC0001|BG-" + i + "|28", r.Result);
            }
        }
    }
}

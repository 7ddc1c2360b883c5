/*
 * Posts sample workflow steps, file lookups, trust data and exception reports as signed JSON
 * through BRARITOR.DB.WebApi.Helper.Post. The target is either the database address held by
 * Runtime or ApplicationData.URL_ZrOPM. Each method checks two levels: the transport response's
 * Code, then the Code of the ZrResponseInfo parsed from its Data, with 200 meaning success at
 * both. String results are null for success and a message for failure; GetSampleFile returns that
 * message or the file URLs in a Tuple. Flowing chains into CreateReport once the pass or back step
 * succeeds.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BRARITOR;
using BRARITOR.DB.WebApi;
using BRARITOR.Model;
using ObbeVik.OBVIVAN.Declare.Model;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrLog4Net;
using System;
using System.Timers;

namespace ZrWebApi {
    public class Sample {
        /// <summary>
        /// isPass selects the SamplePass or SampleBack action. The step counts as done only when
        /// the body has Code 200 and an empty Message. The report is then created, and its result
        /// (null on success) is returned.
        /// </summary>
        public string Flowing(SampleFlowing flowing, bool isPass) {
            var request = new ZrRequestInfoForNormal {
                Token = Runtime.Token,
                Url = $"{Runtime.DBConnInfo.DBAddress}/Api/ApiObbeVik/Sample{(isPass ? "Pass" : "Back")}",
                SingString = "",
                UrlParametersString = "",
                IsSign = true,
                PostSerializeData = JsonConvert.SerializeObject(flowing)
            };

            var response = BRARITOR.DB.WebApi.Helper.Post(request);
            if (response.Code == 200) {
                var r = JsonConvert.DeserializeObject<ZrResponseInfo>(response.Data);
                if (r.Code == 200 && string.IsNullOrEmpty(r.Message))
                    return CreateReport(flowing);

                // The server's message and data are joined without a separator to form the error
                // text.
                return r.Message + r.Data;
            }

            return response.Message + response.Data;
        }

        /// <summary>
        /// Posts the same serialized flowing object to CreateReport. Unlike Flowing, a body Code of
        /// 200 is enough here, whatever the Message.
        /// </summary>
        public string CreateReport(SampleFlowing flowing) {
            var request = new ZrRequestInfoForNormal {
                Token = Runtime.Token,
                Url = $"{Runtime.DBConnInfo.DBAddress}/Api/ApiObbeVik/CreateReport",
                SingString = "",
                UrlParametersString = "",
                IsSign = true,
                PostSerializeData = JsonConvert.SerializeObject(flowing)
            };

            var response = BRARITOR.DB.WebApi.Helper.Post(request);
            if (response.Code == 200) {
                var r = JsonConvert.DeserializeObject<ZrResponseInfo>(response.Data);
                if (r.Code == 200)
                    return null;

                return r.Message;
            }

            return response.Message;
        }

        public static string DownReportFile(SampleInfo sampleInfo) {
            return null;
        }

        /// <summary>
        /// Copies the sample's keys, age day, FC and report type into a SampleFile and asks for its
        /// files. On failure Item1 holds the message and Item2 is null. On success Item1 is null
        /// and Item2 lists each file's FileUrl.
        /// </summary>
        public Tuple<string, List<string>> GetSampleFile(SampleFile<BRARITOR.Model.Sample> sample) {
            var sf = new SampleFile() {
                SampleKeyInfo = new SampleKeyInfo() {
                    ZRCode = sample.Sample.ZRCode,
                    TrustID = sample.Sample.TrustID,
                    SampleID = sample.Sample.SampleID,
                    ReportID = sample.Sample.ReportID
                },
                SampleFlowInfo = new SampleFlowInfo() {
                    NowAgeDay = sample.Sample.AgeDay
                },
                FC = sample.Sample.FC,
                ReportType = sample.ReportType,
            };

            var request = new ZrRequestInfoForNormal {
                Token = Runtime.Token,
                Url = $"{Runtime.DBConnInfo.DBAddress}/Api/ApiObbeVik/GetSampleFile",
                SingString = "",
                UrlParametersString = "",
                IsSign = true,
                PostSerializeData = JsonConvert.SerializeObject(sf)
            };

            var response = BRARITOR.DB.WebApi.Helper.Post(request);
            if (response.Code == 200) {
                var r = JsonConvert.DeserializeObject<ZrResponseInfo<List<ZrResponseInfoFile>>>(response.Data);
                if (r.Code == 200)
                    return new Tuple<string, List<string>>(null, r.Data.Select(i => i.FileUrl).ToList());

                return new Tuple<string, List<string>>(r.Message, null);
            }

            return new Tuple<string, List<string>>(response.Message, null);
        }

        /// <summary>
        /// Truncates ProjectName on the caller's own object before posting; a 60-character name is
        /// sent as its first 50 characters.
        /// </summary>
        public string AddTrustData(SimpleSample sample) {
            if (sample.ProjectName.Length > 50)
                sample.ProjectName = sample.ProjectName.Substring(0, 50);
            var request = new ZrRequestInfoForNormal {
                Token = Runtime.Token,
                Url = $"{ApplicationData.URL_ZrOPM}/Api/ApiAddData/Trust",
                SingString = "",
                UrlParametersString = "",
                IsSign = true,
                PostSerializeData = JsonConvert.SerializeObject(sample)
            };

            var response = BRARITOR.DB.WebApi.Helper.Post(request);
            if (response.Code == 200) {
                var r = JsonConvert.DeserializeObject<ZrResponseInfo>(response.Data);
                if (r.Code == 200)
                    return null;

                return r.Message;
            }

            return response.Message;
        }

        /// <summary>
        /// Posts one exception record and returns the body's Message when its Code is not 200.
        /// </summary>
        public static string AddException(ClientSoftException model) {
            var request = new ZrRequestInfoForNormal {
                Token = Runtime.Token,
                Url = $"{ApplicationData.URL_ZrOPM}/Api/ApiAddData/PostException",
                SingString = "",
                UrlParametersString = "",
                IsSign = true,
                PostSerializeData = JsonConvert.SerializeObject(model)
            };

            var response = BRARITOR.DB.WebApi.Helper.Post(request);

            if (response.Code == 200) {
                var r = JsonConvert.DeserializeObject<ZrResponseInfo>(response.Data);
                if (r.Code == 200)
                    return null;

                return r.Message;
            }

            return null;
        }

        /// <summary>
        /// Fire-and-forget reporting: a 50 ms timer runs the handler on a thread-pool thread, so
        /// the caller never waits. Disabling the timer first stops it from firing again, so the
        /// exception is sent once. The Post result is ignored.
        /// </summary>
        public static void AddException(Exception ex) {
            var thread = new System.Timers.Timer(50);
            thread.Enabled = true;
            thread.Elapsed += (s, e) => {
                thread.Enabled = false;
                var model = new ClientSoftException() {
                    OrgCode = ApplicationData.EnterpriseCode,
                    OrgName = ApplicationData.EnterpriseName,
                    Message = ex.Message,
                    StackTrace = ex.StackTrace,
                    MachineInfo = ApplicationData.MachineInfo,
                    VersionTag = "ObbeVik " + ApplicationData.ObbeVikVersion
                };
                // The hash is taken over the stack trace, not the message, so the same failure
                // path always yields the same MessageMD5.
                model.MessageMD5 = BRARITOR.Base.CommonFunctions.Hash.GetMD5FromString(model.StackTrace);

                var request = new ZrRequestInfoForNormal {
                    Token = Runtime.Token,
                    Url = $"{ApplicationData.URL_ZrOPM}/Api/ApiAddData/PostException",
                    SingString = "",
                    UrlParametersString = "",
                    IsSign = true,
                    PostSerializeData = JsonConvert.SerializeObject(model)
                };

                BRARITOR.DB.WebApi.Helper.Post(request);
            };
        }
    }
}

/*
 * Sends sample flow events to handler classes that it finds by reflection in the executing
 * assembly. StepNext and StepBack both go through processInterface. It creates each type that
 * implements the requested interface and keeps those whose IsOpen accepts the flowing record. It
 * runs their BeforeSaveVerify and appends the statements and parameter lists they return to the
 * caller's lists. On an approve step, StepNext also collects ISampleAfterApprove handlers and sets
 * an approval cache key. ReportProcess finds ISampleReport types the same way and calls Create on
 * each. Failures come back as a message string, and null means success.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using BRARITOR.Model;
using BRARITOR.Model.Enums;
using BRARITOR.Report;
using BRARITOR.Report.SampleFile;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrLog4Net;
using ObbeVik.OBVIVAN.Declare;
using ObbeVik.OBVIVAN.Service.PrivateDeclare;

namespace ObbeVik.OBVIVAN.Service
{
    public class Helper : ISampleFlowingReport
    {
        string ISampleFlowingReport.StepNext(Declare.Model.SampleFlowing flowing, List<string> listSql, List<List<SqlParameter>> listSqlParameter)
        {
            // A handler failure or verification message ends the step here, before the approval
            // cache entry is written.
            var msg = processInterface<ISampleNext>(flowing, listSql, listSqlParameter);
            if (msg.IsNotBlank()) return msg;
            if (flowing.SampleFlowInfo.Step.StepIsApprove())
            {
                // For example, ReportID "R1" with NowAgeDay "28" gives the key "ApproveR128".
                var key = $"Approve{flowing.SampleKeyInfo.ReportID}{flowing.SampleFlowInfo.NowAgeDay}";
                ZrCache.Helper.Set(ZrCache.Domain.SampleFlowing, key, 0);
                File.WriteLine("AfterApprove Add Cache:" + key);
            }

            return null;
        }


        string ISampleFlowingReport.StepBack(Declare.Model.SampleFlowing flowing, List<string> listSql, List<List<SqlParameter>> listSqlParameter)
        {
            // Back steps never gather after-approve handlers, because processInterface creates
            // that list only when T is ISampleNext.
            return processInterface<ISampleBack>(flowing, listSql, listSqlParameter);
        }

        /// <summary>
        /// 对类中实现了对应接口所有方法处理（GetListSqlWithSqlParameter）
        /// </summary>
        private string processInterface<T>(Declare.Model.SampleFlowing flowing, List<string> listSql, List<List<SqlParameter>> listSqlParameter) where T : IBaseSFR
        {
            File.WriteLine(typeof(T).FullName + "被调用。flowing：" + JsonConvert.SerializeObject(flowing));
            var list = new List<T>();
            List<ISampleAfterApprove> listService = null;
            // After-approve hooks are only collected on a forward step when the current step is an approve step.
            if (typeof(T) == typeof(ISampleNext) && flowing.SampleFlowInfo.Step.StepIsApprove())
            {
                listService = new List<ISampleAfterApprove>();
            }

            try
            {
                // Each type whose interface list contains T is created through its parameterless
                // constructor. Any exception from discovery, construction or a handler ends the
                // whole call through the catch below.
                var ass = Assembly.GetExecutingAssembly();
                foreach (var type in ass.GetTypes())
                {
                    if (type.GetInterfaces().Contains(typeof(T)))
                    {
                        var obj = Activator.CreateInstance(type);
                        if (obj != null)
                        {
                            var it = (T)obj;
                            // This continue also skips the after-approve check below for the same
                            // type. A type that implements both interfaces but is closed for T is
                            // therefore never added as an after-approve handler.
                            if (!it.IsOpen(flowing)) continue;
                            list.Add(it);
                        }
                    }

                    //特殊的，把审核通过的方法集中到一起
                    if (listService != null)
                    {
                        // A type implementing both T and ISampleAfterApprove is created twice, and
                        // each instance gets its own IsOpen call and FlowingInfo.
                        if (type.GetInterfaces().Contains(typeof(ISampleAfterApprove)))
                        {
                            if (Activator.CreateInstance(type) is ISampleAfterApprove it)
                            {
                                if (!it.IsOpen(flowing)) continue;
                                listService.Add(it);
                            }
                        }
                    }
                }

                // Handlers run in the order GetTypes returns. The first non-empty BeforeSaveVerify
                // message returns at once, but SQL from handlers earlier in the list has already
                // been appended to the caller's lists.
                foreach (var it in list)
                {
                    //执行BeforeSaveVerify()
                    var str = it.BeforeSaveVerify();
                    if (!string.IsNullOrEmpty(str)) return str;
                    //获取以及保存
                    var listAndSave = it.GetListSqlWithSqlParameter(flowing);
                    // Statements and parameter lists are appended together so that listSql[i]
                    // keeps pairing with listSqlParameter[i]. A null tuple or an empty statement
                    // list adds nothing.
                    if (listAndSave != null && listAndSave.Item1 != null && listAndSave.Item1.Count > 0)
                    {
                        listSql.AddRange(listAndSave.Item1);
                        listSqlParameter.AddRange(listAndSave.Item2);
                    }
                }

                //特殊的，把审核通过的方法集中到一起
                if (listService != null)
                {
                    // After-approve handlers run after all T handlers and skip BeforeSaveVerify,
                    // so their SQL always follows.
                    foreach (var it in listService)
                    {
                        //获取以及保存
                        var listAndSave = it.GetListSqlWithSqlParameter(flowing);
                        if (listAndSave != null && listAndSave.Item1 != null && listAndSave.Item1.Count > 0)
                        {
                            listSql.AddRange(listAndSave.Item1);
                            listSqlParameter.AddRange(listAndSave.Item2);
                        }
                    }
                }

                return null;
            }
            catch (Exception e)
            {
                File.WriteLine(e.ToString());
                // Only the message reaches the caller; the full exception text goes to the log.
                return e.Message;
            }
        }


        string ISampleFlowingReport.ReportProcess(Declare.Model.SampleFlowing flowing)
        {
            try
            {
                var list = new List<ISampleReport>();
                var ass = Assembly.GetExecutingAssembly();
                foreach (var type in ass.GetTypes())
                {
                    if (type.GetInterfaces().Contains(typeof(ISampleReport)))
                    {
                        if (Activator.CreateInstance(type) is ISampleReport it)
                        {
                            if (!it.IsOpen(flowing)) continue;
                            list.Add(it);
                        }
                    }
                }

                foreach (var it in list)
                {
                    // Reports are created in type order. An exception escaping one Create skips
                    // the rest and comes back as a message.
                    it.Create();
                }
                return null;
            }
            catch (Exception e)
            {
                File.WriteLine(e.ToString());
                return e.Message;
            }
        }

        string ISampleFlowingReport.ReportProcess(IList<Declare.Model.SampleFlowing> flowing)
        {
            // The list form is not supported and always throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// 获取报告文件（没有返回空串）
        /// </summary>
        Tuple<string, List<string>> ISampleFlowingReport.GetSampleFile(Declare.Model.SampleFile model)
        {
            // The sample key fields plus the current age day as AgeDay select which report files
            // are looked up.
            var file = new BRARITOR.Report.SampleFile.Get(new BRARITOR.Model.SampleFile<Sample>
            {
                Sample = new Sample
                {
                    ZRCode = model.SampleKeyInfo.ZRCode,
                    SampleID = model.SampleKeyInfo.SampleID,
                    TrustID = model.SampleKeyInfo.TrustID,
                    ReportID = model.SampleKeyInfo.ReportID,
                    AgeDay = model.SampleFlowInfo.NowAgeDay,
                    FC = model.FC,
                },
                ReportType = model.ReportType,
            }, true);
            var listRes = file.GetSampleFile();
            string msg = null;
            // A null or empty result gets a message telling the caller no file was found (not
            // uploaded or no template set up). The list is still returned as is, possibly null.
            if (listRes == null || listRes.Count == 0)
            {
                msg = "没有获取到相应的文件，可能是没有上传文件或者没有配置模版";
            }

            return new Tuple<string, List<string>>(msg, listRes);
        }
    }
}

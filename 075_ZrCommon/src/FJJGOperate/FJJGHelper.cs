/*
 * Runs report uploads to the 福建 supervision service and related data-conformity checks, each
 * through a new ZrWebApi.JalleLor client tagged with the current user code and machine name.
 * GetInstance hands out one shared instance that holds that user code, and creating it points the
 * ObbeVik runtime at SQLObbeVik and the local log. FJJGReportUploadAuto gates on
 * JalleLorUploadConfig before taking the same upload path as FJJGReportUpload. IsAlreadyUpload
 * checks a cached per-item flag, the report's check kind and its stored upload status, and caches
 * positive answers briefly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Text;
using JalleLor.DataInputService.Common;
using ZrApplicationMap;
using ZrCache;
using Helper = ZrCache.Helper;
using ZrCommon.FJJGOperate;
using BRARITOR.Model;
using BRARITOR.Model.CommonPrint;
using BRARITOR.Model.FJJG;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrDbComponent;
using ZrWebApi;
using JalleLor.DataInputService.UploadItems;
using BRARITOR.Base.CommonFunctions;
using ZrLog4Net;
using BRARITOR.Model.Enums;
using ZrSystemSet;
using ObbeVik.Infrastructure;
using ObbeVik.Infrastructure.Enums;
using ObbeVik.Infrastructure.Models;
using BaseResult = BRARITOR.Model.BaseResult;
using Newtonsoft.Json;

namespace ZrCommon.FJJGOperate
{
    public partial class FJJGHelper
    {
        /// <summary>
        /// This is the process-wide instance handed out by GetInstance, and each later caller
        /// overwrites its userCode.
        /// </summary>
        static FJJGHelper fjjgHelper;
        StringBuilder sb;
        string userCode;

        /// <summary>
        /// Private so that callers go through GetInstance; userName is accepted but not stored.
        /// </summary>
        FJJGHelper(string userID, string userName)
        {
            userCode = userID;
            // 034's upload services (the 福建 tree, its settings and logs) read through this.
            ObbeVik.Infrastructure.Runtime.InitParam = new InitParamModel { QueryTable = SQLObbeVik.QueryTable, Logout = logOut, LogoutError = logOut };
        }

        public static DataTable GetTableTrustID(string sampleName, string trustID)
        {
            return null;
        }

        /// <summary>
        /// Given to the ObbeVik runtime as both its normal and its error log sink, so both kinds of
        /// message reach the same File.WriteLine output.
        /// </summary>
        void logOut(string text)
        {
            File.WriteLine(text);
        }
        /// <summary>
        /// 获取Pdf文件的信息
        /// </summary>
        /// <param name="pdfFile"></param>
        /// <returns></returns>
        PdfDocumentInfo getPdfInfo(string pdfFile)
        {
            using (iTextSharp.text.pdf.PdfReader pr = new iTextSharp.text.pdf.PdfReader(pdfFile))
            {
                int PageCount = pr.NumberOfPages;
                var rect = pr.GetPageSize(1);
                // Orientation is judged from page 1 only: a 595 x 842 page counts as vertical,
                // while an 842 x 595 or a square page does not.
                bool IsVerticalFile = rect.Height > rect.Width;
                return new PdfDocumentInfo() { IsVerticalFile = IsVerticalFile, PageCount = PageCount };
            }

        }

        int SQL_ExecuteSql(string sql)
        {
            return SQLObbeVik.ExecuteSql(sql);
        }

        int SQL_ExecuteSqlTran(List<string> sqls)
        {
            return SQLObbeVik.ExecuteSqlTran(sqls);
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. Null stays null and interpolates as an empty string.
        /// </summary>
        static string sqlValue(string value)
        {
            return value?.Replace("'", "''");
        }

        public static FJJGHelper GetInstance(string userID, string userName)
        {
            // The first call creates the instance. Later calls keep it and only replace userCode,
            // so uploads are tagged with the most recent caller.
            if (fjjgHelper == null)
                fjjgHelper = new FJJGHelper(userID, userName);
            else
                fjjgHelper.userCode = userID;
            return fjjgHelper;
        }

        public Dictionary<string, string> GetSelectedItems(bool IsShowAll)
        {
            Dictionary<string, string> result = null;
            var openParams = new OpenParams
            {
                FontSize = 12,
                ShowCheckBoxes = true,
                Icon = ApplicationData.AppIcon,
                FC = ApplicationData.FC1,
                IsShowAll = IsShowAll
            };
            var e = new FormTree(openParams);
            e.SelectedEvent += (dict) =>
            {
                result = dict;
            };
            // ShowDialog blocks until the form closes, so any selection has already been stored in
            // result before it is returned; result stays null if SelectedEvent never fired.
            e.ShowDialog();
            return result;
        }


        /// <summary>
        /// 福建监管自动上传
        /// </summary>
        /// <param name="model"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public BaseResult FJJGReportUploadAuto(FJJG_UploadInfo model, BRARITOR.Model.Enums.JalleLorAutoUploadWhen action)
        {
            // The settings, the triggering action and the report id are logged before the
            // decision, so skipped auto-uploads are also traced.
            var autoUploadInfo = $"ZrApplicationMap.JalleLorAutoUploadConfig IsAuto:{JalleLorUploadConfig.IsAuto}" +
                $";When:{JalleLorUploadConfig.When.ToString()}" +
                $";MinutesLater:{JalleLorUploadConfig.MinutesLater}" +
                ";NowAction:" + action.ToString() + ";ReportId:" + model.ReportId;
            File.WriteLine(autoUploadInfo);
            // A null return means no upload was attempted: either auto-upload is off, or this
            // action is not the configured trigger.
            if (!JalleLorUploadConfig.IsAuto)
            {
                return null;
            }
            else if (JalleLorUploadConfig.When == action)
            {
                ZrLog.V2.Save(model.ReportId + " start UploadReportId.");
                // Auto uploads carry the configured MinutesLater delay, whereas FJJGReportUpload
                // passes 0.
                var res = fjJGReportUpload(model, JalleLorUploadConfig.MinutesLater);
                var log = $"{model.ReportId} UploadReportId done:Result:{(res.Result.IsBlank() ? "null" : res.Result)},Error:{(res.Error.IsBlank() ? "null" : res.Error)}";
                ZrLog.V2.Save(log);
                return res;
            }
            return null;
        }

        /// <summary>
        /// 福建监管上传
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public BaseResult FJJGReportUpload(FJJG_UploadInfo model)
        {
            return this.fjJGReportUpload(model, 0);
        }
        /// <summary>
        /// 福建监管上传
        /// </summary>
        /// <param name="model"></param>
        /// <param name="minutesLater">延时上传</param>
        /// <returns></returns>
        BaseResult fjJGReportUpload(FJJG_UploadInfo model, int minutesLater)
        {
            BaseResult r;
            var fjjgHelper = new ZrWebApi.JalleLor();
            // A positive DataId takes precedence and uploads that single record. Otherwise the
            // whole report is uploaded, with its AgeDay passed as text.
            if (model.DataId > 0)
            {
                r = fjjgHelper.UploadDataId(userCode, Environment.MachineName, model.DataId, minutesLater);
            }
            else
            {
                r = fjjgHelper.UploadReportId(userCode, Environment.MachineName, model.ReportId, model.AgeDay.ToString(), minutesLater);
            }
            return r;
        }

        #region 芒种
        /// <summary>
        /// 业务接口服务 数据符合性
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="reportId"></param>
        /// <param name="ageDay"></param>
        /// <param name="fc"></param>
        /// <param name="dataConformClassify"></param>
        public BaseResult DataConform(string zrCode, string reportId, string ageDay, string fc, DataConformClassifyEnum dataConformClassify)
        {

            var fjjgHelper = new ZrWebApi.JalleLor();
            // The remote call gets the user code and machine name along with the item identifiers
            // and the conformity category, and its result is returned unchanged.
            var msg = fjjgHelper.DataConform(userCode, Environment.MachineName, zrCode, reportId, ageDay, fc, dataConformClassify);
            return msg;
        }
        #endregion

        #region 海迈
        /// <summary>
        /// 海迈数据合规性
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="reportId"></param>
        /// <param name="ageDay"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public BaseResult TalmeTorDataConform(string zrCode, string reportId, string ageDay, string fc)
        {

            var fjjgHelper = new ZrWebApi.JalleLor();
            var msg = fjjgHelper.TalmeTorDataConform(zrCode, reportId, ageDay, fc, null, userCode, Environment.MachineName);
            return msg;
        }
        #endregion
        /// <summary>
        /// True when the item code and fc pair has an undeleted row in T_IFC_SamplePropertyConfig.
        /// IsAlreadyUpload treats false as nothing to upload.
        /// </summary>
        bool isItemNeedUpload(string zrCode, string fc)
        {
            string cacheKey = $"isNeedUpload{zrCode}{fc}";
            if (Helper.Exists(Domain.DataBase, cacheKey))
            {
                return Helper.Get(Domain.DataBase, cacheKey).CastTo<bool>();
            }
            else
            {
                var res = SQLObbeVik.DataExists("T_IFC_SamplePropertyConfig",
                                $"ZRCode='{sqlValue(zrCode)}' AND FC='{sqlValue(fc)}' AND IsDel=0");
                // Both true and false results are cached with a lifetime of 30 * 60 = 1800, so a
                // config change takes effect only after the entry expires.
                Helper.Set(Domain.DataBase, cacheKey, res, 30 * 60);
                return res;
            }

        }

        /// <summary>
        /// Returns Ok when no upload is required or one is already recorded. Returns Error with a
        /// message when the report is missing, has no check kind, or still needs uploading.
        /// </summary>
        public BaseResult IsAlreadyUpload(string trustId, string reportId, string ageDay, string zrCode, string fc)
        {
            var isNeeded = isItemNeedUpload(zrCode, fc);
            if (!isNeeded)
            {
                return BaseResultInstance.Ok();
            }
            // The key is report id plus age day, e.g. R001 and 28 give R00128. Its mere presence
            // short-circuits to Ok, and the stored value is not read.
            var key = reportId + ageDay;
            if (Helper.Exists(Domain.DataBase, key))
            {

                return BaseResultInstance.Ok();
            }
            // The ZRCode and FC filters are added only when non-blank, so a blank fc matches the
            // first undeleted row for the trust under any FC.
            var sqlCheckKind = $"SELECT TOP 1 CheckKind FROM T_CK_CheckCommonInfo a WHERE a.IsDel=0 AND a.TrustId='{sqlValue(trustId)}'{(zrCode.IsBlank() ? "" : " AND a.ZRCode='" + sqlValue(zrCode) + "'")}{(fc.IsBlank() ? "" : " AND a.FC='" + sqlValue(fc) + "'")}";
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sqlCheckKind);
            if (dt.NotHasRows())
            {
                File.WriteLine("找报告数据:" + sqlCheckKind);
                return BaseResultInstance.Error("找不到报告数据。");
            }
            string checkKind = dt.Rows[0][0].CastTo<string>();
            if (checkKind.IsBlank())
            {
                return BaseResultInstance.Error("报告没有检测类别。");
            }
            // Only check kinds listed in ApplicationData.JalleLorJianCheLeiBie need uploading.
            // Other kinds are marked done in the cache for 60.
            bool isCheckLeiBieOk = Array.IndexOf(ApplicationData.JalleLorJianCheLeiBie, checkKind) > -1;
            if (!isCheckLeiBieOk)
            {   //这个类别不需要上传
                Helper.Set(Domain.DataBase, key, 0, 60);
                return BaseResultInstance.Ok();
            }

            //已经上传状态
            var sqlIsUploadStatus = $"SELECT TOP 1 1 FROM T_IFC_FJReportData WHERE ReportId='{sqlValue(reportId)}' AND Status='{(int)DataStatusEnum.数据已上传}'{(fc.IsBlank() ? "" : " AND FC='" + sqlValue(fc) + "'")}";
            File.WriteLine(sqlCheckKind);
            DataTable dtUploaded = SQLObbeVik.QueryTableWithArrayByte(sqlIsUploadStatus);
            // Status is compared against the uploaded value of DataStatusEnum. A hit is cached
            // like an out-of-scope kind, so repeat checks skip both queries.
            if (dtUploaded.HasRows() && dtUploaded.Rows[0][0].CastTo<int>() == 1)
            {
                Helper.Set(Domain.DataBase, key, 0, 60);
                return BaseResultInstance.Ok();
            }
            //需要上传
            return BaseResultInstance.Error($"{reportId}{(ageDay.IsBlank() ? "" : "(" + ageDay + ")")} 未上传过福建监管.");
        }
    }
    /// <summary>
    /// Supplies IJson by delegating directly to Json.NET's JsonConvert with default settings.
    /// </summary>
    public class JosnNewtonsoftImpl : IJson
    {
        public string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public T Deserialize<T>(string text)
        {
            return JsonConvert.DeserializeObject<T>(text);
        }
    }
}

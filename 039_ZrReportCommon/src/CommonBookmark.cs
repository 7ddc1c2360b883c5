/*
 * Turns report bookmark tag names into the text, or the path of an image file, that fills each
 * bookmark. IsCommon says which tag names count as shared. GetCommonBookmark switches on the tag
 * and hands off to helpers for configuration text, signatures, QR codes, qualification seals,
 * authorization marks and a report-ID picture. Each image helper saves to a new path from
 * ReportTool.GetNewImageFilePath and returns that path, or "" or null when nothing is shown. The
 * per-fc Configs built in the constructor feeds enterprise text and QR settings, and the
 * sample-label QR helper is created lazily and then reused.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using static BRARITOR.Runtime;
using BRARITOR.SystemExtendFunction;
using static BRARITOR.Sample.Extend.Extend;

namespace ZrReportCommon
{
    /// <summary>
    /// 书签的各类生成
    /// </summary>
    public class CommonBookmark
    {
        /// <summary>
        /// Created on first use by getQRCodeNoEncryNew or getQRCodeForQrType and kept for the
        /// instance's lifetime; getQRCodeForCustom builds its own helper instead of using this one.
        /// </summary>
        private BRARITOR.Base.CommonFunctions.QRCode.Helper _QRCodeHelper;

        /// <summary>
        /// Supplies the enterprise name, code, declaration and address, plus the custom-QR switch
        /// and server URL, for the fc given to the constructor.
        /// </summary>
        private BRARITOR.Sample.Configs SampleConfigs;

        /// <summary>
        /// The fc given here fixes SampleConfigs for the whole instance, while the fc passed to
        /// later calls drives every other lookup.
        /// </summary>
        public CommonBookmark(string fc)
        {
            SampleConfigs = new BRARITOR.Sample.Configs(fc);
        }


        /// <summary>
        /// 判断是否为通用书签
        /// </summary>
        public bool IsCommon(string tagName)
        {
            // Exact string match on the tag name; GetCommonBookmark also handles "签名", "附件报告编号图标"
            // and "其他图标", which this list does not include, so those are reached only by callers
            // that skip this check.
            switch (tagName)
            {
                case "公司名称":
                case "CMA图标":               
                case "CMA编码":
                case "CMA有效期":
                case "批准签名":
                case "校核签名":
                case "审核签名":
                case "检验签名":
                case "检验签名2":
                case "二维码":
                case "样签二维码":
                case "声明":
                case "地址":
                case "资质章":
                case "附件报告编号":
                case "委托确认签名":
                case "见证人员签名":
                case "委托人签名":
                case "委托人员签名":
                case "项目名称":
                case "CMA整章":
                case "CAL整章":
                case "CANS整章":
                case "样品组数":
                case "同委托样品编号":
                case "样品编号组":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 获得通用书签的值
        /// </summary>
        public string GetCommonBookmark(string tagName, object value, string zrCode, string fc,string trustID=null)
        {
            // What value holds depends on the tag: a report date for the CMA entries, a sample ID
            // or an array such as [sampleID, ageDay, ...] for QR and report-ID entries, and an
            // IList for "附件报告编号".
            switch (tagName)
            {
                case "公司名称":
                        return SampleConfigs.EnterpriseName;                      
                case "CMA图标":
                    // value is converted with ObjectToDate and passed on as the report date; the
                    // image is produced only if the project is authorized for that classification.
                    return getAuthImage(zrCode, ZrAuthentication.AuthClassify.CMA, value.ObjectToDate(), fc);
                case "CMA编码":
                    return getAuthTitle(zrCode, ZrAuthentication.AuthClassify.CMA, value.ObjectToDate(), fc);
                case "CMA有效期":
                    return getAuthSubhead(zrCode, ZrAuthentication.AuthClassify.CMA, value.ObjectToDate(), fc);
                case "批准签名":
                case "校核签名":
                case "审核签名":
                case "检验签名":
                case "检验签名2":
                case "签名":
                case "见证人员签名":
                case "委托人签名":
                case "委托人员签名":
                case "委托确认签名":
                    // All signature roles share one call, and tagName is passed through so the
                    // role can be told apart.
                    return Sign.GetSignImageFile(tagName, zrCode, value, fc);
                case "二维码":
                    return getQRCode(zrCode, value, fc);
                case "样签二维码":
                    return getQRCodeNoEncryNew(zrCode, value);
                case "声明":
                    return SampleConfigs.ReportDeclare;
                case "地址":
                    return SampleConfigs.ReportAddress;
                case "资质章":
                    // A DBNull value gives the seal without a date; any other value is treated as
                    // the report date, and for an array only its first element is used.
                    return value.IsDBNull() ? getQualificationChapter(zrCode, fc) : getQualificationChapter(zrCode, fc, value);
                case "附件报告编号":
                    // value must be an IList, and only its first element is read; an empty list
                    // throws here.
                    return ((IList)value)[0].ObjectToString().GetOriginalIDIfTempReport();
                case "附件报告编号图标":
                    // The report ID is drawn as black text on a white background.
                    return getReportIDImage(zrCode, value, fc, Color.Black, Color.White);
                case "项目名称":
                    return BRARITOR.Sample.Extend.Extend.CKName(zrCode, fc);
                case "其他图标":
                    return getAuthImage(zrCode, ZrAuthentication.AuthClassify.Other, value.ObjectToDate(), fc);
                case "CMA整章":
                case "CAL整章":
                case "CANS整章":
                    // With the after-approval QR setting on, only an array of exactly three items
                    // is checked: item 1 is the sample ID and item 2 the age day, while item 0
                    // goes to getAuthUnify as the report date.
                    if (Config.IsAfterApproveShowQRCode(fc))
                    {
                        string sampleid = null;
                        string ageDay = "";
                        if (value is Array)
                        {
                            var list = (IList)value;
                            if (list.Count == 3)
                            {
                                sampleid = list[1].ObjectToString();
                                ageDay = list[2].ObjectToString();
                                var step = BRARITOR.Sample.Extend.Extend.SampleIDGetNowAgeDayAndStep(sampleid, zrCode, fc);
                                // The placeholder replaces the seal only when the requested age
                                // day matches the sample's current age day and that step is not
                                // yet the report step; every other case falls through to the
                                // normal seal.
                                if (ageDay == step.Item1)
                                {
                                    if (!BRARITOR.Sample.Extend.Extend.StepIsReport(step.Item2))//设置了开启审核后是否显示二维码且 当前审核步骤在报告步骤之前 时显示占位图
                                    {
                                        return getErrorQrCodeImageFromResource(ErrorQrCodeImageClassifyEnum.CMAPlaceholder);
                                    }
                                }
                            }
                            
                        }
                    }
                    // Normal seal image path, dated from value when value is not DBNull.
                    return value.IsDBNull() ? getAuthUnify(tagName, fc) : getAuthUnify(tagName, fc, value);
                case "样品组数":
                    // trustID defaults to null and is passed through unchanged.
                    int sampleCount = BRARITOR.Sample.Extend.Extend.GetTrustCount(trustID, zrCode, fc);
                    return sampleCount.ToString();
                case "同委托样品编号":
                case "样品编号组":
                    // A blank trust ID gives null rather than an empty string.
                    if (trustID.IsBlank()) return null;
                    // The sample IDs of the trust are joined with commas, e.g. samples A1 and A2
                    // give "A1,A2".
                    return string.Join(",", BRARITOR.Sample.Extend.Extend.TrustID2SampleIDArray(trustID, zrCode, fc, true));
                default:
                    // For any other tag the raw value is used: the first element's ToString for an
                    // array (an empty array throws), value.ToString otherwise, and "" for null.
                    if (value != null)
                        if (value is Array)
                        {
                            var temp = (IList)value;
                            return temp[0].ToString();
                        }
                        else
                            return value.ToString();
                    else
                        return "";
            }
        }

        /// <summary>
        /// 获得统一书签的值
        /// </summary>
        private string getAuthUnify(string tagName, string fc)
        {
            // Undated unified image.
            return ZrAuthentication.Helper.GetImageUnify(tagName, fc);
        }

        /// <summary>
        /// 获得统一书签的值 （有时间）
        /// </summary>
        /// <param name="reportDate">报告日期，可为数组，取第一个</param>
        private string getAuthUnify(string tagName, string fc, object reportDate)
        {
            // An array contributes only its first element, and the DateTime overload is used only
            // when that element is exactly a DateTime; a date held as a string takes the undated
            // path.
            var temp = reportDate is Array ? ((IList)reportDate)[0] : reportDate;
            if (temp.GetType() == typeof(DateTime))
                return ZrAuthentication.Helper.GetImageUnify(tagName, fc, (DateTime)temp);
            else
                return ZrAuthentication.Helper.GetImageUnify(tagName, fc);
        }

        /// <summary>
        /// Each classification is cached by name with the generated file path, so repeated
        /// placeholders reuse one file. When a cached path's file no longer exists, a new file is
        /// written and cached again.
        /// </summary>
        private string getErrorQrCodeImageFromResource(ErrorQrCodeImageClassifyEnum classify)
        {
            string cacheKey = "ErrorQrCodeImage" + classify.ToString();
            if (ZrCache.Helper.Exists(cacheKey))
            {
                var stringObj = ZrCache.Helper.Get(cacheKey).ObjectToString();
                // A cache hit is trusted only if the stored path is non-blank and the file is
                // still on disk.
                if (stringObj.IsNotBlank() && System.IO.File.Exists(stringObj)) return stringObj;
            }
            var image = (Bitmap)null;
            if (classify == ErrorQrCodeImageClassifyEnum.NoQRCode)
            {
                ///二维码有误
                image = ZrResources.Properties.Other.noQrCode_red;
            }
            else if (classify == ErrorQrCodeImageClassifyEnum.NoReportID)
            {
                ///报告编码缺失
                image = ZrResources.Properties.Other.noReportID_red;
            }
            else if (classify == ErrorQrCodeImageClassifyEnum.QRCodePlaceholder)
            {
                //二维码占位
                image = ZrResources.Properties.Other.QRCode_Placeholder;
            }
            else if (classify == ErrorQrCodeImageClassifyEnum.CMAPlaceholder)
            {
                //资质章占位
                image = ZrResources.Properties.Other.CMA_Placeholder;
            }
            else
            {
                // Any classification without its own branch falls back to the generic error image.
                image = ZrResources.Properties.Other.ImageError;
            }

            var path = ReportTool.GetNewImageFilePath();
            // Under the original-proportion setting the bitmap is saved unscaled; otherwise it is
            // resized to 68×68 and saved as PNG.
            if (ZrApplicationMap.ApplicationData.IsReportFileSignImageOriginalProportion)
            {
                image.Save(path);
            }
            else
            {
                var image2 = new Bitmap(image, 68, 68);
                image2.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            // Expiry value 24*60*60 = 86400, the same figure Config uses for its settings.
            ZrCache.Helper.Set(cacheKey, path, 24 * 60 * 60);
            return path;
        }

        /// <summary>
        /// Same save-and-resize logic as the enum overload, but with no caching, so every call
        /// writes a new file.
        /// </summary>
        [Obsolete("2021年9月13日 10:33:38 李明 弃用", false)]
        private string getErrorQrCodeImageFromResource(Image img)
        {
            var path = ReportTool.GetNewImageFilePath();
            if (ZrApplicationMap.ApplicationData.IsReportFileSignImageOriginalProportion)
            {
                img.Save(path);
            }
            else
            {
                var image = new Bitmap(img, 68, 68);
                image.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        /// <summary>
        /// 获得二维码图片路径
        /// </summary>
        private string getQRCode(string zrCode, object value, string fc)
        {
            // Returns "" after logging when the project is not set to show a QR code.
            if (!BRARITOR.Sample.Extend.Extend.IsShowQRCode(zrCode, fc))
            {
                ZrLog4Net.File.WriteLine(zrCode + "未配置显示二维码");
                return "";
            }

            string sampleid = "";
            string ageDay = "";
            // value is either a bare sample ID or [sampleID, ageDay, ...]; ageDay stays "" when it
            // is missing.
            if (value is Array)
            {
                var list = (IList)value;
                sampleid = list[0].ObjectToString();
                if (list.Count > 1)
                {
                    ageDay = list[1].ObjectToString();
                }
            }
            else
                sampleid = value.ObjectToString();


            // With no sample ID there is nothing to encode, so "" is returned.
            if (string.IsNullOrEmpty(sampleid)) return "";

            // Same gate as the seal tags: a placeholder is shown only while the matching age day
            // has not reached the report step.
            if (Config.IsAfterApproveShowQRCode(fc))
            {
                var step = BRARITOR.Sample.Extend.Extend.SampleIDGetNowAgeDayAndStep(sampleid, zrCode, fc);
                if (ageDay == step.Item1)
                {
                    if (!BRARITOR.Sample.Extend.Extend.StepIsReport(step.Item2))//设置了开启审核后是否显示二维码且 当前审核步骤在报告步骤之前 时显示占位图
                    {
                        return getErrorQrCodeImageFromResource(ErrorQrCodeImageClassifyEnum.QRCodePlaceholder);
                    }
                }
            }

            // The custom route needs the switch on, a non-blank server URL and a per-sample check;
            // failing any of these leads to the default generator.
            if (SampleConfigs.IsUsingCustomQRCode && SampleConfigs.CustomQRCodeServerUrl.IsNotBlank())
            {
                if (BRARITOR.Sample.Extend.Extend.IsCustomQRCode(sampleid, zrCode, fc))
                {
                    ///如果启用了自定义二维码功能，则当前样品编号做得的样品都走自己的二维码生成地址
                    return getQRCodeForCustom(zrCode, sampleid, ageDay, fc);
                }
            }

            //调用验证服务器生成二维码

            return getQRCodeForJalleLorOrDefault(zrCode, sampleid, ageDay, fc);
        }


        /// <summary>
        /// 获取自定义二维码/负责生成二维码，将URL写入的方法
        /// </summary>
        private string getQRCodeForCustom(string zrCode, string sampleID, string ageDay, string fc)
        {
            // The QR code points at a report, so a missing report ID logs and returns null.
            string reportID = BRARITOR.Sample.Extend.Extend.SampleID2ReportID(sampleID, zrCode, ageDay, fc);

            if (reportID.IsBlank())
            {
                ZrLog4Net.File.WriteLine("getQRCodeForCustom reportid is null");
                return null;
            }
            // The URL carries zrCode, reportID, ageDay and fc as query parameters on the
            // configured server's /Home/QRCode path.
            string url = $"{SampleConfigs.CustomQRCodeServerUrl}/Home/QRCode?zrcode={zrCode}&reportid={reportID}&ageday={ageDay}&fc={fc}";
            var tempPath = ReportTool.GetNewImageFilePath();
            // Create returns an error message; a non-blank message means failure and leads to
            // null.
            var msg = new BRARITOR.Base.CommonFunctions.QRCode.Helper().Create(tempPath, url);

            if (msg.IsNotBlank())
            {
                ZrLog4Net.File.WriteLine("getQRCodeForCustom error:" + msg);
                return null;
            }
            return tempPath;
        }

        /// <summary>
        /// 通用，适合：自定义二维码，福建监管，兜底
        /// </summary>
        private string getQRCodeForJalleLorOrDefault(string zrCode, string sampleID, string ageDay, string fc)
        {
            // isAddDay is always true here, so the payload gets the age-day suffix and the titled,
            // logo-bearing image is built; the else branch is not taken from this method.
            bool isAddDay = true;
            var v = getQRCodeForJalleLorOrDefaultString(zrCode, sampleID, isAddDay, ageDay, fc);
            //调用验证服务器生成二维码          
            if (v.IsBlank())
            {
                ZrLog4Net.File.WriteLine($"{sampleID} {ageDay} 没有取得二维码字符串");
                string nowStep = BRARITOR.Sample.Extend.Extend.GetNowStep(sampleID, zrCode, fc, ageDay);
                if (BRARITOR.Sample.Extend.Extend.StepIsApprove(nowStep) || BRARITOR.Sample.Extend.Extend.StepIsReport(nowStep))
                    throw new Exception($"样品编号：{sampleID.ToString()}, ZRCode:{zrCode} 没有取得二维码字符串。");
                return getErrorQrCodeImageFromResource(ErrorQrCodeImageClassifyEnum.NoQRCode);
            }
            else if (v == "noreportid")
            {
                ZrLog4Net.File.WriteLine($"{sampleID} {ageDay} 没有报告编号");
                string nowStep = BRARITOR.Sample.Extend.Extend.GetNowStep(sampleID, zrCode, fc, ageDay);
                if (BRARITOR.Sample.Extend.Extend.StepIsApprove(nowStep) || BRARITOR.Sample.Extend.Extend.StepIsReport(nowStep))
                    throw new Exception($"样品编号：{sampleID.ToString()}, ZRCode:{zrCode} 没有报告编号。");
                return getErrorQrCodeImageFromResource(ErrorQrCodeImageClassifyEnum.NoReportID);
            }
            else
            {
                ZrLog4Net.File.WriteLine($"{sampleID} {ageDay} 二维码:{v} {GetType().FullName}");

                var qrc = new JG.QRCode.Manager.QRCodeManager();

                // Generation failures are logged and recorded, and "" is returned instead of
                // rethrowing.
                try
                {
                    if (isAddDay)
                    {
                        //生成二维码    
                        var TitleFont = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.QRCodeTitleFont, null, null, fc);
                        qrc.CreateQRCodeToImage(v, TitleFont, ZrApplicationMap.ApplicationData.QRCodeLogo, "none");
                    }
                    else
                    {
                        qrc.CreateQRCodeToImage(v, "none");
                    }
                }
                catch (Exception ex)
                {
                    ZrLog4Net.File.WriteLine($"样品：{sampleID} 生成二维码异常：{ex.Message}");
                    ZrLog4Net.File.WriteLine(ex.ToString());
                    ZrWebApi.Sample.AddException(ex);//记录异常
                    return "";
                }

                // The manager's image is copied into a new Bitmap before it is saved as PNG.
                var newbit = new Bitmap(qrc.QrCodeImage);

                //保存
                var fileName = ReportTool.GetNewImageFilePath();
                newbit.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
                //返回二维码临时图片路径
                return fileName;
            }
        }

        private string getQRCodeForJalleLorOrDefaultString(string zrCode, object sampleID, bool isAddDay, string ageDay, string fc)
        {
            // Joins common info and flow info on sample ID and fc, skipping deleted rows; only the
            // first row is read, and each value is quoted through sqlText.
            string sql =
                    $@"select t1.ProjectName,t1.TrustID,t1.ReportID,t2.* from T_CK_CheckCommonInfo t1,T_CK_CheckFlowInfo t2
                    where t1.isdel=0 and t2.isdel=0 and t1.SampleID=t2.SampleID and t1.Sampleid='{sqlText(sampleID)}' AND t1.FC=t2.FC AND t1.FC='{sqlText(fc)}'";

            DataTable dt = SQLObbeVik.QueryTable(sql);

            if (dt == null || dt.Rows.Count == 0)
            {
                ZrLog4Net.File.WriteLine("没有样品信息");
                return null;
            }

            string trustIDPar = dt.Rows[0]["TrustID"].ToString();
            ZrLog4Net.File.WriteLine($"TrustID.GetReportID:{trustIDPar},{zrCode},{ageDay},{fc}");
            //根据老数据委托ID取得单个报告编号
            string reportid = BRARITOR.Sample.Extend.Extend.TrustID2ReportID(trustIDPar, zrCode, ageDay, fc);
            //如果委托ID查不到报告编号，则按报告编号2查询
            if (reportid.IsBlank())
                reportid = dt.Rows[0]["ReportID"].ToString();

            if (reportid.IsBlank())
            {
                return "noreportid";
            }

            //缩小报告编号
            reportid = reportid.GetOriginalIDIfTempReport();

            // A missing standard code becomes a fixed placeholder string so the payload keeps its
            // field count.
            object ob1 = SQLObbeVik.GetSingle($"select StandradCode from T_BASE_JCTreeForUser where IsDel=0 AND ZrCode='{sqlText(zrCode)}' AND FC='{sqlText(fc)}'");

            string Code = ob1 == null ? "no检测值编码" : ob1.ToString();


            // Counts non-deleted samples that share this sample's trust ID within fc.
            object ob2 = SQLObbeVik.GetSingle($@"select COUNT(1) from T_CK_CheckCommonInfo
                where IsDel=0 AND FC='{sqlText(fc)}' and TrustID=(select TrustID from T_CK_CheckCommonInfo where sampleid='{sqlText(sampleID)}' and IsDel=0 AND FC='{sqlText(fc)}')");

            string SampleCount = ob2 == null ? "noSampleCount" : ob2.ToString();

            int projectNameMaxLength = 30;

            string ProjectNameTemp = dt.Rows[0]["ProjectName"].ToString();
            // Flow columns are suffixed with the age day: an ageDay of "28d" reads
            // CheckResultValue28d and ReportDate28d, while "" reads the unsuffixed columns. A
            // missing column throws.
            string SamplingLocationTemp = dt.Rows[0]["CheckResultValue" + ageDay].ObjectToString();
            if (!string.IsNullOrEmpty(SamplingLocationTemp))//有时候备注栏之类会写入“检测结论：不合格”这种字符串，只取第一个字符
            {
                // Only the first character is kept, so a stored value of "合格" becomes "合".
                SamplingLocationTemp = SamplingLocationTemp.Substring(0, 1);
            }
            string ReportDate = dt.Rows[0]["ReportDate" + ageDay].ObjectToString();
            // An empty result becomes "C".
            if (SamplingLocationTemp == "" || SamplingLocationTemp == null) SamplingLocationTemp = "C";

            DateTime dtReportDate;
            if (string.IsNullOrEmpty(ReportDate))
            {
                // With no report date, a fixed fallback date is used so the date field is never
                // empty.
                dtReportDate = new DateTime(2000, 1, 1);
            }
            else
            {
                // Text that does not parse as a date throws here.
                dtReportDate = Convert.ToDateTime(ReportDate);
            }
            if (ProjectNameTemp == "")
                ProjectNameTemp = "noProjectName";
            // Names longer than 30 characters are cut to 30 plus "...", giving at most 33.
            if (ProjectNameTemp.Length > projectNameMaxLength)
                ProjectNameTemp = ProjectNameTemp.Substring(0, projectNameMaxLength) + "...";

            // The enterprise code leads the payload, so its absence stops generation with an
            // exception.
            if (SampleConfigs.EnterpriseCode.IsBlank()) throw new Exception("生成二维码没有取得机构代码");


            // Fields are joined with "|": enterprise code, report ID, result character, date via
            // ToZrDate8, standard code, sample count, project name and, when isAddDay is set, the
            // age day or "0d".
            return $"{SampleConfigs.EnterpriseCode}|{reportid}|{SamplingLocationTemp}|{dtReportDate.ToZrDate8()}|" +
                $"{Code}|{SampleCount}|{ProjectNameTemp}{(isAddDay ? $"|{(string.IsNullOrEmpty(ageDay) ? "0d" : ageDay)}" : "")}";
        }

        /// <summary>
        /// 转为SQL字符串常量内容（单引号转义）
        /// </summary>
        private static string sqlText(object value)
        {
            // Doubles each single quote, so O'Brien becomes O''Brien; null becomes "".
            return value == null ? "" : value.ToString().Replace("'", "''");
        }


        /// <summary>
        /// 样签二维码
        /// </summary>
        private string getQRCodeNoEncry(string ZrCode, object value)
        {
            string sampleid = "";
            string ageDay = "";
            if (value is Array)
            {
                var list = (IList)value;
                sampleid = list[0].ObjectToString();
                if (list.Count > 1)
                {
                    ageDay = list[1].ObjectToString();
                }
            }
            else
                sampleid = value.ObjectToString();

            if (string.IsNullOrEmpty(sampleid)) return "";

            // The payload is the code and sample ID joined by "@", e.g. "Z1" and "S9" give
            // "Z1@S9".
            string v = ZrCode + "@" + sampleid;

            ///调用验证服务器生成二维码          
            var qrc = new JG.QRCode.Manager.QRCodeManager();

            // Generation errors are logged and turn into "".
            try
            {
                qrc.CreateQRCodeNoEncry(v);
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine($"样品：{sampleid} 生成样签二维码异常：{ex.Message}");
                ZrLog4Net.File.WriteLine(ex.ToString());
                return "";
            }

            var newbit = new Bitmap(qrc.QrCodeImage);

            //保存
            var fileName = ReportTool.GetNewImageFilePath();
            newbit.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);

            //返回二维码临时图片路径
            return fileName;

        }


        /// <summary>
        /// Builds the same "code@sampleID" payload as getQRCodeNoEncry, but through the shared
        /// helper, and writes it to a new image path.
        /// </summary>
        private string getQRCodeNoEncryNew(string ZrCode, object value)
        {
            string sampleid = "";
            string ageDay = "";
            if (value is Array)
            {
                var list = (IList)value;
                sampleid = list[0].ObjectToString();
                if (list.Count > 1)
                {
                    ageDay = list[1].ObjectToString();
                }
            }
            else
                sampleid = value.ObjectToString();

            // An empty sample ID gives "" and no file.
            if (string.IsNullOrEmpty(sampleid)) return "";

            string v = ZrCode + "@" + sampleid;

            // The helper is created on first use and reused for later calls.
            if (_QRCodeHelper == null) _QRCodeHelper = new BRARITOR.Base.CommonFunctions.QRCode.Helper();

            var path = ReportTool.GetNewImageFilePath();
            _QRCodeHelper.Create(path, v);
            return path;
        }

        /// <summary>
        /// The payload is type, fc, optional zrCode and sample ID joined by "|", e.g.
        /// "T","F","Z","S" gives "T|F|Z|S", and an empty zrCode gives "T|F|S".
        /// </summary>
        private string getQRCodeForQrType(string qrType, string zrCode, object value ,string fc )
        {
            string queryString = string.Empty;
            string sampleid = "";
            var qryTypePrefix = qrType + "|";
            var zrcodePrefix = string.IsNullOrEmpty(zrCode) ? "" : zrCode + "|";
            var fcPrefix = fc + "|";
            if (value is Array)
            {
                var list = (IList)value;
                // The trailing "|" added here is removed again by TrimEnd when the payload is
                // assembled.
                sampleid = list[0].ObjectToString() + "|";
            }
            else
                sampleid = value.ObjectToString() + "|";

            if (!string.IsNullOrEmpty(qrType) && !string.IsNullOrEmpty(sampleid) && !string.IsNullOrEmpty(fc))
            {
                //改用 | 分割
                queryString = qryTypePrefix + fcPrefix + zrcodePrefix + sampleid.TrimEnd('|');
                if (_QRCodeHelper == null) _QRCodeHelper = new BRARITOR.Base.CommonFunctions.QRCode.Helper();

                var path = ReportTool.GetNewImageFilePath();
                _QRCodeHelper.Create(path, queryString,5);
                return path;
            }
            return "";
        }


        /// <summary>
        /// 获得资质章路径
        /// </summary>
        private string getQualificationChapter(string zrcode, string fc)
        {
            // Returns "" when the project is not set to show the seal.
            if (!BRARITOR.Sample.Extend.Extend.IsShowSeal(zrcode, fc)) return ""; //判断是否有权限看这个项目

            var newImagePath = ReportTool.GetNewImageFilePath();
            //生成资质图片
            return ZrQualificationSeal.Helper.GetSealFile(newImagePath, "资质章", fc);
        }

        /// <summary>
        /// 获得资质章路径
        /// </summary>
        private string getQualificationChapter(string zrcode, string fc, object reportDate)
        {
            if (!BRARITOR.Sample.Extend.Extend.IsShowSeal(zrcode, fc)) return ""; //判断是否有权限看这个项目

            // An array contributes its first element; anything that is not exactly a DateTime
            // falls back to the undated overload.
            var temp = reportDate is Array ? ((IList)reportDate)[0] : reportDate;
            if (temp.GetType() != typeof(DateTime))
                return getQualificationChapter(zrcode, fc);

            var newImagePath = ReportTool.GetNewImageFilePath();
            //生成资质图片
            return ZrQualificationSeal.Helper.GetSealFile(newImagePath, "资质章", fc, (DateTime)temp);
        }

        /// <summary>
        /// 获得CMA/CAL图标图片路径
        /// </summary>
        private string getAuthImage(string zrCode, ZrAuthentication.AuthClassify classify, DateTime reportDate, string fc)
        {
            // The classification name is checked against the project's authorizations; without
            // authorization, or when no image exists, "" is returned.
            if (BRARITOR.Sample.Extend.Extend.IsAuth(zrCode, classify.ToString(), fc))
            {
                var image = ZrAuthentication.Helper.GetImage(classify, reportDate, fc);
                if (image == null) return "";

                var path = ReportTool.GetNewImageFilePath();

                image.Save(path, System.Drawing.Imaging.ImageFormat.Png);
                return path;
            }
            else
                return "";
        }

        /// <summary>
        /// 获得CMA/CAL编码
        /// </summary>
        private string getAuthTitle(string zrcode, ZrAuthentication.AuthClassify classify, DateTime date, string fc)
        {
            if (BRARITOR.Sample.Extend.Extend.IsAuth(zrcode, classify.ToString(), fc))
            {
                // Item1 of the title tuple is the code text, and Item2 is used by getAuthSubhead.
                return ZrAuthentication.Helper.GetTitle(classify, date, fc).Item1;
            }
            else
                return "";
        }

        /// <summary>
        /// 获得CMA/CAL有效期
        /// </summary>
        private string getAuthSubhead(string zrcode, ZrAuthentication.AuthClassify classify, DateTime date, string fc)
        {
            if (BRARITOR.Sample.Extend.Extend.IsAuth(zrcode, classify.ToString(), fc))
            {
                // Same authorization gate as getAuthTitle, but returns Item2 of the tuple.
                return ZrAuthentication.Helper.GetTitle(classify, date, fc).Item2;
            }
            else
                return "";
        }

        /// <summary>
        /// Reads value the same way as getQRCode and looks up the stored ReportID; null or empty
        /// results give "".
        /// </summary>
        private string getReportIDStr(string zrcode, object value, string fc)
        {
            string sampleid = "";
            string ageDay = "";
            if (value is Array)
            {
                var list = (IList)value;
                sampleid = list[0].ObjectToString();
                if (list.Count > 1)
                {
                    ageDay = list[1].ObjectToString();
                }
            }
            else
                sampleid = value.ObjectToString();

            if (string.IsNullOrEmpty(sampleid)) return "";


            string sql = $"select ReportID from dbo.T_CK_CheckCommonInfo where Sampleid='{sqlText(sampleid)}' and ZRcode='{sqlText(zrcode)}' and FC='{sqlText(fc)}' and IsDel=0";
            object ob = SQLObbeVik.GetSingle(sql);
            if (ob != null && ob.ToString() != "" ) return ob.ToString();
            else return "";

        }

        /// <summary>
        /// 获得报告编号不带页码图片路径
        /// </summary>
        private string getReportIDImage(string zrcode, object value, string fc,Color fontcolor,Color backColor)
        {
            // value may be [sampleID, ageDay, fontSpec]. fontSpec is "family,size,bold", split on
            // ASCII or full-width commas, e.g. "黑体,14,bold" gives family 黑体, size 14 and bold.
            string trustVale = string.Empty;
            float fontSizeValue =0;
            bool isbold = false;
            string sampleid = string.Empty;
            string fontjson= string.Empty;
            // Unlike the other parsers, ageDay stays null rather than "" when absent.
            string ageDay = null;
            if (value is Array)
            {
                var list = (IList)value;
                sampleid = list[0].ObjectToString();
                if (list.Count > 1)
                {
                    ageDay = list[1].ObjectToString();                   
                }
                if (list.Count > 2)
                {
                    fontjson = list[2].ObjectToString();
                }
            }
            else
                sampleid = value.ObjectToString();

            if (string.IsNullOrEmpty(sampleid)) return "";


            var reportID = BRARITOR.Sample.Extend.Extend.SampleID2ReportID(sampleid, zrcode, ageDay, fc).GetOriginalIDIfTempReport();  //缩小报告编号
            if (reportID.IsBlank()) return "";

            if (fontjson.IsNotBlank())
            {
                var fontvalues = fontjson.Split(new[] { ',', '，' });
                trustVale = fontvalues[0].ToString().Trim();
                if (fontvalues.Count() > 2)
                {
                    var boldValue = fontvalues[2].ToString().Trim().ToLower();
                    if (boldValue.Contains("bold"))
                        isbold = true;
                }

                if (fontvalues.Count() > 1)
                {
                    float fontsizevalue = 0;
                    // An unparsable size leaves 0, which getFont turns into 12.
                    float.TryParse(fontvalues[1].ToString().Trim(), out fontsizevalue);
                    fontSizeValue = fontsizevalue;
                }

               
            }

            // Rectangle.Empty makes textToPng size the image to fit the text.
            return textToPng(reportID, getFont(trustVale, fontSizeValue, isbold)
                ,Rectangle.Empty, fontcolor, backColor);
        }


        private Font getFont(string familyName,float emSize,bool isBold)
        {
            string family = familyName;
            float size = emSize;
            bool b = isBold;

            // A blank family falls back to "宋体" and a zero size to 12.
            var font = new Font(family.IsBlank() ? "宋体" : family, size == 0 ? 12 : size, isBold ? FontStyle.Bold : FontStyle.Regular);
            return font;

        }


        /// <summary>  
        /// 字符串生成图片  
        /// </summary>  
        /// <param name="text">生成图片的内容</param>  
        /// <param name="font">字体</param>  
        /// <param name="rect">生成图片的大小，如果矩形的宽高为0，则自动计算</param>  
        private string textToPng(string text, Font font, Rectangle rect, Color fontcolor, Color backColor)
        {
            Graphics g;
            Bitmap bmp;
            var format = new StringFormat(StringFormatFlags.NoClip);
            // An empty rectangle means auto-size: the text is measured on a throwaway 1×1 bitmap,
            // and each dimension gets 1 added and is truncated, e.g. a width of 100.4 becomes 101.
            if (rect == Rectangle.Empty)
            {
                bmp = new Bitmap(1, 1);
                g = Graphics.FromImage(bmp);

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                var size = g.MeasureString(text, font, System.Drawing.PointF.Empty, format);

                int w = (int)(size.Width + 1f);
                int h = (int)(size.Height + 1f);
              
                rect = new Rectangle(0, 0, w, h);

                bmp.Dispose();
                bmp = new Bitmap(w, h);
            }
            else
            {
                bmp = new Bitmap(rect.Width, rect.Height);
            }

            // Drawing happens on a graphics object for the final bitmap, replacing the one used
            // for measuring.
            g = Graphics.FromImage(bmp);

            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // The background is filled first so the text is drawn over a solid colour.
            g.FillRectangle(new SolidBrush(backColor), rect);
            g.DrawString(text, font, new SolidBrush(fontcolor), rect, format);
           
            var fileName = ReportTool.GetNewImageFilePath();
            bmp.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
            return fileName;

        }

        /// <summary>  
        /// 图片保存到临时文件夹  
        /// </summary>  
        private string bitmapToPng(Bitmap bitmap)
        {
            // A null bitmap yields "". On success the bitmap is disposed after saving; if saving
            // fails the error is logged and "" is returned.
            if (bitmap == null)
                return string.Empty;

            Image image = bitmap;
            string tempFileName = ReportTool.GetNewImageFilePath();
            try
            {
                image.Save(tempFileName, System.Drawing.Imaging.ImageFormat.Png);
                image.Dispose();

            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(ex.ToString());
                return string.Empty;
            }
            return tempFileName;
        }
    }
}

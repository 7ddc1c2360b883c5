/*
 * Picks which IReport implementation builds a report, either from the check classification and
 * report type or from the classification looked up for a ZRCode. The Word, currency and xls
 * implementations are each created lazily on first request and then shared by every later caller
 * through static fields. Both CreataInstance overloads write the static _fc before choosing, and
 * the xls implementation reads _fc only when it is first built.
 */
using ZrReport;
using System;
using BRARITOR.Model.Enums;
using BRARITOR.Sample.Extend;
using BRARITOR.Model;
using ZrApplicationMap;

namespace BRARITOR.Report
{
    /// <summary>
    /// 报告生成工厂
    /// </summary>
    public class ReportFactory
    {
        #region Word
        /// <summary>
        /// Cached instances live for the process; each getter builds its implementation once and
        /// returns the same object afterwards.
        /// </summary>
        private static IReport _reportWordImpl;
        private static IReport reportWordImpl
        {
            get
            {
                if (_reportWordImpl == null)
                    _reportWordImpl = new ReportWordImpl();
                return _reportWordImpl;
            }
        }
        #endregion
        #region Currency
        private static IReport _reportCurrencyImpl;
        private static IReport reportCurrencyImpl
        {
            get
            {
                if (_reportCurrencyImpl == null)
                    _reportCurrencyImpl = new ReportCurrencyImpl();
                return _reportCurrencyImpl;
            }
        }
        #endregion
        #region Xls
        private static IReport _reportXlsImpl;
        private static IReport reportXlsImpl
        {
            get
            {
                if (_reportXlsImpl == null)
                    _reportXlsImpl = new ReportXlsImpl(_fc);
                return _reportXlsImpl;
            }
        }
        #endregion
        #region 静态方法
        private static string _fc;
        /// <summary>
        /// 初始化报告生成器
        /// </summary>
        /// <param name="cc">检测分类</param>
        /// <param name="reportType">报告类型</param>
        public static IReport CreataInstance(BRARITOR.Model.CheckClassifyEnum cc, string reportType, string fc)
        {
            _fc = fc;
            // Checked first, so Develop, or the View, Industrymap and meetingrecord types, return
            // the Word implementation for any classification.
            if (cc == BRARITOR.Model.CheckClassifyEnum.Develop
                || reportType == SampleFileEnum.View.ToString()
                || reportType == SampleFileEnum.Industrymap.ToString()
                || reportType == SampleFileEnum.meetingrecord.ToString()
                )
            {
                return reportWordImpl;
            }
            else if (cc == BRARITOR.Model.CheckClassifyEnum.Attachment)
            {
                if (reportType == SampleFileEnum.Recordtemplate.ToString())
                {
                    return reportCurrencyImpl;
                }
                return reportWordImpl;
            }
            else if (cc == BRARITOR.Model.CheckClassifyEnum.Template)
            {
                // Example: Template with Record gives the xls implementation, while Template with
                // any type outside these four gives Word.
                if (reportType == SampleFileEnum.Recordtemplate.ToString()
                    || reportType == SampleFileEnum.Record.ToString()
                    || reportType == SampleFileEnum.Voiceprint.ToString()
                    || reportType == SampleFileEnum.Dataprint.ToString()
                    )
                {
                    return reportXlsImpl;
                }
                return reportWordImpl;
            }
            else if (cc == BRARITOR.Model.CheckClassifyEnum.Excel)
            {
                if (reportType == SampleFileEnum.Recordtemplate.ToString())
                {
                    return reportCurrencyImpl;
                }
                return reportWordImpl;
            }
            // Classifications with no branch above end here with an exception instead of a null.
            throw new Exception("位置的项目程序集：" + cc.ToString());
        }
        /// <summary>
        /// 初始化报告生成器
        /// </summary>
        /// <param name="zrCode">自然编码</param>
        public static IReport CreataInstance(string zrCode)
        {
            // This overload takes no FC and uses ApplicationData.FC1, both for the classification
            // lookup and as the _fc seen by a newly built xls implementation.
            _fc =ApplicationData.FC1;
            BRARITOR.Model.CheckClassifyEnum classify = BRARITOR.Sample.Extend.Extend.CheckClassify(zrCode, _fc, true);
            if (classify == BRARITOR.Model.CheckClassifyEnum.Develop)
            {
                return reportWordImpl;
            }
            else if (classify == BRARITOR.Model.CheckClassifyEnum.Attachment || classify == BRARITOR.Model.CheckClassifyEnum.Excel)
            {
                // Here Attachment and Excel always get the currency implementation, unlike the
                // type-based overload, where only Recordtemplate does.
                return reportCurrencyImpl;
            }
            else if (classify == BRARITOR.Model.CheckClassifyEnum.Template)
            {
                return reportXlsImpl;
            }
            // Any other classification yields null rather than an exception.
            return null;
        }
        #endregion
    }
}

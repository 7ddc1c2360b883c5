/*
 * Checks that a generated PDF report exists. If ApplicationData enables report-attachment upload,
 * it passes the file to ProcessReportAttachment with a report ID derived from the first sample ID.
 * Otherwise it returns the file path unchanged in a success result.
 */
using System.Collections.Generic;
using System.IO;

using BRARITOR.Model;

using ZrReportCommon;

using ZrApplicationMap;

namespace ZrReport
{
    public class ZrReportBase
    {
        public virtual BaseResult AppendReportAttachment(string pdfFile, string zrCode, IList<string> sampleIDs, string ageDay, string fc)
        {
            if (!File.Exists(pdfFile))
                return BaseResultInstance.Error(string.Format("{0} 报告文件不存在.", pdfFile));

            ZrLog4Net.File.WriteLine(string.Format("ZrReportBase.AppendReportAttachment IsUsingReportAttachmentUpload:{0}", ApplicationData.IsUsingReportAttachmentUpload));
            if (!ApplicationData.IsUsingReportAttachmentUpload)
                return BaseResultInstance.Ok(pdfFile);

            BaseResult baseResult = null;
            ProcessReportAttachment processReportAttachment = new ProcessReportAttachment();

             // sampleIDs must hold at least one entry. Only the first ID is used to derive the
             // report ID, and the whole list is passed on.
             baseResult = processReportAttachment.Get(pdfFile, zrCode, sampleIDs, ageDay, BRARITOR.Sample.Extend.Extend.SampleID2ReportID(sampleIDs[0], zrCode, ageDay, fc), fc);

            return baseResult;
        }

    }
}

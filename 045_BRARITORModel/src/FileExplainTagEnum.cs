/*
 * Byte codes tagging a file's kind, with 0 for unknown. The numbers differ from SampleFileEnum
 * (SampleReport is 1 here, 样品报告 is 9), so values cannot be cast between the two types.
 */
namespace BRARITOR.Model
{
    public enum FileExplainTagEnum : byte
    {
        unknow = 0,
        SampleReport=1,
        TrustReport = 2,
        ReportSource = 3,
        TrustFile =4,
        TrustFileAttachment=5,
        RecordTable=6,
        ReportCover=7,
        TrialTransferOrder=8,
        TaskOrder=9,
        TransferCard=10,
        SampleTag=11,

        WebTrustFile = 12,
    }
}

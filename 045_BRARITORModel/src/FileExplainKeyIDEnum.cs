/*
 * Byte codes for the kind of identifier a file is tied to; 0 means unknown.
 */
namespace BRARITOR.Model
{
    public enum FileExplainKeyIDEnum : byte
    {
        Unkonw =0,
        SampleID=1,
        ReportID=2,
        TrustID=3
    }
}

/*
 * Carries one sample's key (ZrCode, SampleID, FC) plus the entry error type and reason that
 * UpdateSampleState writes.
 */
namespace ZrSampleEntryErrorType.Model
{
    using System.Runtime.CompilerServices;

    public class EntryErrorTypeModel
    {
        public string EntryErrorReason { get; set; }

        public string EntryErrorType { get; set; }

        public string FC { get; set; }

        public string SampleID { get; set; }

        public string ZrCode { get; set; }
    }
}

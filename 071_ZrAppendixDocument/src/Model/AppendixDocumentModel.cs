/*
 * Holds the key values (ID, code, condition, type, FC) and the file name that BLLAppendixDocument
 * matches and stores, all as strings.
 */
namespace ZrAppendixDocument.Model
{
    public class AppendixDocumentModel
    {
        public string CorrelationInfoID { get; set; }

        public string CorrelationInfoZrCode { get; set; }

        public string CorrelationInfoCondition { get; set; }

        public string AppendixDocumentFileName { get; set; }

        public string AppendixDocumentItemType { get; set; }

        public string FtpUserID { get; set; }

        public string FC { get; set; }
    }
}

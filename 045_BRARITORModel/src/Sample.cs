/*
 * Identifies one sample by six strings, held in a value type: its code, sample id, age day, report
 * id, FC and trust id. default(Sample) has every field null.
 */
namespace BRARITOR.Model
{
    public struct Sample
    {
        public Sample(string zRCode, string sampleID, string ageDay, string reportID, string fc, string trustID)
        {
            this.ZRCode = zRCode;
            this.SampleID = sampleID;
            this.AgeDay = ageDay;
            this.ReportID = reportID;
            this.FC = fc;
            this.TrustID = trustID;
        }
        public string ZRCode;
        public string SampleID;
        public string ReportID;
        public string AgeDay;
        public string FC;
        public string TrustID;

        public override string ToString()
        {
            // Fields print in a different order from the constructor's arguments, with TrustID
            // before FC. Null fields print as empty text after their labels.
            return string.Format("ZRCode:{0},SampleID:{1},AgeDay:{2},ReportID:{3},TrustID:{4},FC:{5}",
                this.ZRCode, this.SampleID, this.AgeDay, this.ReportID, this.TrustID, this.FC);
        }
    }
}

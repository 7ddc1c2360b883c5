/*
 * Builds and optionally runs INSERT statements that record a sample's step movement in
 * T_IFC_Interconnection. Text arguments are embedded as quoted literals after SqlText doubles
 * their quotes. The step type is written as its integer value, and CreateTime comes from the
 * database's getdate().
 */
using System;
using ZR.Runtime;
using ZrApplicationMap;

namespace ZrCommon
{
    public class ZrInterconnection : IZrInterconnnection
    {
        public string GetWriteInterfaceByStep(string fc, string currentStep, string ageDay, string zrCode, StepGoTypeEnum stepGoType, string sampleID, string trustID, string reportID, string systemRemark = "", string nextStep = "", string nextAgeDay = "")
        {
            return string.Format("insert into T_IFC_Interconnection(CurrentStep,Days,StepGoType,SampleID,TrustID,ReportID,CreateTime,SystemRemark,NextStep,NextDays,FC,ZRCode)values('{0}','{1}','{2}','{3}','{4}','{5}',getdate(),'{6}','{7}','{8}','{9}','{10}')",
    SqlText(currentStep),
    SqlText(ageDay),
    (int)stepGoType,
    SqlText(sampleID),
    SqlText(trustID),
    SqlText(reportID),
    SqlText(systemRemark),
    SqlText(nextStep),
    SqlText(nextAgeDay),
    SqlText(fc),
    SqlText(zrCode));
        }

        public string GetWriteInterfaceByStepNoID(string fc, string currentStep, string ageDay, string zrCode, StepGoTypeEnum stepGoType, string systemRemark = "", string nextStep = "", string nextAgeDay = "")
        {
            // Sample, trust and report ids are left as @SampleID, @TrustID and @ReportID, so the
            // caller must declare or bind them in the batch that runs this text.
            return string.Format("insert into T_IFC_Interconnection(CurrentStep,Days,StepGoType,SampleID,TrustID,ReportID,CreateTime,SystemRemark,NextStep,NextDays,FC,ZRCode)values('{0}','{1}','{2}',@SampleID,@TrustID,@ReportID,getdate(),'{3}','{4}','{5}','{6}','{7}')",
    SqlText(currentStep),
    SqlText(ageDay),
    (int)stepGoType,
    SqlText(systemRemark),
    SqlText(nextStep),
    SqlText(nextAgeDay),
    SqlText(fc),
    SqlText(zrCode));
        }

        public bool WriteInterfaceByStep(string fc, string currentStep, string ageDay, string zrCode, StepGoTypeEnum stepGoType, string sampleID, string trustID, string reportID, string systemRemark = "", string nextStep = "", string nextAgeDay = "")
        {

            string sql = GetWriteInterfaceByStep(fc, currentStep, ageDay, zrCode, stepGoType, sampleID, trustID, reportID, systemRemark, nextStep, nextAgeDay);
            // Returns true when at least one row was inserted; this is the only member that
            // touches the database.
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }

        private static string SqlText(string value)
        {
            // Null stays null, which string.Format renders as nothing, so an omitted value is
            // stored as an empty string.
            return value?.Replace("'", "''");
        }
    }
}

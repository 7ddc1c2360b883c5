/*
 * Builds SQL text without running it: updates that move a sample's T_CK_CheckFlowInfo record to
 * another step, and an update that marks app signature images deleted. Every string value goes
 * through EscapeSql, and day values that become column-name suffixes are first checked by
 * CheckColumnSuffix. Each flow update touches only rows with IsDel=0 that match the sample, code
 * and company.
 */
using System;
using BRARITOR.Model;
using BRARITOR.Sample.Extend;

namespace ZrCheckFlow
{
    public class ZrCheckFlowUpdate : IZrCheckFlowUpdate
    {
        /// <summary>
        /// Doubles single quotes, for example a'b becomes a''b. Null stays null and is written as
        /// an empty string inside the quotes.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Allows only letters, digits and underscores. For example, 7d passes and 7d; throws; null
        /// or empty passes and adds no suffix.
        /// </summary>
        private static void CheckColumnSuffix(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            foreach (char c in value)
            {
                if (!char.IsLetterOrDigit(c) && c != '_')
                {
                    throw new ArgumentException("Invalid day value: " + value, "newDay");
                }
            }
        }

        public string GetNextStepSql(string zrCode, string sampleID, string currentStep, string fc)
        {
            /*3d->7d 互跳*/
            string nextStep = BRARITOR.Sample.Extend.Extend.StepNext(currentStep, BRARITOR.Sample.Extend.Extend.GetAllStepConfig(zrCode, fc));
            // The next step is worked out from the code's step configuration before the update
            // text is built.
            string sql = $"update T_CK_CheckFlowInfo set CurrentStep='{EscapeSql(nextStep)}' where IsDel=0 AND SampleID='{EscapeSql(sampleID)}' AND ZrCode='{EscapeSql(zrCode)}'  AND FC='{EscapeSql(fc)}'";

            return sql;
        }
        public string GetUpdateSql(string zrCode, string sampleID,string newDay, string newStep, string fc)
        {
            // The trailing comma is kept here and removed before the WHERE clause is added.
            string sql = $"update T_CK_CheckFlowInfo set CurrentStep='{EscapeSql(newStep)}',CurrentFlow='{EscapeSql(newDay)}',";

            // The earlier the target step, the more sign-off columns for that day are cleared: 试验
            // clears check, prove, audit and approve; 校核 clears prove, approve and audit; 审核
            // clears approve and audit; 批准 clears approve only. Any other step name changes only
            // CurrentStep and CurrentFlow.
            if (newStep == "试验")
            {
                CheckColumnSuffix(newDay);
                sql += $"CheckPersonID{newDay}=0,CheckPersonName{newDay}=null,";

                sql += $"ProvePersonID{newDay}=0,ProvePerson{newDay}=null,ProveDate{newDay}=null,";
                sql += $"AuditPersonID{newDay}=0,AuditPerson{newDay}=null,AuditDate{newDay}=null,";
                sql += $"ApprovePersonID{newDay}=0,ApprovePerson{newDay}=null,ApproveDate{newDay}=null,";
            }
            else if (newStep == "校核")
            {
                CheckColumnSuffix(newDay);
                sql += $"ProvePersonID{newDay}=0,ProvePerson{newDay}=null,ProveDate{newDay}=null,";
                sql += $"ApprovePersonID{newDay}=0,ApprovePerson{newDay}=null,ApproveDate{newDay}=null,";
                sql += $"AuditPersonID{newDay}=0,AuditPerson{newDay}=null,AuditDate{newDay}=null,";
            }
            else if (newStep == "审核")
            {
                CheckColumnSuffix(newDay);
                sql += $"ApprovePersonID{newDay}=0,ApprovePerson{newDay}=null,ApproveDate{newDay}=null,";
                sql += $"AuditPersonID{newDay}=0,AuditPerson{newDay}=null,AuditDate{newDay}=null,";
            }
            else if (newStep == "批准")
            {
                CheckColumnSuffix(newDay);
                // For example, newDay 7d gives
                // ApprovePersonID7d=0,ApprovePerson7d=null,ApproveDate7d=null.
                sql += $"ApprovePersonID{newDay}=0,ApprovePerson{newDay}=null,ApproveDate{newDay}=null,";
            }

            // Removes the last comma, whichever branch ran.
            sql = sql.TrimEnd(',') + $" where IsDel=0 AND SampleID='{EscapeSql(sampleID)}' AND ZrCode='{EscapeSql(zrCode)}' AND FC='{EscapeSql(fc)}'";

            return sql;
        }

        public string GetClearRemoteSign(string zrCode, string sampleID, string reportID, string ageDay, string classify, string fc)
        {
            // This update has no IsDel condition and ends with a semicolon, unlike the flow
            // updates.
            return $"UPDATE T_RP_AppSignImage SET IsDel=1 WHERE SampleID='{EscapeSql(sampleID)}' AND AgeDay='{EscapeSql(ageDay)}' AND Classify='{EscapeSql(classify)}' AND FC='{EscapeSql(fc)}';";
        }

        public string GetUpdateSql(string zrCode, string sampleID, string newStep, string fc)
        {
            // Only the step changes; the day and the sign-off columns are left as they are.
            return $"update T_CK_CheckFlowInfo set CurrentStep='{EscapeSql(newStep)}' where IsDel=0 AND SampleID='{EscapeSql(sampleID)}' AND ZrCode='{EscapeSql(zrCode)}' AND FC='{EscapeSql(fc)}'";
        }
    }
}

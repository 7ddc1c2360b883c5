/*
 * Replaces the recorded entry error of each sample in T_CK_EntryErrorInfo by queuing statements
 * and running them in one ExecuteSqlTran call. For each model it first marks the sample's live
 * rows IsDel=1. Then, only when EntryErrorType is non-empty, it inserts a fresh row with
 * IsError=1.
 */
using System.Collections.Generic;
using ZR.Runtime;
using ZrSampleEntryErrorType.Model;
using System.Data.SqlClient;
namespace ZrSampleEntryErrorType.BLL
{
    public class BLLSampleEntryErrorType
    {
        public bool UpdateSampleState(List<EntryErrorTypeModel> entryErrorTypeModel_List)
        {
            // An empty listSql queues no statements. What ExecuteSqlTran returns for that is not
            // shown here.
            List<string> listSql = new List<string>();
            List<List<SqlParameter>> listParam = new List<List<SqlParameter>>();

            // The soft-delete for a sample is queued ahead of its insert, so the old rows are
            // retired before the new one is added. For example, a model with type "X" yields
            // UPDATE then INSERT. A model with an empty or null type yields only the UPDATE, which
            // leaves the sample with no live error row.
            foreach (var item in entryErrorTypeModel_List)
            {
                string sqlString = "UPDATE T_CK_EntryErrorInfo SET IsDel=1 WHERE IsDel=0 AND ZRCode=@ZrCode AND SampleID=@SampleID AND FC=@FC";

                listSql.Add(sqlString);
                listParam.Add(new List<SqlParameter>
                {
                    new SqlParameter("@ZrCode", item.ZrCode ?? string.Empty),
                    new SqlParameter("@SampleID", item.SampleID ?? string.Empty),
                    new SqlParameter("@FC", item.FC ?? string.Empty)
                });

                if (!string.IsNullOrEmpty(item.EntryErrorType))
                {
                    sqlString =
                        "INSERT INTO T_CK_EntryErrorInfo (ZrCode,SampleID,EntryErrorType,EntryErrorReason,IsError,FC) VALUES (@ZrCode,@SampleID,@EntryErrorType,@EntryErrorReason,1,@FC)";

                    listSql.Add(sqlString);
                    listParam.Add(new List<SqlParameter>
                    {
                        new SqlParameter("@ZrCode", item.ZrCode ?? string.Empty),
                        new SqlParameter("@SampleID", item.SampleID ?? string.Empty),
                        new SqlParameter("@EntryErrorType", item.EntryErrorType ?? string.Empty),
                        new SqlParameter("@EntryErrorReason", item.EntryErrorReason ?? string.Empty),
                        new SqlParameter("@FC", item.FC ?? string.Empty)
                    });
                }
            }

            // Returns true only when ExecuteSqlTran returns a value above zero.
            return SQLObbeVik.ExecuteSqlTran(listSql, listParam) > 0;
        }
    }
}

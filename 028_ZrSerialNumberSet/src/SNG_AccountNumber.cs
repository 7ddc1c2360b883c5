/*
 * Extends the base generator so report IDs carry the account number as a prefix. The max-serial
 * lookups for report and sample IDs count only rows of the same account, so each account keeps its
 * own sequence. Every other ID kind uses the base behaviour unchanged.
 */
using System;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;

namespace ZrSerialNumberSet
{
    /// <summary>
    /// 编号生成器：报告编号在序列号前包含账户编号
    /// </summary>
    public class SNG_AccountNumber : SerialNumberGenerate
    {
        public SNG_AccountNumber(IDParams iDParams): base (iDParams)
        {
        }

        public override IdInfo GetNextReportID(string sampleID, bratalinEnum.WhenReportIDCreateAction whenReportIDCreateAction)
        {
            IdInfo idInfo = base.GetNextReportID(sampleID, whenReportIDCreateAction);

            // The prefix is skipped when either the generated ID or the account number is blank;
            // for example, account A01 and ID 2301 give A01-2301.
            if (Extend.IsNotBlank(idInfo.Id) && Extend.IsNotBlank(_idParams.AccountNumber))
                idInfo.Id = _idParams.AccountNumber + "-" + idInfo.Id;

            return idInfo;
        }

        protected override string GetQueryMaxSerialNumberWhere(bratalinEnum.IDClassifyEnum st, bratalinEnum.SerialModal serialModal)
        {
            if (st == bratalinEnum.IDClassifyEnum.ReportID || st == bratalinEnum.IDClassifyEnum.SampleID)
            {
                string where = base.GetQueryMaxSerialNumberWhere(st, serialModal);
                // A blank account matches rows whose AccountNumber is NULL or empty, so IDs
                // without an account share one sequence; single quotes are doubled to keep the
                // value inside the SQL literal.
                if (Extend.IsBlank(_idParams.AccountNumber))
                    where += " AND ISNULL(AccountNumber,'')=''";
                else
                    where += string.Format(" AND AccountNumber='{0}'", _idParams.AccountNumber.Replace("'", "''"));

                return where;
            }
            else
            {
                return base.GetQueryMaxSerialNumberWhere(st, serialModal);
            }
        }
    }
}

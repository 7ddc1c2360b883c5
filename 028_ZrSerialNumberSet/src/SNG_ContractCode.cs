/*
 * Extends the base generator so report IDs start with the project's contract code, with no
 * separator. The max-serial lookups for report and sample IDs are limited to rows with that
 * contract code, so each contract counts its serials separately.
 */
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;

namespace ZrSerialNumberSet
{
    /// <summary>
    /// 编号生成器：报告编号在序列号前包含合同代号
    /// </summary>
    public class SNG_ContractCode : SerialNumberGenerate
    {
        readonly string contractCode;
        public SNG_ContractCode(IDParams iDParams) : base(iDParams)
        {
            this.contractCode = iDParams.ContractCode;
        }

        public override IdInfo GetNextReportID(string sampleID, bratalinEnum.WhenReportIDCreateAction whenReportIDCreateAction)
        {
            IdInfo idInfo = base.GetNextReportID(sampleID, whenReportIDCreateAction);
            // Unlike the account-number variant, a missing ID or contract code throws instead of
            // returning an ID without a prefix.
            if (Extend.IsBlank(idInfo.Id)) throw new System.Exception("没有生成报告编号");
            if (Extend.IsBlank(contractCode)) throw new System.Exception("该工程没有录入合同代号");
            idInfo.Id = contractCode + idInfo.Id;
            return idInfo;
        }

        protected override string GetQueryMaxSerialNumberWhere(bratalinEnum.IDClassifyEnum st, bratalinEnum.SerialModal serialModal)
        {
            if (st == bratalinEnum.IDClassifyEnum.ReportID || st == bratalinEnum.IDClassifyEnum.SampleID)
            {
                string where = base.GetQueryMaxSerialNumberWhere(st, serialModal);
                where += string.Format(" AND ContractCode='{0}'", (contractCode ?? string.Empty).Replace("'", "''"));
                return where;
            }
            else
            {
                return base.GetQueryMaxSerialNumberWhere(st, serialModal);
            }
        }


    }
}

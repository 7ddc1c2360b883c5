/*
 * Specialises the serial number generator for numbering keyed by contract code. Report numbers get
 * the contract code prefixed, and report and sample serials are counted separately for each
 * contract code. When the project has no contract code, a report number is still issued only if
 * the project's detection type appears in a 、-separated system setting; otherwise generation
 * throws.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;

namespace ZrSerialNumberSet
{
    /// <summary>
    /// 编号生成器：报告编号在序列号前包含合同代号；工程的检测类别在系统参数
    /// “委托样品报告记录编号合同代号允许为空工程的检测类别NGDTACC”（顿号分割）中时，合同代号允许为空
    /// </summary>
    public class SNG_DetectionTypeAndContractCode : SerialNumberGenerate
    {
        readonly string contractCode;
        public SNG_DetectionTypeAndContractCode(IDParams iDParams) : base(iDParams)
        {
            // The contract code is captured once at construction, so every number from this
            // instance uses the same code.
            this.contractCode = iDParams.ContractCode;
        }

        public override IdInfo GetNextReportID(string sampleID, bratalinEnum.WhenReportIDCreateAction whenReportIDCreateAction)
        {
            // The base result is checked before prefixing; a blank base ID throws instead of
            // returning a bare contract code.
            IdInfo idInfo = base.GetNextReportID(sampleID, whenReportIDCreateAction);
            if (Extend.IsBlank(idInfo.Id)) throw new Exception("没有生成报告编号");
            if (Extend.IsBlank(contractCode))
            {
                if (!isContractCodeAllowBlank()) throw new Exception("该工程没有录入合同代号");
                return idInfo;
            }
            // For example, contract code "HT" and base ID "0015" give "HT0015".
            idInfo.Id = contractCode + idInfo.Id;
            return idInfo;
        }

        protected override string GetQueryMaxSerialNumberWhere(bratalinEnum.IDClassifyEnum st, bratalinEnum.SerialModal serialModal)
        {
            string where = base.GetQueryMaxSerialNumberWhere(st, serialModal);
            // 报告、样品编号按合同代号分别流水，没有合同代号的工程共用一个流水
            if (st == bratalinEnum.IDClassifyEnum.ReportID || st == bratalinEnum.IDClassifyEnum.SampleID)
            {
                // The extra filter narrows the max-serial query so each contract code has its own
                // sequence. A blank code matches rows where ContractCode is NULL or empty, and
                // single quotes in the code are doubled.
                if (Extend.IsBlank(contractCode))
                    where += " AND ISNULL(ContractCode,'')=''";
                else
                    where += string.Format(" AND ContractCode='{0}'", contractCode.Replace("'", "''"));
            }
            return where;
        }

        /// <summary>
        /// 工程的检测类别是否在允许合同代号为空的检测类别中
        /// </summary>
        private bool isContractCodeAllowBlank()
        {
            string types = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.委托样品报告记录编号合同代号允许为空工程的检测类别NGDTACC, null, null, _fc);
            // A blank setting means no detection type is allowed, so this returns false.
            if (Extend.IsBlank(types)) return false;
            // Reads the detection type of the first non-deleted matching project; a null
            // ProjectGuid is sent as an empty string.
            string detectionType = SQLObbeVik.GetSingle("SELECT TOP 1 DetectionType FROM T_SYS_Project WHERE ProjectGuid=@ProjectGuid AND FC=@FC AND IsDel=0",
                new SqlParameter("@ProjectGuid", _idParams.ProjectGuid ?? ""), new SqlParameter("@FC", _fc)).ObjectToString();
            // Uses exact matching after splitting on 、 with no trimming. For example, the setting
            // "市政、水运" with type "水运" gives true.
            return Extend.IsNotBlank(detectionType) && types.Split('、').Contains(detectionType);
        }
    }
}

/*
 * Carries the inputs an id generator reads: the ZR code and FC from the constructor, plus project,
 * operator, account, numbering date, check type and contract code, which are set afterwards.
 */
using System;

namespace ZrSerialNumberSet
{
    public class IDParams
    {
        /// <summary>
        /// Only ZRCode and FC are set here, so SerialDateTime stays at year 1 until assigned, and
        /// the generator then falls back to server time.
        /// </summary>
        public IDParams(string zrCode, string fc)
        {
            ZRCode = zrCode;
            FC = fc;
        }
        public string ZRCode { get; set; }

        public string FC { get; set; }

        public string ProjectGuid { get; set; }

        public int OperateID { get; set; }

        public string QualificationClassify { get; set; }
        public string AccountNumber { get; set; }
        /// <summary>
        /// 编号日期
        /// </summary>
        public DateTime SerialDateTime { get; set; }

        /// <summary>
        /// 检测性质
        /// </summary>
        public string CheckType { get; set; }

        /// <summary>
        /// 合同编号
        /// </summary>
        public string ContractCode { get; set; }
    }
}

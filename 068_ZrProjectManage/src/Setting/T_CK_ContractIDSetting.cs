/*
 * Holds one contract-number rule per FC and ZrCode. The rule has a prefix, optional year, month
 * and day parts, each with a separator, a serial of fixed length, a suffix, a start value, a flag
 * for restarting the serial, and a serial mode.
 */
namespace ZrProjectManage.Setting
{
    /// <summary>
    /// 合同号设置（T_CK_ContractIDSetting）
    /// </summary>
    public class T_CK_ContractIDSetting
    {
        public string FC { get; set; }
        public string ContractID_Prefix { get; set; }
        public bool ContractID_HaveYear { get; set; }
        public int ContractID_YearLength { get; set; }
        public string ContractID_Division1 { get; set; }
        public bool ContractID_HaveMonth { get; set; }
        public string ContractID_Division2 { get; set; }
        public bool ContractID_HaveDay { get; set; }
        public string ContractID_Division3 { get; set; }
        public int ContractID_SerialLength { get; set; }
        public string ContractID_Suffix { get; set; }
        public string ContractID_Start { get; set; }
        public bool RestartSerialContractID { get; set; }
        public string ZrCode { get; set; }
        public string ContractID_SerialMode { get; set; }
    }
}

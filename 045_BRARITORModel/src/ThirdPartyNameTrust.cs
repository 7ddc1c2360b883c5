namespace BRARITOR.Model
{
    /// <summary>
    /// 委托书 基于其他信息得到的型式检验名称
    /// </summary>
    public class ThirdPartyNameTrust
    {
        /// <summary>
        /// This is the only member, and it stays null until assigned.
        /// </summary>
        public string CheckStandard { get; set; }
    }
}

/*
 * Carries the result of switching a trust to another charge system: an Error text, the trust
 * amounts, and the check-item and addition detail rows.
 */
using System.Collections.Generic;
using SelviLia;
using SelviLia.Model;

namespace ZrTrust.BLL
{
    /// <summary>
    /// 切换价格体系后的金额明细（ModifyChargeSystem.ChangeChargeSystem 的结果）
    /// </summary>
    public class NewChargeSystemAmountDetails
    {
        public string Error { get; set; }
        public TrustAmountDTO TrustAmountDTO { get; set; }
        public List<T_CHR_CheckItemDetail> CheckItemDetails { get; set; }
        public List<T_CHR_AdditionDetail> AdditionDetails { get; set; }
    }
}

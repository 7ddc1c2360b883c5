namespace BRARITOR.Model
{
    /// <summary>
    /// 通用私有列 解释说明
    /// </summary>
    public class CurrencyPrivateColumnExplan
    {
        #region dto

        /// <summary>
        /// Ver, ZRCode and FC carry no documentation of their own. Like every string here they stay
        /// null until set, and Status starts false.
        /// </summary>
        public string Ver { get; set; }

        public string ZRCode { get; set; }

        public string FC { get; set; }

        /// <summary>
        /// 列名
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 状态 true=可用 false=不可用
        /// </summary>
        public bool Status { get; set; }

        #endregion
    }
}

namespace NorleVia
{
    /// <summary>
    /// Holds the hours set for one check item. No range is enforced, so a caller must keep the hour
    /// and minute parts consistent.
    /// </summary>
    public class ItemHours
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int RowID { get; set; }
        /// <summary>
        /// 工时（时）
        /// </summary>
        public decimal CheckItemHours { get; set; }
        /// <summary>
        /// 工时（分）
        /// </summary>
        public decimal CheckItemHoursSub { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string  Unit { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}

namespace BRARITOR.Model
{
    /// <summary>
    /// Each value tags one kind of mark on a report id.
    /// </summary>
    public enum ReportIDMarksTag
    {
        /// <summary>
        /// 福建交通检验标志
        /// </summary>
        JalleLorYaoQiu=0,
        /// <summary>
        /// 龄期
        /// </summary>
        AgeDay=1,
    }
}

namespace BRARITOR.Model
{
    /// <summary>
    /// By the field comments, raw gathered values are rounded by Round1, combined by Formula, then
    /// rounded by Round2. A null or empty GatherWhere means no indicator filter.
    /// </summary>
    public class T_CM_AutoGatherConfig
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int RowID { get; set; }

        /// <summary>
        /// 分厂
        /// </summary>
        public string FC { get; set; }

        /// <summary>
        /// 试验模板code
        /// </summary>
        public string ModelGuid { get; set; }

        /// <summary>
        /// 表格页名
        /// </summary>
        public string SheetName { get; set; }

        /// <summary>
        /// 表格位置
        /// </summary>
        public string Cell { set; get; }

        /// <summary>
        /// 龄期
        /// </summary>
        public string AgeDay { get; set; }

        /// <summary>
        /// 测试指标筛选 为空或者'' 说明没有此筛选条件
        /// </summary>
        public string GatherWhere { set; get; }

        /// <summary>
        /// 内部数据四舍六入规则
        /// </summary>
        public string Round1 { get; set; }

        /// <summary>
        /// 公式 完成自动采集原始数据的组合计算
        /// </summary>
        public string Formula { set; get; }

        /// <summary>
        /// 公式计算完成后的四舍六入规则
        /// </summary>
        public string Round2 { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}

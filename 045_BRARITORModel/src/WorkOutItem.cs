namespace BRARITOR.Model
{
    /// <summary>
    /// 加班项目配置表/扣款项目配置表
    /// </summary>
    public class WorkOutItem
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int RowID { get; set; }

        /// <summary>
        /// 岗位(select Job from T_BA_Job)
        /// </summary>
        public string Job { set; get; }

        /// <summary>
        /// 考核类目(T_KPI_Classify.Classify)
        /// </summary>
        public string PerformanceClassify { set; get; }

        /// <summary>
        /// 项目分类 1-加班项目 2-扣款项目
        /// </summary>
        public string ItemClassify { set; get; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string ItemName { set; get; }

        /// <summary>
        /// 单价
        /// </summary>
        public decimal UnitPrice { set; get; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { set; get; }

        /// <summary>
        /// 分厂
        /// </summary>
        public string FC { set; get; }
    }
}

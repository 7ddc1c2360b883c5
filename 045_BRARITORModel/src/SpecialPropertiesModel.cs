using BRARITOR.Model.Enums;

namespace BRARITOR.Model
{
    /// <summary>
    /// The three Belong flags are independent booleans, so one property can be common to
    /// commissions, reports and indicator columns at the same time. DataProcessLogicClassify
    /// chooses how its value is displayed.
    /// </summary>
    public class SpecialPropertiesModel
    {
        public int RowID { set;get ; }

        /// <summary>
        /// 中文名称
        /// </summary>
        public string CNName { set; get; }

        /// <summary>
        /// 英文名称
        /// </summary>
        public string ENName { set; get; }

        /// <summary>
        /// 属于委托通用字段
        /// </summary>
        public bool BelongTrustCommon { set; get; }

        /// <summary>
        /// 属于报告通用字段
        /// </summary>
        public bool BelongReportCommon { set; get; }

        /// <summary>
        /// 属于指标私有通用字段
        /// </summary>
        public bool BelongCurrencyCommon { set; get; }

        /// <summary>
        /// 数据处理逻辑分类(1-直接显示 2-右移一格显示) 
        /// </summary>
        public SpecialPropertiesDataProcessLogicEnum DataProcessLogicClassify { set; get; }

        /// <summary>
        /// 分厂
        /// </summary>
        public string FC { set; get; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { set; get; }
    }
}

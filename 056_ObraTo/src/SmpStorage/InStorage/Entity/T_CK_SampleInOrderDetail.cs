/*
 * Holds one line of an inbound order, a T_CK_SampleInOrderDetail row, as plain properties with no
 * logic. InOrdeFKID ties the line to its order's InOrderID, and SampleID with ZrCode picks the
 * T_CK_CheckFlowInfo row whose IsInStorage flag UpdateIsInStorageFlag sets. FC narrows every
 * statement that reads, deletes or flags lines.
 */
using System;

namespace ObraTo.SmpStorage.InStorage.Entity
{
    /// <summary>
    /// 入库单明细
    /// </summary>
    [Serializable]
    public class T_CK_SampleInOrderDetail 
    {

        #region Model

        
        /// <summary>
        /// GetSampleInOrderDetail returns an order's lines sorted by this value.
        /// </summary>
        private int _rowID;                                     //自增列
        /// <summary>
        /// Holds the parent order's InOrderID; DelSampleInOrderDetail and GetSampleInOrderDetail
        /// select lines by it.
        /// </summary>
        private string _inOrdeFKID;                             //入库单编号FKID
        /// <summary>
        /// ZrCode and SampleID, together with FC, select the flow row whose stored flag is changed.
        /// </summary>
        private string _zrCode;                                 //检测项目
        private string _zrCodeName;                             //检测项目名称
        private string _sampleID;                               //样品编号
        private string _sampleSpecies;                          //样品种类
        private string _specificationModel;                     //规格型号
        private string _strengthGrade;                          //强度等级
        /// <summary>
        /// Quantity is kept as a string, so no arithmetic is done on it in this class.
        /// </summary>
        private string _orderSum;                               //量 
        private string _orderCompany;                           //单位
        /// <summary>
        /// Price fields start at 0 and are not read back by GetSampleInOrderDetail.
        /// </summary>
        private decimal _price;                                 //价格
        private decimal _discountPrice;                         //优惠价格
        private string _remark;                                 //备注
        private string _fC;                                     //工程编号(外键)

        /// <summary>
        /// 自增列
        /// </summary>
        public int RowID
        {
            set { _rowID = value; }
            get { return _rowID; }
        }

        /// <summary>
        /// 入库单编号FKID
        /// </summary>
        public string InOrdeFKID
        {
            set { _inOrdeFKID = value; }
            get { return _inOrdeFKID; }
        }
        /// <summary>
        /// 检测项目
        /// </summary>
        public string ZrCode
        {
            set { _zrCode = value; }
            get { return _zrCode; }
        }

        /// <summary>
        /// 检测项目名称
        /// </summary>
        public string ZrCodeName
        {
            set { _zrCodeName = value; }
            get { return _zrCodeName; }
        }
        /// <summary>
        /// 样品编号
        /// </summary>
        public string SampleID
        {
            set { _sampleID = value; }
            get { return _sampleID; }
        }

        /// <summary>
        /// 样品种类
        /// </summary>
        public string SampleSpecies
        {
            set { _sampleSpecies = value; }
            get { return _sampleSpecies; }
        }

        /// <summary>
        /// 规格型号
        /// </summary>
        public string SpecificationModel
        {
            set { _specificationModel = value; }
            get { return _specificationModel; }
        }

        /// <summary>
        /// 强度等级
        /// </summary>
        public string StrengthGrade
        {
            set { _strengthGrade = value; }
            get { return _strengthGrade; }
        }

        /// <summary>
        /// 量 
        /// </summary>
        public string OrderSum
        {
            set { _orderSum = value; }
            get { return _orderSum; }
        }

        /// <summary>
        /// 单位
        /// </summary>
        public string OrderCompany
        {
            set { _orderCompany = value; }
            get { return _orderCompany; }
        }

        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price
        {
            set { _price = value; }
            get { return _price; }
        }

        /// <summary>
        /// 优惠价格
        /// </summary>
        public decimal DiscountPrice
        {
            set { _discountPrice = value; }
            get { return _discountPrice; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }

        /// <summary>
        /// 实体数据库标识
        /// </summary>
        public string FC
        {
            get { return _fC; }
            set { _fC = value; }
        }
        #endregion Model
    }
}

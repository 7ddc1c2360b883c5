/*
 * Holds one row of T_CK_SampleInOrder, the inbound-order header, as plain get/set properties over
 * private fields with no logic of their own. BLLInStorage writes it through AddSampleInOrder and
 * UpdateSampleInOrder and reads its columns back as the paged order list. It is marked
 * Serializable so instances can go through .NET binary serialization.
 */
using System;

namespace ObraTo.SmpStorage.InStorage.Entity
{
    /// <summary>
    /// 入库单主表
    /// </summary>
    [Serializable]
    public class T_CK_SampleInOrder 
    {

        #region Model

        /// <summary>
        /// RowID is the key UpdateSampleInOrder matches the row on.
        /// </summary>
        private int _rowID;                                     //自增列
        /// <summary>
        /// DelSampleInOrder sets this column to 1 instead of removing the row, and every query
        /// filters on IsDel=0.
        /// </summary>
        private bool _isDel;                                    //删除标记
        /// <summary>
        /// Detail lines store this value in InOrdeFKID, and DelSampleInOrder matches the order by
        /// it.
        /// </summary>
        private string _inOrderID;                              //入库单编号
        private string _inStorageName;                          //入库仓库
        private string _inType;                                 //入库类型
        /// <summary>
        /// DateTime fields hold DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _inOrderTime;                          //入库时间
        /// <summary>
        /// The three Items fields are plain strings; GetPage matches ZrCodeItems with LIKE
        /// '%code%', so a code anywhere inside this text counts as a hit.
        /// </summary>
        private string _sampleidItems;                          //入库的样品编号集合表达式
        private string _checkItems;                             //入库的检测项目集合表达式
        private string _zrCodeItems;                            //入库的Zrcode集合表达式
        private string _createUserCode;                         //制单人Code
        private string _createUserName;                         //制单人Name
        /// <summary>
        /// The receiver fields are not among the columns GetPage selects or UpdateSampleInOrder
        /// names.
        /// </summary>
        private string _receiveUserCode;                        //接收人Code
        private string _receiveUserName;                        //接收人Name
        private string _storageUserCode;                        //入库保管人Code
        private string _storageUserName;                        //入库保管人Name
        private DateTime _createOrderTime;                      //制单时间
        /// <summary>
        /// Decimals start at 0; neither total appears in GetPage's columns or in
        /// UpdateSampleInOrder's list.
        /// </summary>
        private decimal _totalPrice;                            //入库总价
        private decimal _discountTotalPrice;                    //入库优惠总价
        private string _remark;                                 //备注
        /// <summary>
        /// Every BLLInStorage statement adds FC='value' to its WHERE, so an order is only seen
        /// under the FC it was saved with.
        /// </summary>
        private string _fC;                                     //工程编号

        /// <summary>
        /// 自增列
        /// </summary>
        public int RowID
        {
            set { _rowID = value; }
            get { return _rowID; }
        }

        /// <summary>
        /// 删除标记
        /// </summary>
        public bool IsDel
        {
            set { _isDel = value; }
            get { return _isDel; }
        }

        /// <summary>
        /// 入库单编号
        /// </summary>
        public string InOrderID
        {
            set { _inOrderID = value; }
            get { return _inOrderID; }
        }

        /// <summary>
        /// 入库仓库
        /// </summary>
        public string InStorageName
        {
            set { _inStorageName = value; }
            get { return _inStorageName; }
        }

        /// <summary>
        /// 入库类型
        /// </summary>
        public string InType
        {
            set { _inType = value; }
            get { return _inType; }
        }

        /// <summary>
        /// 入库时间
        /// </summary>
        public DateTime InOrderTime
        {
            set { _inOrderTime = value; }
            get { return _inOrderTime; }
        }

        /// <summary>
        /// 入库的样品编号集合表达式
        /// </summary>
        public string SampleidItems
        {
            set { _sampleidItems = value; }
            get { return _sampleidItems; }
        }

        /// <summary>
        /// 入库的检测项目集合表达式
        /// </summary>
        public string CheckItems
        {
            set { _checkItems = value; }
            get { return _checkItems; }
        }

        /// <summary>
        /// 入库的Zrcode集合表达式
        /// </summary>
        public string ZrCodeItems
        {
            set { _zrCodeItems = value; }
            get { return _zrCodeItems; }
        }

        /// <summary>
        /// 制单人Code
        /// </summary>
        public string CreateUserCode
        {
            set { _createUserCode = value; }
            get { return _createUserCode; }
        }

        /// <summary>
        /// 制单人Name
        /// </summary>
        public string CreateUserName
        {
            set { _createUserName = value; }
            get { return _createUserName; }
        }

        /// <summary>
        /// 接收人Code
        /// </summary>
        public string ReceiveUserCode
        {
            set { _receiveUserCode = value; }
            get { return _receiveUserCode; }
        }

        /// <summary>
        /// 接收人Name
        /// </summary>
        public string ReceiveUserName
        {
            set { _receiveUserName = value; }
            get { return _receiveUserName; }
        }

        /// <summary>
        /// 入库保管人Code
        /// </summary>
        public string StorageUserCode
        {
            set { _storageUserCode = value; }
            get { return _storageUserCode; }
        }

        /// <summary>
        /// 入库保管人Name
        /// </summary>
        public string StorageUserName
        {
            set { _storageUserName = value; }
            get { return _storageUserName; }
        }

        /// <summary>
        /// 制单时间
        /// </summary>
        public DateTime CreateOrderTime
        {
            set { _createOrderTime = value; }
            get { return _createOrderTime; }
        }

        /// <summary>
        /// 入库总价
        /// </summary>
        public decimal TotalPrice
        {
            set { _totalPrice = value; }
            get { return _totalPrice; }
        }

        /// <summary>
        /// 入库优惠总价
        /// </summary>
        public decimal DiscountTotalPrice
        {
            set { _discountTotalPrice = value; }
            get { return _discountTotalPrice; }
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

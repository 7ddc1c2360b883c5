/*
 * Holds the quantity and price fields of a sample as plain get/set properties, named the same as
 * the matching members of T_CK_SampleInOrderDetail. It has no logic; strings stay null and
 * decimals 0 until set.
 */
namespace ObraTo.SmpStorage.InStorage.Query.Entity
{
    /// <summary>
    /// 出库样品数据集
    /// </summary>
    public class StorageSmpQueryReturnSet
    {
        /// <summary>
        /// These fields are strings like their detail counterparts, so the quantity in OrderSum is
        /// text.
        /// </summary>
        private string _sampleSpecies;
        private string _specificationModel;

        private string _strengthGrade;

        private string _orderSum ;

        private string _orderCompany;

        private decimal _price;

        private decimal _discountPrice;


        public string SampleSpecies
        {
            get { return _sampleSpecies; }
            set { _sampleSpecies = value; }
        }


        public string SpecificationModel
        {
            get { return _specificationModel; }
            set { _specificationModel = value; }
        }

        public string StrengthGrade
        {
            get { return _strengthGrade; }
            set { _strengthGrade = value; }
        }


        public string OrderSum
        {
            get { return _orderSum; }
            set { _orderSum = value; }
        }


        public string OrderCompany
        {
            get { return _orderCompany; }
            set { _orderCompany = value; }
        }


        public decimal Price
        {
            get { return _price; }
            set { _price = value; }
        }


        public decimal DiscountPrice
        {
            get { return _discountPrice; }
            set { _discountPrice = value; }
        }



    }
}

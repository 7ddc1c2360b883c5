using System;

namespace SelviLia.Model
{
    ///<summary>
    ///T_CHR_AdditionDetail 样品的附加收费明细
    ///</summary>
    [Serializable]
    public class T_CHR_AdditionDetail
    {
        public int RowID { get; set; }
        public string SampleID { get; set; }
        public string TrustID { get; set; }
        public string ZRCode { get; set; }
        public string TypeName { get; set; }
        public string ProjectType { get; set; }
        public string UnitPrice { get; set; }
        public int Quantity { get; set; }
        public string ChargeAmount { get; set; }
        public string ActualAmount { get; set; }
        public string FC { get; set; }
        public bool IsDel { get; set; }
        public DateTime? CreateTime { get; set; }
    }
}

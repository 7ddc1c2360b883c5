using System;

namespace SelviLia.Model
{
    ///<summary>
    ///T_CHR_AdditonSet 附加收费设置
    ///</summary>
    [Serializable]
    public class T_CHR_AdditonSet
    {
        public int RowID { get; set; }
        public string TypeName { get; set; }
        public int? OrderNumber { get; set; }
        public string ProjectType { get; set; }
        public string UnitPrice { get; set; }
        public string QuantityFormula { get; set; }
        public string UseWhere { get; set; }
        public string Remark { get; set; }
        public bool Status { get; set; }
        public string ZrCode { get; set; }
        public string FC { get; set; }
        public bool IsDel { get; set; }
    }
}

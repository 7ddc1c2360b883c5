using System;

namespace SelviLia.Model
{
    ///<summary>
    ///T_CHR_AdditionalType 附加收费类型
    ///</summary>
    [Serializable]
    public class AdditionalType
    {
        public int OrderNumber { get; set; }
        public string TypeName { get; set; }
        public bool Status { get; set; }
    }
}

/*
 * Holds one sample storage record as plain settable properties with no logic of its own; Quantity
 * is kept as text and Status as an integer code.
 */
using System;

namespace ZrSampleManage
{
    /// <summary>
    /// 样品出入库（T_CK_SampleStorage）
    /// </summary>
    public class T_CK_SampleStorage
    {
        public int RowID { get; set; }
        public string FC { get; set; }
        public string ZrCode { get; set; }
        public string SampleID { get; set; }
        public string Barcode { get; set; }
        public string Quantity { get; set; }
        public string SendPerson { get; set; }
        public string ReceivePerson { get; set; }
        public DateTime InDateTime { get; set; }
        /// <summary>
        /// 状态：Enum_SampleStroageStatus
        /// </summary>
        public int Status { get; set; }
        public string OutPerson { get; set; }
        /// <summary>
        /// Nullable, unlike InDateTime, so it can be left with no value at all.
        /// </summary>
        public DateTime? OutDateTime { get; set; }
    }
}

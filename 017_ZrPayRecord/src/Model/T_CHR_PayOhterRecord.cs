/*
 * Maps one T_CHR_PayOhterRecord row that links an other-charge entry (OtherDetailGuid) to a pay
 * record (PayRecordGuid). The properties only wrap their fields.
 */
using System;

namespace ZrPayRecord.Model
{
	/// <summary>
	/// T_CHR_PayOhterRecord:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public partial class T_CHR_PayOhterRecord
	{
		public T_CHR_PayOhterRecord()
		{}
		#region Model
		private int _rowid;
		/// <summary>
		/// ActualAmount is a double and starts at 0. IsPaid and IsDel start as false.
		/// </summary>
		private double _actualamount;
		private bool _ispaid;
		private DateTime? _createtime;
		private bool _isdel;
		private string _fc;
		private string _payrecordguid;
		private string _otherdetailguid;
		public int RowID
		{
			set{ _rowid=value;}
			get{return _rowid;}
		}
		public double ActualAmount
		{
			set{ _actualamount=value;}
			get{return _actualamount;}
		}
		public bool IsPaid
		{
			set{ _ispaid=value;}
			get{return _ispaid;}
		}
		public DateTime? CreateTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		public bool IsDel
		{
			set{ _isdel=value;}
			get{return _isdel;}
		}
		public string FC
		{
			set{ _fc=value;}
			get{return _fc;}
		}
		public string PayRecordGuid
		{
			set{ _payrecordguid=value;}
			get{return _payrecordguid;}
		}
		public string OtherDetailGuid
		{
			set{ _otherdetailguid=value;}
			get{return _otherdetailguid;}
		}
		#endregion Model

	}
}

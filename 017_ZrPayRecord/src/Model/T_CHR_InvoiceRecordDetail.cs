/*
 * Maps one T_CHR_InvoiceRecordDetail row, which ties an invoice (InvoiceRecordGuid) to one pay
 * record (PayRecordGuid) with the amount invoiced for it. The properties only wrap their fields.
 */
using System;

namespace ZrPayRecord.Model
{
	/// <summary>
	/// T_CHR_InvoiceRecordDetail:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public partial class T_CHR_InvoiceRecordDetail
	{
		public T_CHR_InvoiceRecordDetail()
		{}
		#region Model
		private int _rowid;
		private string _payrecordguid;
		private string _invoiceamount;
		private string _invoicerecordguid;
		private bool _isdel;
		private string _fc;
        private DateTime? _createtime;
		public int RowID
		{
			set{ _rowid=value;}
			get{return _rowid;}
		}
		public string PayRecordGuid
		{
			set{ _payrecordguid=value;}
			get{return _payrecordguid;}
		}
		public string InvoiceAmount
		{
			set{ _invoiceamount=value;}
			get{return _invoiceamount;}
		}
		public string InvoiceRecordGuid
		{
			set{ _invoicerecordguid=value;}
			get{return _invoicerecordguid;}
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
		public DateTime? CreateTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		#endregion Model

	}
}

/*
 * Maps one T_CHR_InvoiceRecord row to an object whose properties only read and write their private
 * fields. BllInvoice inserts it by field name, updates it by RowID, and marks it deleted by
 * setting isdel through InvoiceRecordGuid and FC.
 */
using System;

namespace ZrPayRecord.Model
{
	/// <summary>
	/// T_CHR_InvoiceRecord:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public partial class T_CHR_InvoiceRecord
	{
		public T_CHR_InvoiceRecord()
		{}
		#region Model
		/// <summary>
		/// RowID is the key UpdateInvoice matches on. AddInvoice does not include it in the
		/// inserted fields.
		/// </summary>
		private int _rowid;
		private string _invoicenumber;
		private string _trustorg;
		private string _payorg;
		private string _invoiceorg;
		/// <summary>
		/// The invoice total is a decimal. Nothing here checks it against the sum of its detail
		/// amounts.
		/// </summary>
		private decimal _amount;
		private string _invoicer;
		private DateTime? _invoicdate;
		private string _remark;
		private bool _isdel;
		private string _fc;
		/// <summary>
		/// InvoiceRecordGuid links the invoice to its T_CHR_InvoiceRecordDetail rows.
		/// </summary>
		private string _invoicerecordguid;
        /// <summary>
        /// CreateTime is not among the fields AddInvoice or UpdateInvoice write.
        /// </summary>
        private DateTime? _createtime;
		public int RowID
		{
			set{ _rowid=value;}
			get{return _rowid;}
		}
		/// <summary>
		/// 发票号
		/// </summary>
		public string InvoiceNumber
		{
			set{ _invoicenumber=value;}
			get{return _invoicenumber;}
		}
		/// <summary>
		/// 客户单位
		/// </summary>
		public string TrustOrg
		{
			set{ _trustorg=value;}
			get{return _trustorg;}
		}
		/// <summary>
		/// 付款单位
		/// </summary>
		public string PayOrg
		{
			set{ _payorg=value;}
			get{return _payorg;}
		}
		/// <summary>
		/// 发票单位
		/// </summary>
		public string InvoiceOrg
		{
			set{ _invoiceorg=value;}
			get{return _invoiceorg;}
		}
		/// <summary>
		/// 发票金额
		/// </summary>
		public decimal Amount
		{
			set{ _amount=value;}
			get{return _amount;}
		}
		/// <summary>
		/// 开票人
		/// </summary>
		public string Invoicer
		{
			set{ _invoicer=value;}
			get{return _invoicer;}
		}
		/// <summary>
		/// 开票日期
		/// </summary>
		public DateTime? InvoicDate
		{
			set{ _invoicdate=value;}
			get{return _invoicdate;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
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
		public string InvoiceRecordGuid
		{
			set{ _invoicerecordguid=value;}
			get{return _invoicerecordguid;}
		}
		public DateTime? CreateTime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		#endregion Model

	}
}

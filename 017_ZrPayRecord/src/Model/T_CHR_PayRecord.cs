/*
 * Maps one T_CHR_PayRecord row: a payment with payer and payee, its amount breakdown, the invoiced
 * amount, and optional transfer and check details. The properties only read and write their
 * private fields. BllInvoice does not load or save this object when invoicing. It changes the
 * InvoiceAmount column directly through SQL keyed by PayRecordGuid and FC, and reads the rows back
 * in GetPayRecordByInvoice.
 */
using System;

namespace ZrPayRecord.Model
{
	/// <summary>
	/// T_CHR_PayRecord:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public partial class T_CHR_PayRecord
	{
		public T_CHR_PayRecord()
		{}
		#region Model
		private int _rowid;
		/// <summary>
		/// PayType is nullable, so a record may have no type at all.
		/// </summary>
		private int? _paytype;
		private string _payorg;
		private string _trustorg;
		/// <summary>
		/// All money fields are decimal and start at 0 on a new object. None is computed from the
		/// others here, so ActualAmount is not derived from ChargeAmount, CheckPay, OtherPay and
		/// ProjectPay.
		/// </summary>
		private decimal _chargeamount=0;
		private decimal _checkpay=0;
		private decimal _otherpay=0;
		private decimal _projectpay=0;
		private decimal _actualamount=0;
		private string _payer;
		private string _payee;
		private DateTime? _paydate;
		private string _remark;
		/// <summary>
		/// InvoiceAmount is raised by AddInvoice and lowered by DeleteInvoice through SQL, one
		/// detail amount at a time. For example, a record with 500 invoiced that loses a 300 detail
		/// drops to 200.
		/// </summary>
		private decimal _invoiceamount=0;
		/// <summary>
		/// UnInvoiceAmount is stored in its own field. The SQL in BllInvoice changes only
		/// InvoiceAmount.
		/// </summary>
		private decimal _UnInvoiceAmount=0;
		private string _transferperson;
		/// <summary>
		/// TransferDate, CheckDate and PayDate are nullable, so a record can leave each of them
		/// unset.
		/// </summary>
		private DateTime? _transferdate;
		private string _transfertoaccount;
		private string _transferfromaccount;
		private string _checknumber;
		private DateTime? _checkdate;
		private string _checktype;
		private string _checkagent;
		private DateTime? _createtime;
		/// <summary>
		/// IsDel and FC are the filters BllInvoice applies to pay records. Its updates and its join
		/// match only rows with the given FC, and the reversal in DeleteInvoice and the join also
		/// require isdel=0.
		/// </summary>
		private bool _isdel;
		private string _fc;
		/// <summary>
		/// PayRecordGuid is the value invoice details point at and the one BllInvoice matches in
		/// every pay-record update.
		/// </summary>
		private string _payrecordguid;
		public int RowID
		{
			set{ _rowid=value;}
			get{return _rowid;}
		}
		/// <summary>
		/// 缴费类型
		/// </summary>
		public int? PayType
		{
			set{ _paytype=value;}
			get{return _paytype;}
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
		/// 客户单位
		/// </summary>
		public string TrustOrg
		{
			set{ _trustorg=value;}
			get{return _trustorg;}
		}
		/// <summary>
		/// 检验检测-收费
		/// </summary>
		public decimal ChargeAmount
		{
			set{ _chargeamount=value;}
			get{return _chargeamount;}
		}
		/// <summary>
		/// 检验检测-抵账金额
		/// </summary>
		public decimal CheckPay
		{
			set{ _checkpay=value;}
			get{return _checkpay;}
		}
		/// <summary>
		/// 其他费用（手续费等）
		/// </summary>
		public decimal OtherPay
		{
			set{ _otherpay=value;}
			get{return _otherpay;}
		}
		/// <summary>
		/// 工程收费
		/// </summary>
		public decimal ProjectPay
		{
			set{ _projectpay=value;}
			get{return _projectpay;}
		}
		/// <summary>
		/// 实收金额
		/// </summary>
		public decimal ActualAmount
		{
			set{ _actualamount=value;}
			get{return _actualamount;}
		}
		/// <summary>
		/// 缴费人员
		/// </summary>
		public string Payer
		{
			set{ _payer=value;}
			get{return _payer;}
		}
		/// <summary>
		/// 收款人
		/// </summary>
		public string Payee
		{
			set{ _payee=value;}
			get{return _payee;}
		}
		/// <summary>
		/// 缴费日期
		/// </summary>
		public DateTime? PayDate
		{
			set{ _paydate=value;}
			get{return _paydate;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		/// <summary>
		/// 已开票金额
		/// </summary>
		public decimal InvoiceAmount
		{
			set{ _invoiceamount=value;}
			get{return _invoiceamount;}
		}
		/// <summary>
		/// 未开票金额
		/// </summary>
		public decimal UnInvoiceAmount
		{
			set{ _UnInvoiceAmount=value;}
			get{return _UnInvoiceAmount;}
		}
		/// <summary>
		/// 转账-操作人
		/// </summary>
		public string TransferPerson
		{
			set{ _transferperson=value;}
			get{return _transferperson;}
		}
		/// <summary>
		/// 转账-转账日期
		/// </summary>
		public DateTime? TransferDate
		{
			set{ _transferdate=value;}
			get{return _transferdate;}
		}
		/// <summary>
		/// 转账-转入账号
		/// </summary>
		public string TransferToAccount
		{
			set{ _transfertoaccount=value;}
			get{return _transfertoaccount;}
		}
		/// <summary>
		/// 转账-转出账号
		/// </summary>
		public string TransferFromAccount
		{
			set{ _transferfromaccount=value;}
			get{return _transferfromaccount;}
		}
		/// <summary>
		/// 票据-票据编号
		/// </summary>
		public string CheckNumber
		{
			set{ _checknumber=value;}
			get{return _checknumber;}
		}
		/// <summary>
		/// 票据-日期
		/// </summary>
		public DateTime? CheckDate
		{
			set{ _checkdate=value;}
			get{return _checkdate;}
		}
		/// <summary>
		/// 票据-收款类别
		/// </summary>
		public string CheckType
		{
			set{ _checktype=value;}
			get{return _checktype;}
		}
		/// <summary>
		/// 票据-经办人
		/// </summary>
		public string CheckAgent
		{
			set{ _checkagent=value;}
			get{return _checkagent;}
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
		/// <summary>
		/// PayRecordGuid
		/// </summary>
		public string PayRecordGuid
		{
			set{ _payrecordguid=value;}
			get{return _payrecordguid;}
		}
		#endregion Model

	}
}

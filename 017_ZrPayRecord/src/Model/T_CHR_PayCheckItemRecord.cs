/*
 * Maps one T_CHR_PayCheckItemRecord row, a check item tied to a pay record through PayRecordGuid.
 * The properties only read and write their private fields.
 */
using System;

namespace ZrPayRecord.Model
{
	/// <summary>
	/// T_CHR_PayCheckItemRecord:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public partial class T_CHR_PayCheckItemRecord
	{
		public T_CHR_PayCheckItemRecord()
		{}
		#region Model
		private int _rowid;
		private string _zrcode;
		private string _checkclass;
		private string _sampleid;
		private string _trustid;
		/// <summary>
		/// ActualAmount is a double, while T_CHR_PayRecord keeps its amounts as decimal, so moving
		/// a value between them needs a conversion.
		/// </summary>
		private double _actualamount;
		/// <summary>
		/// IsPaid and IsDel are separate flags, and both start as false on a new object.
		/// </summary>
		private bool _ispaid;
		private DateTime? _createtime;
		private bool _isdel;
		private string _fc;
		private string _payrecordguid;
		public int RowID
		{
			set{ _rowid=value;}
			get{return _rowid;}
		}
		public string ZrCode
		{
			set{ _zrcode=value;}
			get{return _zrcode;}
		}
		public string CheckClass
		{
			set{ _checkclass=value;}
			get{return _checkclass;}
		}
		public string SampleID
		{
			set{ _sampleid=value;}
			get{return _sampleid;}
		}
		public string TrustID
		{
			set{ _trustid=value;}
			get{return _trustid;}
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
		#endregion Model

	}
}

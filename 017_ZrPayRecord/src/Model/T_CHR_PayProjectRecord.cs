/*
 * Maps one T_CHR_PayProjectRecord row that links a project to a pay record (PayRecordGuid). The
 * properties only read and write their private fields.
 */
using System;

namespace ZrPayRecord.Model
{
	/// <summary>
	/// T_CHR_PayProjectRecord:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public partial class T_CHR_PayProjectRecord
	{
		public T_CHR_PayProjectRecord()
		{}
		#region Model
		private int _rowid;
		private double _actualamount;
		private bool _ispaid;
		private DateTime? _createtime;
		private bool _isdel;
		private string _fc;
		/// <summary>
		/// This field backs the ProjectGuid property, so ProjectGuid reads and writes
		/// _contractguid; there is no separate contract value.
		/// </summary>
		private string _contractguid;
		private string _payrecordguid;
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
		public string ProjectGuid
		{
			set{ _contractguid=value;}
			get{return _contractguid;}
		}
		public string PayRecordGuid
		{
			set{ _payrecordguid=value;}
			get{return _payrecordguid;}
		}
		#endregion Model

	}
}

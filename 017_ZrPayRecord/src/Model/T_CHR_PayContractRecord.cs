/*
 * Maps one T_CHR_PayContractRecord row that links a project (ProjectGuid) to a pay record
 * (PayRecordGuid). The properties only wrap their fields.
 */
using System;

namespace ZrPayRecord.Model
{
	/// <summary>
	/// T_CHR_PayContractRecord:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public partial class T_CHR_PayContractRecord
	{
		public T_CHR_PayContractRecord()
		{}
		#region Model
		private int _rowid;
		/// <summary>
		/// ActualAmount is a string here, unlike the double used in the check-item, other and
		/// project records, so it has to be parsed before arithmetic.
		/// </summary>
		private string _actualamount;
		private bool _ispaid;
		private DateTime? _createtime;
		private bool _isdel;
		private string _fc;
		private string _projectguid;
		private string _payrecordguid;
		public int RowID
		{
			set{ _rowid=value;}
			get{return _rowid;}
		}
		public string ActualAmount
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
			set{ _projectguid=value;}
			get{return _projectguid;}
		}
		public string PayRecordGuid
		{
			set{ _payrecordguid=value;}
			get{return _payrecordguid;}
		}
		#endregion Model

	}
}

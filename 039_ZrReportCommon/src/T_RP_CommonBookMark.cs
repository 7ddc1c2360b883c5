/*
 * Holds one row of T_RP_CommonBookMark as a serializable entity, with one property per column
 * backed by a private field; TagType and UpdateTime are nullable, so an absent column value stays
 * null instead of a default.
 */
using System;
using System.Data.SqlClient;
using BRARITOR.Model;
namespace ZrReportCommon
{
	/// <summary>
	/// 实体类T_RP_CommonBookMark 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
    [Serializable]
    public class T_RP_CommonBookMark
    {
        public T_RP_CommonBookMark()
		{}
		#region Model
		private int _rowid;
		private string _tagname;
		private int? _tagtype;
		private string _getfield;
		private string _defaultvalue;
		private string _formatdes;
		private string _imagesize;
		private bool _status;
		private DateTime? _updatetime;
        private bool _isdel;
		/// <summary>
		/// 序号
		/// </summary>
		public int RowID
		{
			set{ _rowid=value;}
			get{return _rowid;}
		}
		public string TagName
		{
			set{ _tagname=value;}
			get{return _tagname;}
		}
		public int? TagType
		{
			set{ _tagtype=value;}
			get{return _tagtype;}
		}
		public string GetField
		{
			set{ _getfield=value;}
			get{return _getfield;}
		}
		public string DefaultValue
		{
			set{ _defaultvalue=value;}
			get{return _defaultvalue;}
		}
		public string FormatDes
		{
			set{ _formatdes=value;}
			get{return _formatdes;}
		}
		public string ImageSize
		{
			set{ _imagesize=value;}
			get{return _imagesize;}
		}
		public bool Status
		{
			set{ _status=value;}
			get{return _status;}
		}
		public DateTime? UpdateTime
		{
			set{ _updatetime=value;}
			get{return _updatetime;}
		}
        public bool IsDel
        {
            set { _isdel = value; }
            get { return _isdel; }
        }
		/// <summary>
		/// FC is an auto-property with no backing field, unlike the other properties in the Model
		/// region.
		/// </summary>
		public string FC
		{
			set;
			get;
		}
		#endregion Model
    
    }
}

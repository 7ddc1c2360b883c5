/*
 * Entity for the T_SYS_TableRemark table, described with lorvoVoAttribute in the same way as the
 * object entity. The class attribute gives the table name, and each selected property has its own
 * HeaderText. The remark text is held in TableRemark, but its header is 备注. Three headers end in
 * 时间: 表创建时间, 获取表记录数时间 and 更新时间.
 */
using System;
using lorvoVo;

namespace DataBaseRemark.Model
{
	/// <summary>
	/// 表示表说明信息实体
	/// </summary>
	[lorvoVoAttribute(TableName = "T_SYS_TableRemark")]
	public class T_SYS_TableRemark : lorvoVoBase
	{
		/// <summary>
		/// These three members carry no lorvoVoAttribute and so have no HeaderText, unlike the
		/// members below.
		/// </summary>
		public int RowID { get; set; }
		public bool IsDel { get; set; }
		public DateTime CreateDateTime { get; set; }

		/// <summary>
		/// 表ID
		/// </summary>
		[lorvoVoAttribute(IsSelect = true, HeaderText = "TableID")]
		public int TableID { get; set; }

		/// <summary>
		/// 表名
		/// </summary>
		[lorvoVoAttribute(IsSelect = true, HeaderText = "表名")]
		public string TableName { get; set; }

		/// <summary>
		/// 表创建时间
		/// </summary>
		[lorvoVoAttribute(IsSelect = true, HeaderText = "表创建时间")]
		public DateTime TableCreateDateTime { get; set; }

		/// <summary>
		/// 备注
		/// </summary>
		[lorvoVoAttribute(IsSelect = true, HeaderText = "备注")]
		public string TableRemark { get; set; }

		/// <summary>
		/// 标签
		/// </summary>
		[lorvoVoAttribute(IsSelect = true, HeaderText = "标签")]
		public string Tag { get; set; }

		/// <summary>
		/// 当前表的记录数
		/// </summary>
		[lorvoVoAttribute(IsSelect = true, HeaderText = "当前表的记录数")]
		public int RecordCount { get; set; }

		/// <summary>
		/// 获取记录数的时间
		/// </summary>
		[lorvoVoAttribute(IsSelect = true, HeaderText = "获取表记录数时间")]
		public DateTime GetCountDateTime { get; set; }

		/// <summary>
		/// 主表更新时间
		/// </summary>
		[lorvoVoAttribute(IsSelect = true, HeaderText = "更新时间")]
		public DateTime UpdateDateTime { get; set; }
	}
}

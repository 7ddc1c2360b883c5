/*
 * Entity for the T_SYS_DBProgrammeRemark table, described through lorvoVoAttribute. The class
 * attribute names the table, and each selected property carries a HeaderText. Those header texts
 * match the column names the object-remark form reads, such as ObjectID, 标签, 备注 and 对象类别, and the
 * two ending in 时间 get date formatting there.
 */
using System;
using lorvoVo;

namespace DataBaseRemark.Model
{
	/// <summary>
	/// 表示数据库对象说明信息实体
	/// </summary>
	[lorvoVoAttribute(TableName = "T_SYS_DBProgrammeRemark")]
	public class T_SYS_DBProgrammeRemark : lorvoVoBase
	{
		/// <summary>
		/// RowID, IsDel and CreateDateTime carry no lorvoVoAttribute, unlike the properties below.
		/// </summary>
		public int RowID { get; set; }
		public bool IsDel { get; set; }
		public DateTime CreateDateTime { get; set; }

		/// <summary>
		/// 对象ID
		/// </summary>
		[lorvoVoAttribute(IsSelect = true, HeaderText = "ObjectID")]
		public int ObjectID { get; set; }

		/// <summary>
		/// 对象名
		/// </summary>
		[lorvoVoAttribute(IsSelect = true, HeaderText = "ObjectName")]
		public string ObjectName { get; set; }

		/// <summary>
		/// 对象创建时间
		/// </summary>
		[lorvoVoAttribute(IsSelect = true, HeaderText = "对象创建时间")]
		public DateTime ObjectCreateDateTime { get; set; }

		/// <summary>
		/// 更新时间
		/// </summary>
		[lorvoVoAttribute(IsSelect = true, HeaderText = "更新时间")]
		public DateTime UpdateDateTime { get; set; }

		/// <summary>
		/// 对象类别
		/// </summary>
		[lorvoVoAttribute(IsSelect = true, HeaderText = "对象类别")]
		public string XType { get; set; }

		/// <summary>
		/// 标签
		/// </summary>
		[lorvoVoAttribute(IsSelect = true, HeaderText = "标签")]
		public string Tag { get; set; }

		/// <summary>
		/// 说明
		/// </summary>
		[lorvoVoAttribute(IsSelect = true, HeaderText = "备注")]
		public string Remark { get; set; }
	}
}

namespace DataBaseRemark.Model
{
	/// <summary>
	/// 列的信息
	/// </summary>
	public class ColumnInfo
	{
		//查询列的时候，不区别大小写。所以程序区分大小写也没问题。
		/// <summary>
		/// 表示此列所属的表名
		/// </summary>
		public string TableName { get; set; }

		/// <summary>
		/// 表示此列所属的表的ID
		/// </summary>
		public int TableID { get; set; }

		/// <summary>
		/// 列的ID
		/// </summary>
		public int ColumnID { get; set; }

		/// <summary>
		/// 列名
		/// </summary>
		public string ColumnName { get; set; }

		/// <summary>
		/// 列类型
		/// </summary>
		public string ColumnType { get; set; }

		/// <summary>
		/// 长度
		/// </summary>
		public int Length { get; set; }

		/// <summary>
		/// 小数位数
		/// </summary>
		public byte FloatLength { get; set; }

		/// <summary>
		/// 默认值
		/// </summary>
		public string DefaultValue { get; set; }

		/// <summary>
		/// 备注，实际上就是 MS_Description 这个扩展属性的值。可以没有
		/// </summary>
		public string Remark { get; set; }
	}
}

namespace ZrReport
{
	/// <summary>
	/// 文档书签格式类
	/// </summary>
	public class BookmarkFormat
	{
		private string _FieldName;
		/// <summary>
		/// 字段名称，例如：T_CK_CompressiveResult.Load
		/// </summary>
		public string FieldName
		{
			get { return _FieldName; }
			set { _FieldName = value; }
		}
		private bool _IsSpecial;
		/// <summary>
		/// 是否显示上标或下标
		/// </summary>
		public bool IsSpecial
		{
			get { return _IsSpecial; }
			set { _IsSpecial = value; }
		}
		private string _FontSize;
		/// <summary>
		/// 显示字号
		/// </summary>
		public string FontSize
		{
			get { return _FontSize; }
			set { _FontSize = value; }
		}
		private string _Align;
		/// <summary>
		/// 对齐方式
		/// </summary>
		public string Align
		{
			get { return _Align; }
			set { _Align = value; }
		}
	}
}

using System;
using System.Windows.Forms;

namespace prireRen.PreviewPdf
{
	/// <summary>
	/// Implementations are disposable, so callers must dispose a component when it is replaced or
	/// closed.
	/// </summary>
	public interface IPreviewPdf : IDisposable
	{
		/// <summary>
		/// 控件类型标识
		/// </summary>
		string Tag
		{ get; }

		/// <summary>
		/// 获取窗口控件
		/// </summary>
		/// <returns>窗口控件</returns>
		Control GetControl();

		/// <summary>
		/// Arguments are free-form strings whose meaning each implementation defines.
		/// </summary>
		void SetControl(params string[] args);

		/// <summary>
		/// 加载pdf文件,成功返回null,错误时返回错误描述
		/// </summary>
		string LoadFile(string fileName);

		/// <summary>
		/// 加载空白内容页，成功返回null,错误时返回错误描述
		/// </summary>
		string LoadFileEmpty();

		/// <summary>
		/// 设置显示的pdf文档比例大小
		/// </summary>
		/// <param name="zoom">缩放比例</param>
		void SetZoom(int zoom);
		
	}
}

/*
 * Maps the T_CXL_DirectSafety table for the lorvoVo base; the four properties marked IsSelect
 * carry header texts, while RowID, IsDel, CreateDateTime and FC have no attribute.
 */
using System;
using System.Data.Odbc;
using System.Windows.Forms;
using lorvoVo;

namespace ZrProjectManage
{
	[lorvoVoAttribute(TableName = "T_CXL_DirectSafety")]
	public class T_CXL_DirectSafety : lorvoVoBase
	{
        public int RowID { get; set; }
        public bool IsDel { get; set; }
        public DateTime CreateDateTime { get; set; }
		[lorvoVoAttribute(IsSelect = true, HeaderText = "编号")]
		public string DSCode { get; set; }
		[lorvoVoAttribute(IsSelect = true, HeaderText = "名称")]
		public string Name { get; set; }
		[lorvoVoAttribute(IsSelect = true, HeaderText = "所在区号")]
		public string AreaCode { get; set; }
		/// <summary>
		/// ClassifyType holds an integer, unlike the string columns beside it.
		/// </summary>
		[lorvoVoAttribute(IsSelect = true, HeaderText = "类别")]
		public int ClassifyType { get; set; }  
        public string FC { get; set; }
	}
}

/*
 * Holds one row of T_SYS_Filiale as a lorvoVoBase entity, and the class-level lorvoVoAttribute
 * names the table. RowID, Name, Code and Address also carry IsSelect=true with a header text,
 * while the other properties carry no attribute.
 */
using System;
using lorvoVo;
namespace ZrSystemManage.Model
{
	/// <summary>
	/// 实体类T_SYS_Filiale 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[lorvoVoAttribute(TableName = "T_SYS_Filiale")]
	public class T_SYS_Filiale : lorvoVoBase
	{
		public T_SYS_Filiale()
		{}
		#region Model
        /// <summary>
        /// 自增ID
        /// </summary>
        [lorvoVoAttribute(IsSelect=true,HeaderText="RowID")]
        public int RowID { get; set; }
        /// <summary>
        /// Soft-delete flag. The Filiale helper's company lookup reads only rows with IsDel=0.
        /// </summary>
        public bool IsDel { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateDateTime { get; set; }
        /// <summary>
        /// 单位名称
        /// </summary>
        [lorvoVoAttribute(IsSelect = true, HeaderText = "单位名称")]
        public string Name { get; set; }
        /// <summary>
        /// 代码
        /// </summary>
        [lorvoVoAttribute(IsSelect = true, HeaderText = "单位代码")]
        public string Code { get; set; }
        /// <summary>
        /// Company code that Filiale.GetFC returns and that the department and user helpers take as
        /// their company filter.
        /// </summary>
        public string FC { get; set; }
        /// <summary>
        /// 负责人
        /// </summary>
        public string Leader { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public bool Status { get; set; }
        /// <summary>
        /// 主键
        /// </summary>
        public string Guid { get; set; }
        /// <summary>
        /// 所属组织主键，为空则是顶级
        /// </summary>
        public string Parent { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        [lorvoVoAttribute(IsSelect = true, HeaderText = "地址")]
        public string Address { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        public string Contacts { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string Tel { get; set; }

        #endregion Model
    }
}

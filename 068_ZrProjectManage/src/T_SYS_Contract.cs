/*
 * Maps the T_SYS_Contract table for the lorvoVo base, one object per contract row. Six properties
 * are marked IsSelect with a header text; the rest carry no attribute.
 */
using System;
using System.Data.Odbc;
using lorvoVo;

namespace ZrProjectManage
{
	[lorvoVoAttribute(TableName = "T_SYS_Contract")]
	public class T_SYS_Contract : lorvoVoBase
	{
        public int RowID { get; set; }
        public bool IsDel { get; set; }
        public DateTime CreateDateTime { get; set; }
		/// <summary>
		/// DistrictCode, SafetyCode, DetectionType, SignDate, EntrustOrg, ProjectCode and
		/// ProjectName use the same names as properties of T_SYS_Project.
		/// </summary>
		public string DistrictCode { get; set; }
		public string SafetyCode { get; set; }
		[lorvoVoAttribute(IsSelect = true, HeaderText = "合同编号")]
		public string CompactID { get; set; }
		public string ProjectID { get; set; }
		[lorvoVoAttribute(IsSelect = true, HeaderText = "检测类别")]
		public string DetectionType { get; set; }
		public DateTime SignDate { get; set; }
		public string EntrustOrgPersonCode { get; set; }  
		[lorvoVoAttribute(IsSelect = true, HeaderText = "委托单位")]
		public string EntrustOrg { get; set; }
        public string EntrustTel { get; set; }
		[lorvoVoAttribute(IsSelect = true, HeaderText = "工程代码")]
		public string ProjectCode { get; set; }
		[lorvoVoAttribute(IsSelect = true, HeaderText = "工程名称")]
        public string ProjectName { get; set; }
        public string DetectionOrgCode { get; set; }
        public string FC { get; set; }
        [lorvoVoAttribute(IsSelect = true, HeaderText = "Guid")]
        public string CompactGuid { get; set; }
        /// <summary>
        /// An integer kept beside the string CompactID; it has no attribute.
        /// </summary>
        public int ContractIDSerialNum { get; set; }
	}
}

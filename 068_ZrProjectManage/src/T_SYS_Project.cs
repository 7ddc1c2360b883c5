/*
 * Maps the T_SYS_Project table for the lorvoVo base, one object per project row. Properties marked
 * IsSelect = true carry the header text paired with them. ProjectType is the one marked IsSelect =
 * false yet still given a header. Helper.GetProjectModel fills the object from a SELECT * row, and
 * FormProjectFJ.convertProject fills it from a ProjectForSuper. Each of them sets only part of the
 * properties and leaves the rest as constructed.
 */
using System;
using System.Data.Odbc;
using lorvoVo;

namespace ZrProjectManage
{
	[lorvoVoAttribute(TableName = "T_SYS_Project")]
  public class T_SYS_Project : lorvoVoBase
  {
      /// <summary>
      /// RowID, IsDel and CreateDateTime also open T_SYS_Contract and T_CXL_DirectSafety.
      /// </summary>
      [lorvoVoAttribute(IsSelect = true, HeaderText = "RowID")]
      public int RowID { get; set; }
      public bool IsDel { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "委托人")]
      public string 委托人 { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "联系电话")]
      public string EntrustTel { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "检测类别")]
      public string DetectionType { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "工程代码")]
      public string ProjectCode { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "工程名称")]
      public string ProjectName { get; set; }
      /// <summary>
      /// ConstructOrg and ConstructionOrg are separate properties. convertProject fills
      /// ConstructOrg from consCorpNames and ConstructionOrg from corpName, and Helper reads each
      /// from its own column.
      /// </summary>
      [lorvoVoAttribute(IsSelect = true, HeaderText = "施工单位")]
      public string ConstructOrg { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "委托单位名称")]
      public string EntrustOrg { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "监理单位")]
      public string 监理单位 { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "设计单位")]
      public string 设计单位 { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "委托单位地址")]
      public string EntrustAddress { get; set; }
    [lorvoVoAttribute(IsSelect = true, HeaderText = "创建时间")]
    public DateTime CreateDateTime { get; set; }
    
    public string Contactman { get; set; }
    
    
    public string Telephone { get; set; }
    
    public string Fax { get; set; }
    
    public string Post { get; set; }
    
    public string IsSupervise { get; set; }
    
    /// <summary>
    /// convertProject stores the safety body's name here.
    /// </summary>
    public string SuperviseOrg { get; set; }
   
    public string LicenseKey { get; set; }
   
    public string IsConserveCost { get; set; }

    public string DetectionOrg { get; set; }
    [lorvoVoAttribute(IsSelect = true, HeaderText = "合同号")]
    public string ContractID { get; set; }
    [lorvoVoAttribute(IsSelect = true, HeaderText = "合同代号")]
    public string ContractCode { get; set; }
    
    
    /// <summary>
    /// isJG is a long, while the other flag-like properties here are strings or bools.
    /// </summary>
    public long isJG { get; set; }
    
    public string IsMonthly { get; set; }
    
    public string IsCash { get; set; }
    
    public string JZNo { get; set; }
    
    public string JZName { get; set; }
    
    public string JZOrg { get; set; }
    
    public string ConstructionOrg { get; set; }
    
    public string ProjectAddress { get; set; }
    
    /// <summary>
    /// convertProject sets SignDate from createDate through Convert.ToDateTime;
    /// Helper.GetProjectModel does not set it.
    /// </summary>
    public DateTime SignDate { get; set; }
    
    /// <summary>
    /// convertProject gives DistrictCode the quality body's code and SafetyCode the safety body's
    /// code. Helper reads DistrictCode through ObjectToString and does not set SafetyCode.
    /// </summary>
    public string DistrictCode { get; set; }
    
    public string SafetyCode { get; set; }
    
    public string EntrustOrgPersonCode { get; set; }
    
    public string ProjectKeyZJ { get; set; }
    
    /// <summary>
    /// ProjectKey holds proId in convertProject and the ProjectKey column in Helper.
    /// </summary>
    public string ProjectKey { get; set; }
    
    /// <summary>
    /// UploadFjTime is the only nullable date here, so it can hold no value at all.
    /// </summary>
    public DateTime? UploadFjTime { get; set; }
    
    public string FC { get; set; }

    /// <summary>
    /// ProjectGuid is the value Helper.GetProjectModel filters on, together with fc.
    /// </summary>
    public string ProjectGuid { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "工程包干")]
    public bool IsPackage{ get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "包干金额")]
    public double PackageAmount { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "支付金额")]
    public double PaidAmount { get; set; }
    /// <summary>
    /// UnPaidAmount has no attribute, unlike PackageAmount and PaidAmount beside it.
    /// </summary>
    public double UnPaidAmount { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "工程打折")]
    public bool IsDiscount { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "折扣")]
    public string Discount { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "价格体系")]
    public string ChargeSystem { get; set; }

    public string TurstClientName { get; set; }

    public string TurstClientTel { get; set; }
    public string TurstClientCode { get; set; }

    public string BusinessUserCode { get; set; }
    public string BusinessUserName { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "区域")]
    public string Area { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "确认状态")]
    public string ConfirmStatus { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "确认人")]
    public string ConfirmingPerson { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "确认时间")]
    public DateTime ConfirmTime { get; set; }
    /// <summary>
    /// Helper reads ReportCopies through ObjectToInt.
    /// </summary>
    public int ReportCopies { get; set; }
    public string ButtCompanyId { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "对接单位")]
    public string ButtCompanyName { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "报告领取状态")]
    public int IsReportIssuance { get; set; }
      [lorvoVoAttribute(IsSelect = false, HeaderText = "工程类别")]
      public int ProjectType { get; set; }
    public string DefaultTrialUserCode { get; set; }
      [lorvoVoAttribute(IsSelect = true, HeaderText = "试验员")]
    public string DefaultTrialUserName { get; set; }
    public DateTime LastModifyDateTime { get; set; }
    public string LastModifyUser { get; set; }
    public string LastModifyMachineInfo { get; set; }
    public string DistrictName { get; set; }
    public string SafetyName { get; set; }
    /// <summary>
    /// prjNum through ZhiWo_ProjectId carry no attribute, and neither Helper nor FormProjectFJ sets
    /// them.
    /// </summary>
    public string prjNum { get; set; }
    public string prjTypeNum { get; set; }
    public string prjLocalNum { get; set; }
    public string prjLocalName { get; set; }
    public string provinceNum { get; set; }
    public string provinceName { get; set; }
    public string cityNum { get; set; }
    public string cityName { get; set; }
    public string countyNum { get; set; }
    public string countyName { get; set; }
    public string prjStatus { get; set; }
    public string unitcreditcode { get; set; }
    public string ppkid { get; set; }
    public string HM_projectId { get; set; }
    public string HM_testUnitId { get; set; }
    public string HM_sectionId { get; set; }
    public string HM_sectionName { get; set; }
    public string HM_entrustUnitId { get; set; }
    public int HM_isZxEntrust { get; set; }
    public string HM_engineeringId { get; set; }
    public string HM_legalUnitId { get; set; }
    public string HM_constructUnitId { get; set; }
    public string HM_supervisorUnitId { get; set; }
    public string ZhiWo_ProjectId { get; set; }
  }
}

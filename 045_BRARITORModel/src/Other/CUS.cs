/*
 * Groups plain data holders for a trust/check entry, a report-template tag and a customer field.
 * CUS_CheckCommonInfo mixes private backing fields, exposed through pass-through properties in the
 * region, with auto-properties declared outside it. No property validates, converts or
 * cross-checks anything, so the only behaviour is the set of initial values. Those are false for
 * IsDel, 未受理 for AcceptState, null for strings, zero for numbers and DateTime.MinValue for
 * timestamps. T_RP_ReportDataModel and CUS_CustomerField are flat records with no logic.
 */
using System;

namespace BRARITOR.Model.Other
{
    /// <summary>
    /// 主题表对象
    /// </summary>
    public class CUS_CheckCommonInfo
    {
        /// <summary>
        /// Each of these fields is read and written only through its matching property below, with
        /// no checks, so null or empty strings pass through unchanged.
        /// </summary>
        private string _rowid;
        /// <summary>
        /// DateTime is a value type, so an unset creation, modification or deletion time reads as
        /// DateTime.MinValue, never null; null checks cannot detect a missing timestamp.
        /// </summary>
        private DateTime _createdatetime;
        private string _createuser;
        private DateTime _lastmodifydatetime;
        private string _lastmodifyuser;
        /// <summary>
        /// Deletion time and user are independent of IsDel; nothing here sets one when another
        /// changes.
        /// </summary>
        private DateTime _deletedatetime;
        private string _deleteuser;

        private string _fc;
        private string _projectguid;
        private string _projectname;
        private string _jzorg;
        private string _jzno;
        private string _jzname;
        private string _trustusername;
        private string _trustusernamephone;
        private string _reportissue;
        private string _sampleprocess;
        private string _qualificationtype;
        private string _inspectionproperty;
        /// <summary>
        /// The flag and the count below are stored separately; setting one never updates the other,
        /// and the count stays 0 until assigned.
        /// </summary>
        private bool _ismultipletrust;
        private int _multipletrustnum;
        private string _zrcode;
        private string _samplename;
        private string _detectionbase;
        private string _detectionparamitemname;
        private string _detectionparam;
        private string _detectionprocess;
        private string _remarks;
        /// <summary>
        /// Held as single strings; whatever structure they carry is neither parsed nor checked
        /// here.
        /// </summary>
        private string _customerfields;

        //复合型字段
        private string _files;

        /// <summary>
        /// These three identifiers are auto-properties outside the region and are not backed by the
        /// private fields above.
        /// </summary>
        public string SampleID { get; set; }
        public string TrustID { get; set; }
        public string ReportID { get; set; }
        /// <summary>
        /// Starts false, so a freshly built object reads as not deleted until IsDel is set.
        /// </summary>
        private bool _isdel = false;
        /// <summary>
        /// Starts as 未受理 rather than null, so any object whose AcceptState was never assigned
        /// reports that state.
        /// </summary>
        private string _acceptstate = "未受理";
        /// <summary>
        /// 不予受理原因
        /// </summary>
        public string AcceptStateReason { get; set; }

        /// <summary>
        ///组件位置
        /// </summary>
        public string ComponentPosition { get; set; }

        /// <summary>
        /// 对应组件中TrustModuleId
        /// </summary>
        public string TrustModuleId { get; set; }

        /// <summary>
        /// Free text; no format is enforced.
        /// </summary>
        public string MixRatios { get; set; }

        /// <summary>
        /// Integer whose meaning is not defined in this class; defaults to 0.
        /// </summary>
        public int TrustType { get; set; }

        /// <summary>
        /// Both counts default to 0 and are not range-checked, so negative values are accepted.
        /// </summary>
        public int ReportCopies { get; set; }
        ///检测数量 视同样数量
        public int CheckQty { get; set; }

        /// <summary>
        /// Unassigned, this reads as DateTime.MinValue.
        /// </summary>
        public DateTime TrustDate { get; set; }

        /// <summary>
        /// A string, distinct from the integer MultipleTrustNum; the two are not linked.
        /// </summary>
        public string TrustNum { get; set; }
        /// <summary>
        /// EQ数据集母体的guid
        /// </summary>
        public string PId { get; set; }


        /// <summary>
        /// EQ样品编码
        /// </summary>
        public string SampleCode { get; set; }

        #region 对应属性
        /// <summary>
        /// rowid
        /// </summary>
        public string RowID
        {
            // Row key kept as a string, so no numeric parsing happens here.
            get { return _rowid; }
            set { _rowid = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateDateTime
        {
            get { return _createdatetime; }
            set { _createdatetime = value; }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateUser
        {
            get { return _createuser; }
            set { _createuser = value; }
        }
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public DateTime LastModifyDateTime
        {
            get { return _lastmodifydatetime; }
            set { _lastmodifydatetime = value; }
        }
        /// <summary>
        /// 最后修改人
        /// </summary>
        public string LastModifyUser
        {
            get { return _lastmodifyuser; }
            set { _lastmodifyuser = value; }
        }
        /// <summary>
        /// 删除时间
        /// </summary>
        public DateTime DeleteDateTime
        {
            get { return _deletedatetime; }
            set { _deletedatetime = value; }
        }
        /// <summary>
        /// 删除人
        /// </summary>
        public string DeleteUser
        {
            get { return _deleteuser; }
            set { _deleteuser = value; }
        }
        /// <summary>
        /// 是否删除
        /// </summary>
        public bool IsDel
        {
            // Returns the stored flag only; it does not look at DeleteDateTime or DeleteUser.
            get { return _isdel; }
            set { _isdel = value; }
        }
        /// <summary>
        /// 报告编号
        /// </summary>
        public string FC
        {
            get { return _fc; }
            set { _fc = value; }
        }
        /// <summary>
        /// 受理状态
        /// </summary>
        public string AcceptState
        {
            // Returns 未受理 until another value is assigned; any string is accepted, including null.
            get { return _acceptstate; }
            set { _acceptstate = value; }
        }
        /// <summary>
        /// projectGuid
        /// </summary>
        public string ProjectGuid
        {
            get { return _projectguid; }
            set { _projectguid = value; }
        }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName
        {
            get { return _projectname; }
            set { _projectname = value; }
        }
        /// <summary>
        /// 见证单位
        /// </summary>
        public string JZOrg
        {
            get { return _jzorg; }
            set { _jzorg = value; }
        }
        /// <summary>
        /// 见证人编号
        /// </summary>
        public string JZNo
        {
            get { return _jzno; }
            set { _jzno = value; }
        }
        /// <summary>
        /// 见证人姓名
        /// </summary>
        public string JZName
        {
            get { return _jzname; }
            set { _jzname = value; }
        }
        /// <summary>
        /// 委托人姓名
        /// </summary>
        public string TrustUserName
        {
            get { return _trustusername; }
            set { _trustusername = value; }
        }
        /// <summary>
        /// 委托人电话
        /// </summary>
        public string TrustUserNamePhone
        {
            get { return _trustusernamephone; }
            set { _trustusernamephone = value; }
        }
        /// <summary>
        /// 出报告方式
        /// </summary>
        public string ReportIssue
        {
            get { return _reportissue; }
            set { _reportissue = value; }
        }
        /// <summary>
        /// 样品处置
        /// </summary>
        public string SampleProcess
        {
            get { return _sampleprocess; }
            set { _sampleprocess = value; }
        }
        /// <summary>
        /// 资质类型
        /// </summary>
        public string QualificationType
        {
            get { return _qualificationtype; }
            set { _qualificationtype = value; }
        }
        /// <summary>
        /// 检测性质
        /// </summary>
        public string InspectionProperty
        {
            get { return _inspectionproperty; }
            set { _inspectionproperty = value; }
        }
        /// <summary>
        /// 是否是当天第几个委托
        /// </summary>
        public bool IsMultipleTrust
        {
            // Returns just the flag; the ordinal itself lives in MultipleTrustNum.
            get { return _ismultipletrust; }
            set { _ismultipletrust = value; }
        }
        /// <summary>
        /// 多个委托，当天第几个委托
        /// </summary>
        public int MultipleTrustNum
        {
            get { return _multipletrustnum; }
            set { _multipletrustnum = value; }
        }
        /// <summary>
        /// 样品编号
        /// </summary>
        public string ZrCode
        {
            // Spelled ZrCode, unlike ZRCode in other classes here, so code that maps by property
            // name must use this casing for this class.
            get { return _zrcode; }
            set { _zrcode = value; }
        }
        /// <summary>
        /// 样品名称
        /// </summary>
        public string SampleName
        {
            get { return _samplename; }
            set { _samplename = value; }
        }
        /// <summary>
        /// 检测依据
        /// </summary>
        public string DetectionBase
        {
            get { return _detectionbase; }
            set { _detectionbase = value; }
        }
        /// <summary>
        /// 检测项目指标
        /// </summary>
        public string DetectionParamItemName
        {
            get { return _detectionparamitemname; }
            set { _detectionparamitemname = value; }
        }
        /// <summary>
        /// 检测参数
        /// </summary>
        public string DetectionParam
        {
            get { return _detectionparam; }
            set { _detectionparam = value; }
        }
        /// <summary>
        /// 检测计划
        /// </summary>
        public string DetectionProcess
        {
            get { return _detectionprocess; }
            set { _detectionprocess = value; }
        }
        /// <summary>
        /// 委托内备注
        /// </summary>
        public string Remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
        }
        /// <summary>
        /// 委托内自定义录入数据集
        /// </summary>
        public string CustomerFields
        {
            // Returned exactly as stored, with no splitting into CUS_CustomerField items inside
            // this class.
            get { return _customerfields; }
            set { _customerfields = value; }
        }
        /// <summary>
        /// 委托附件
        /// </summary>
        public string Files
        {
            // Attachment data kept as one string, returned unchanged.
            get { return _files; }
            set { _files = value; }
        }
        #endregion
    }

    /// <summary>
    /// 自定义报告模板数值类型
    /// </summary>
    public class T_RP_ReportDataModel
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int ModelID { get; set; }
        /// <summary>
        /// 样品编号
        /// </summary>
        public string ZrCode { get; set; }
        /// <summary>
        /// 标签名
        /// </summary>
        public string TagName { get; set; }
        /// <summary>
        /// 类型（变量 Get||常量 Constant||预留 Reserve）
        /// </summary>
        public int TagType { get; set; }
        /// <summary>
        /// 取值字段
        /// </summary>
        public string GetField { get; set; }
        /// <summary>
        /// 前缀
        /// 当为数字时替换方式前面字符
        /// </summary>
        public string Prefix { get; set; }
        /// <summary>
        /// 后缀
        /// </summary>
        public string Suffix { get; set; }
        /// <summary>
        /// 默认值
        /// </summary>
        public string DefaultValue { get; set; }
    }

    /// <summary>
    /// Flat id, name and value triple, all strings, with no type conversion or validation.
    /// </summary>
    public class CUS_CustomerField
    {
        public string Id { get; set; }

        public string FieldName { get; set; }

        public string Value { get; set; }
    }
}

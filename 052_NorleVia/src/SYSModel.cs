/*
 * Holds two plain record classes, one for a department and one for a user. Each stores its values
 * in private fields behind get/set properties, with no checks or side effects, so anything
 * assigned is kept as is. Only the user class is marked Serializable and gives its fields starting
 * values: the creation time is read when the object is built, the user starts not deleted, and
 * filtering is on.
 */
using Newtonsoft.Json;
using System;

namespace NorleVia
{
    #region 用户类
    /// <summary>
    /// 科室信息
    /// </summary>
    public class T_SYS_Department
    {

        /// <summary>
        /// None of these fields has an initializer, so a new department has RowID 0, null strings,
        /// every flag false and CreateDateTime equal to DateTime.MinValue until they are set.
        /// </summary>
        private int _rowid;
        private string _displaycode;
        private string _deptcode;
        private string _parentcode;
        private string _deptname;
        private string _leader;
        private bool _isvirtual;
        private bool _isproduction;
        private bool _isbusiness;
        private bool _istest;
        private bool _status;
        private DateTime _createdatetime;
        private bool _isdel;


        /// <summary>
        /// Like every property in this class, it reads and writes its backing field directly, so
        /// zero, null or duplicate values pass through unchanged.
        /// </summary>
        public int RowID
        {
            get { return _rowid; }
            set { _rowid = value; }
        }

        public string DisplayCode
        {
            get { return _displaycode; }
            set { _displaycode = value; }
        }

        public string DeptCode
        {
            get { return _deptcode; }
            set { _deptcode = value; }
        }

        /// <summary>
        /// Nothing in this class checks ParentCode against any department's DeptCode; linking the
        /// two is left to the code that uses these objects.
        /// </summary>
        public string ParentCode
        {
            get { return _parentcode; }
            set { _parentcode = value; }
        }

        public string DeptName
        {
            get { return _deptname; }
            set { _deptname = value; }
        }

        /// <summary>
        /// 负责人
        /// </summary>
        public string Leader
        {
            get { return _leader; }
            set { _leader = value; }
        }

        /// <summary>
        /// 是否为虚拟机构
        /// </summary>
        public bool IsVirtual
        {
            get { return _isvirtual; }
            set { _isvirtual = value; }
        }

        /// <summary>
        /// 能否生产
        /// </summary>
        public bool IsProduction
        {
            get { return _isproduction; }
            set { _isproduction = value; }
        }

        /// <summary>
        /// 能否经营
        /// </summary>
        public bool IsBusiness
        {
            get { return _isbusiness; }
            set { _isbusiness = value; }
        }

        /// <summary>
        /// 能否检测
        /// </summary>
        public bool IsTest
        {
            get { return _istest; }
            set { _istest = value; }
        }

        /// <summary>
        /// Here Status is a bool, so it holds only on or off.
        /// </summary>
        public bool Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public DateTime CreateDateTime
        {
            get { return _createdatetime; }
            set { _createdatetime = value; }
        }

        public bool IsDel
        {
            get { return _isdel; }
            set { _isdel = value; }
        }

    }


    /// <summary>
    /// 用户类信息
    /// </summary>
    [Serializable]
    public class T_SYS_UserInfo
    {
        /// <summary>
        /// The field initializers below run on every construction through this empty constructor,
        /// which gives each user its default values.
        /// </summary>
        public T_SYS_UserInfo() { }
        private int _userid;
        private string _usercode;
        private string _username;
        private string _password;
        private string _jobnumber;
        /// <summary>
        /// With no initializer, LastLoginTime reads DateTime.MinValue until a value is assigned.
        /// </summary>
        private DateTime _lastlogintime;
        private string _contacttel;
        private string _address;
        private string _department;
        private string _cardid;
        private byte[] _namesign;
        /// <summary>
        /// DateTime.Now is read separately for each instance when it is constructed, in local time.
        /// For example, two users built a second apart hold different CreateTime values unless it
        /// is overwritten.
        /// </summary>
        private DateTime _createtime = System.DateTime.Now;
        private int _status;
        private bool _isdel = false;
        /// <summary>
        /// Starts as true, so a newly built user filters out samples outside the department unless
        /// this is turned off.
        /// </summary>
        private bool _isfilterzrcode = true;
        private string _fc;

        /// <summary>
        /// 用户id
        /// </summary>
        public int UserID
        {
            get { return _userid; }
            set { _userid = value; }
        }

        /// <summary>
        /// 用户编码
        /// </summary>
        public string UserCode
        {
            get { return _usercode; }
            set { _usercode = value; }
        }

        /// <summary>
        /// 用户姓名
        /// </summary>
        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }

        /// <summary>
        /// 用户密码
        /// </summary>
        public string PassWord
        {
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// 工号
        /// </summary>
        public string JobNumber
        {
            get { return _jobnumber; }
            set { _jobnumber = value; }
        }

        /// <summary>
        /// 最后登录时间
        /// </summary>
        public DateTime LastLoginTime
        {
            get { return _lastlogintime; }
            set { _lastlogintime = value; }
        }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string ContactTel
        {
            get { return _contacttel; }
            set { _contacttel = value; }
        }

        /// <summary>
        /// 联系地址
        /// </summary>
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>
        /// 所属科室
        /// </summary>
        public string Department
        {
            get { return _department; }
            set { _department = value; }
        }

        /// <summary>
        /// 身份证号
        /// </summary>
        public string CardID
        {
            get { return _cardid; }
            set { _cardid = value; }
        }

        /// <summary>
        /// 姓名签名
        /// </summary>
        public byte[] NameSign
        {
            // The getter returns the stored array itself. A caller that edits its bytes changes
            // the signature held by this user.
            get { return _namesign; }
            set { _namesign = value; }
        }

        /// <summary>
        /// 账户创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }

        /// <summary>
        /// 是否删除
        /// </summary>
        public bool IsDel
        {
            get { return _isdel; }
            set { _isdel = value; }
        }

        /// <summary>
        /// 是否将不属于部门的样品过滤掉 true 过滤
        /// </summary>
        public bool IsFilterZrCode
        {
            get { return _isfilterzrcode; }
            set { _isfilterzrcode = value; }
        }

        public string FC
        {
            get {
                return _fc;
            }
            set {
                _fc = value;
            }
        }

     
        /// <summary>
        /// Unlike the other members, RoleGuid has no named backing field. It starts as null.
        /// </summary>
        public string RoleGuid { get; set; }
    }
    #endregion


}

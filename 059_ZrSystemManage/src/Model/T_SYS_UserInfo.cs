/*
 * Carries one user record of T_SYS_UserInfo. The class is marked Serializable, so its instances,
 * private backing fields included, can go through .NET serialization. The first block of
 * properties wraps explicit private fields, while IsFilterZrCode, RoleGuid and FC are
 * auto-properties. Two fields have initializers that run at construction, so a new instance does
 * not hold only default values.
 */
using System;
using lorvoVo;

namespace ZrSystemManage.Model
{
    /// <summary>
    /// 实体类T_SYS_UserInfo 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class T_SYS_UserInfo
    {
        public T_SYS_UserInfo()
        { }
        #region Model
        private int _userid;
        private string _usercode;
        private string _username;
        private string _password;
        private string _jobnumber;
        /// <summary>
        /// Nullable, so a user with no recorded time stays null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _lastlogintime;
        private string _contacttel;
        private string _address;
        private string _department;
        private string _cardid;
        /// <summary>
        /// Holds the array reference as given, so later changes to the caller's array show through
        /// NameSign.
        /// </summary>
        private byte[] _namesign;
        /// <summary>
        /// Set to the clock when the instance is built, not when it is saved. A model created now
        /// and saved later keeps the earlier time unless CreateTime is assigned.
        /// </summary>
        private DateTime? _createtime = DateTime.Now;
        /// <summary>
        /// No initializer, so a new user's Status reads 0 until it is set.
        /// </summary>
        private int _status;
        /// <summary>
        /// A new user starts not deleted.
        /// </summary>
        private bool _isdel = false;
        /// <summary>
        /// Plain int, so an unset id reads as 0.
        /// </summary>
        public int UserID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserCode
        {
            set { _usercode = value; }
            get { return _usercode; }
        }
        /// <summary>
        /// 用户姓名
        /// </summary>
        public string UserName
        {
            set { _username = value; }
            get { return _username; }
        }
        /// <summary>
        /// 密码
        /// </summary>
        public string PassWord
        {
            set { _password = value; }
            get { return _password; }
        }
        /// <summary>
        /// 工号
        /// </summary>
        public string JobNumber
        {
            set { _jobnumber = value; }
            get { return _jobnumber; }
        }
        /// <summary>
        /// 上次登录时间
        /// </summary>
        public DateTime? LastLoginTime
        {
            set { _lastlogintime = value; }
            get { return _lastlogintime; }
        }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string ContactTel
        {
            set { _contacttel = value; }
            get { return _contacttel; }
        }
        /// <summary>
        /// 联系地址
        /// </summary>
        public string Address
        {
            set { _address = value; }
            get { return _address; }
        }
        /// <summary>
        /// 所属组织
        /// </summary>
        public string Department
        {
            set { _department = value; }
            get { return _department; }
        }
        /// <summary>
        /// 身份证
        /// </summary>
        public string CardID
        {
            set { _cardid = value; }
            get { return _cardid; }
        }
        /// <summary>
        /// 签名图片
        /// </summary>
        public byte[] NameSign
        {
            // The setter stores the same array without copying it.
            set { _namesign = value; }
            get { return _namesign; }
        }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime? CreateTime
        {
            // Assigning null clears the construction-time default.
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public int Status
        {
            set { _status = value; }
            get { return _status; }
        }
        public bool IsDel
        {
            set { _isdel = value; }
            get { return _isdel; }
        }
        /// <summary>
        /// 是否过滤权限编码
        /// </summary>
        public bool IsFilterZrCode { get; set; }

        /// <summary>
        /// 角色Guid
        /// </summary>
        public string RoleGuid { get; set; }
        /// <summary>
        /// 公司
        /// </summary>
        public string FC { get; set; }
        #endregion Model
    }
}

/*
 * Plain serializable data holder for one delegated user row, with no logic; its nullable value
 * types allow unset columns.
 */
using System;

namespace ZrSystemManage.Model
{
    /// <summary>
    /// 实体类T_WT_UserInfo 。委托用户(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class T_WT_UserInfo
    {
        public T_WT_UserInfo()
        { }
        #region Model
        public int RowID { get; set; }
        /// <summary>
        /// 账号
        /// </summary>
        public string UserCode { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string UserName { get; set; }
        public string PassWord { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string ContactTel { get; set; }
        public byte[] NameSign { get; set; }
        public string Department { get; set; }
        public string Address { get; set; }
        public string CardID { get; set; }
        public int? Status { get; set; }
        /// <summary>
        /// The delegated-user list query keeps only rows with IsDel=0 and FC equal to
        /// ApplicationData.FC1, and narrows by RoleName when roles are given.
        /// </summary>
        public bool? IsDel { get; set; }
        public string FC { get; set; }
        public DateTime? CreateTime { get; set; }
        public DateTime? LastLoginTime { get; set; }
        public string Email { get; set; }
        public string Openid { get; set; }
        public bool? IsCreateProject { get; set; }
        public string RoleName { get; set; }
        #endregion Model
    }
}

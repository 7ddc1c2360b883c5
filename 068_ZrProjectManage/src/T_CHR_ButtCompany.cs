using System;
using lorvoVo;

namespace ZrProjectManage
{
    /// <summary>
    /// 模块名：对接单位
    /// </summary>
    [lorvoVoAttribute(TableName = "T_CHR_ButtCompany")]
    public class T_CHR_ButtCompany : lorvoVoBase
    {
        /// <summary>
        /// 唯一标识
        /// </summary> 
        [lorvoVoAttribute(IsSelect=true,HeaderText="RowID")]
    public string RowID { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary> 
        public bool IsDel { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary> 
        public DateTime CreateDateTime { get; set; }

        /// <summary>
        /// 创建人
        /// </summary> 
        public string CreateUser { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary> 
        public DateTime LastModifyDateTime { get; set; }

        /// <summary>
        /// 修改人
        /// </summary> 
        public string LastModifyUser { get; set; }

        /// <summary>
        /// 删除时间
        /// </summary> 
        public DateTime DeleteDateTime { get; set; }

        /// <summary>
        /// 删除人
        /// </summary> 
        public string DeleteUser { get; set; }

        /// <summary>
        /// 对接单位
        /// </summary> 
          [lorvoVoAttribute(IsSelect=true,HeaderText="对接单位")]
        public string CompanyName { get; set; }

        /// <summary>
        /// 联系人
        /// </summary> 
          [lorvoVoAttribute(IsSelect=true,HeaderText="联系人")]
        public string ContactPerson { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary> 
          [lorvoVoAttribute(IsSelect=true,HeaderText="联系电话")]
        public string ContactPhone { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary> 
          [lorvoVoAttribute(IsSelect=true,HeaderText="邮箱")]
        public string Email { get; set; }

        /// <summary>
        /// 地址
        /// </summary> 
        public string ContactAddr { get; set; }

        /// <summary>
        /// 备注
        /// </summary> 
        public string Remarks { get; set; }

        /// <summary>
        /// 所属分厂
        /// </summary> 
        public string FC { get; set; }

    }
}
